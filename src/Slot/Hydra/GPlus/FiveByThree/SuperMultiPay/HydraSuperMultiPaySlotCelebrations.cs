/*
 * Shows a smaller big-win panel in the main area instead of the inherited GPlus five-by-three one,
 * using rectangles read from the asset map's coordinate loader. The constructor stores the asset
 * map, and SetupBigWin copies ten rectangles into fields: a normal set and a free-spins set.
 * HandleMainAreaTextures queues the panel and its text to move from the start to the end
 * rectangles before the win count-up fades in, and StopMainAreaCelebrations reverses that. Both
 * methods pick a set by m_bDoingFreeSpins, act on the sprite for iCurrentCelebrationLevel and time
 * each step from PhantomUtil.PhantomGetTimeMS().
 */
using System;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByThree.SuperMultiPay
{
    /// <summary>
    /// This class overrides the default GPlus celebration logic since we want to use smaller big win animations (we don't need all the fanfare of the usual GPlus animations)
    /// </summary>
    public class HydraSuperMultiPaySlotCelebrations : HydraGPlusFiveByThreeSlotCelebrations
    {
        public HydraSuperMultiPaySlotCelebrations( bool showingCash, HydraSuperMultiPayAssetMap assetMap )
            : base( showingCash )
        {
            // Has to be assigned before SetupBigWin, which reads cl_SuperMultiPay through this
            // field.
            assetMap_SMP = assetMap;

            // Do the big win number
            SetupBigWin();
        }

        /// <summary>
        /// The free-spins indices are the normal ones shifted by 23: 41 to 64, 39 to 62, 42 to 65,
        /// 40 to 63 and 43 to 66. Because the method is virtual, a subclass can read different
        /// rectangles.
        /// </summary>
        protected virtual void SetupBigWin()
        {
            // This can vary, so just grab it when the celebrations class is constructed
            pRect_BigWinPanelStart = assetMap_SMP.cl_SuperMultiPay.GetRect( 41 );
            pRect_BigWinPanelEnd = assetMap_SMP.cl_SuperMultiPay.GetRect( 39 );

            pRect_BigWinTextStart = assetMap_SMP.cl_SuperMultiPay.GetRect( 42 );
            pRect_BigWinTextEnd = assetMap_SMP.cl_SuperMultiPay.GetRect( 40 );
            
            pRect_BigWinFont = assetMap_SMP.cl_SuperMultiPay.GetRect( 43 );

            // Free Spins Version
            pRect_FSBigWinPanelStart = assetMap_SMP.cl_SuperMultiPay.GetRect( 64 );
            pRect_FSBigWinPanelEnd = assetMap_SMP.cl_SuperMultiPay.GetRect( 62 );

            pRect_FSBigWinTextStart = assetMap_SMP.cl_SuperMultiPay.GetRect( 65 );
            pRect_FSBigWinTextEnd = assetMap_SMP.cl_SuperMultiPay.GetRect( 63 );

            pRect_FSBigWinFont = assetMap_SMP.cl_SuperMultiPay.GetRect( 66 );
        }

        /// <summary>
        /// Change what happens on the main area. For this, we're doing the little win version.
        /// </summary>
        protected override void HandleMainAreaTextures()
        {
            Boolean bStarted = false;
            Single fTime = PhantomUtil.PhantomGetTimeMS();

            Single MAIN_AREA_DURATION_FADE_IN = 0.25f * 1000.0f;
            Single MAIN_AREA_DURATION_SHRINK = 1.25f / 4f * 1000.0f;

            // Pick the rects to use
            PhantomRect pRectStart = m_bDoingFreeSpins ? pRect_FSBigWinPanelStart : pRect_BigWinPanelStart;
            PhantomRect pRectEnd = m_bDoingFreeSpins ? pRect_FSBigWinPanelEnd : pRect_BigWinPanelEnd;

            // Fade Level: 0, Count Level: 0 - Panel shrinks down.
            PhantomRect pRectStartText = m_bDoingFreeSpins ? pRect_FSBigWinTextStart : pRect_BigWinTextStart;
            PhantomRect pRectEndText = m_bDoingFreeSpins ? pRect_FSBigWinTextEnd : pRect_BigWinTextEnd;
            PhantomRect pRectEndFont = m_bDoingFreeSpins ? pRect_FSBigWinFont : pRect_BigWinFont;
        
            // With no panel sprite for this level, nothing is queued and bStarted stays false, so
            // the count-up below is skipped too.
            if( pSprite_MainAreaTexture[iCurrentCelebrationLevel] != null )
            {
                pSprite_MainAreaTexture[iCurrentCelebrationLevel].ClearActionsQueue();

                // Only the size jumps to the end rectangle here; the position changes through the
                // queued move, and the fade with zero as its last argument brings the panel to
                // full opacity at once.
                pSprite_MainAreaTexture[iCurrentCelebrationLevel].SetDesiredDimensions( pRectEnd.w, pRectEnd.h );
                pSprite_MainAreaTexture[iCurrentCelebrationLevel].QueueFade( fTime, pSprite_MainAreaTexture[iCurrentCelebrationLevel].GetFadeLevel(), FLOAT_ONE, FLOAT_ZERO );
                pSprite_MainAreaTexture[iCurrentCelebrationLevel].QueueMove( fTime, pRectStart.Center(), pRectEnd.Center(), MAIN_AREA_DURATION_SHRINK );
                
                if( pSprite_BigWinText != null )
                {
                    pSprite_BigWinText.ClearActionsQueue();
                    pSprite_BigWinText.SetDesiredDimensions( pRectEndText.w, pRectEndText.h );
                    pSprite_BigWinText.QueueFade( fTime, pSprite_MainAreaTexture[iCurrentCelebrationLevel].GetFadeLevel(), FLOAT_ONE, FLOAT_ZERO );
                    pSprite_BigWinText.QueueMove( fTime, pRectStartText.Center(), pRectEndText.Center(), MAIN_AREA_DURATION_SHRINK );
                }

                bStarted = true;
                // Timeline from start time t: the panel and text move from t to t + 312.5 ms (1.25
                // / 4 seconds), then the count-up fades in from t + 312.5 to t + 562.5.
                fTime += MAIN_AREA_DURATION_SHRINK;
            }

            // Fade a rolling amount of credits
            if( bStarted && pSprite_CelebrationCountup != null )
            {
                pSprite_CelebrationCountup.ClearActionsQueue();

                // The count-up is placed directly at the centre of the font rectangle rather than
                // moved there.
                pSprite_CelebrationCountup.SetMidPosition( pRectEndFont.Center() );
                pSprite_CelebrationCountup.QueueFade(fTime, pSprite_CelebrationCountup.GetFadeLevel(), FLOAT_ONE, MAIN_AREA_DURATION_FADE_IN );
            }
        }

        /// <summary>
        /// Stop the main area celebrations. Change this to our current post-celebration state, then queue up approriate actions.
        /// </summary>
        protected override void StopMainAreaCelebrations()
        {
            base.StopMainAreaCelebrations();

            Single fTime = PhantomUtil.PhantomGetTimeMS();

            // The expand time of 312.5 ms equals the shrink time in HandleMainAreaTextures, so the
            // return takes as long as the shrink did.
            Single MAIN_AREA_DURATION_FADE_OUT = 250.0f;
            Single MAIN_AREA_DURATION_EXPAND = 312.5f;

            // Pick the rects to use
            PhantomRect pRectStart = m_bDoingFreeSpins ? pRect_FSBigWinPanelStart : pRect_BigWinPanelStart;

            PhantomRect pRectStartText = m_bDoingFreeSpins ? pRect_FSBigWinTextStart : pRect_BigWinTextStart;

            // Fade out a rolling amount of credits
            if( pSprite_CelebrationCountup != null )
            {
                // When the count-up sprite is present, the clock advances 250 ms so the moves
                // below start after it has faded out; when it is null, they start at once.
                pSprite_CelebrationCountup.ClearActionsQueue();
                pSprite_CelebrationCountup.QueueFade(fTime, pSprite_CelebrationCountup.GetFadeLevel(), FLOAT_ZERO, MAIN_AREA_DURATION_FADE_OUT );
                fTime += MAIN_AREA_DURATION_FADE_OUT;
            }

            if( pSprite_MainAreaTexture[iCurrentCelebrationLevel] != null )
            {
                pSprite_MainAreaTexture[iCurrentCelebrationLevel].ClearActionsQueue();

                // Moves start from each sprite's current mid position, so the return also works if
                // the shrink was still in progress.
                pSprite_MainAreaTexture[iCurrentCelebrationLevel].QueueMove( fTime, pSprite_MainAreaTexture[iCurrentCelebrationLevel].GetMidPosition(), pRectStart.Center(), MAIN_AREA_DURATION_EXPAND );
                if( pSprite_BigWinText != null )
                {
                    pSprite_BigWinText.ClearActionsQueue();
                    pSprite_BigWinText.QueueMove( fTime, pSprite_BigWinText.GetMidPosition(), pRectStartText.Center(), MAIN_AREA_DURATION_EXPAND );

                    // The clock only advances inside this block. With the text sprite and count-up
                    // present, both sprites fade out at t + 562.5 ms, after the move; without the
                    // text sprite, the panel fade is queued at t + 250 ms, when its move starts.
                    fTime += MAIN_AREA_DURATION_EXPAND;

                    pSprite_BigWinText.QueueFade( fTime, pSprite_MainAreaTexture[iCurrentCelebrationLevel].GetFadeLevel(), FLOAT_ZERO, FLOAT_ZERO );
                }
                
                pSprite_MainAreaTexture[iCurrentCelebrationLevel].QueueFade( fTime, pSprite_MainAreaTexture[iCurrentCelebrationLevel].GetFadeLevel(), FLOAT_ZERO, FLOAT_ZERO );

            }
        }

        //
        // Protected / Private Members
        //
        protected HydraSuperMultiPayAssetMap assetMap_SMP;

        /// <summary>
        /// Filled in SetupBigWin; both animation methods read this set when m_bDoingFreeSpins is
        /// false and the FS set below when it is true.
        /// </summary>
        protected PhantomRect pRect_BigWinPanelStart;
        protected PhantomRect pRect_BigWinPanelEnd;
        protected PhantomRect pRect_BigWinTextStart;
        protected PhantomRect pRect_BigWinTextEnd;
        protected PhantomRect pRect_BigWinFont;

        protected PhantomRect pRect_FSBigWinPanelStart;
        protected PhantomRect pRect_FSBigWinPanelEnd;
        protected PhantomRect pRect_FSBigWinTextStart;
        protected PhantomRect pRect_FSBigWinTextEnd;
        protected PhantomRect pRect_FSBigWinFont;

        //
        // Constants
        //
        protected const float FLOAT_ONE = 1.0f;
        protected const float FLOAT_ZERO = 0.0f;
    }
}
