/*
 * Extends the base celebrations with one animated sprite per celebration level and two optional
 * sounds. AddMainAreaAnimatingTileMap stores a hidden sprite for a level. HandleMainAreaTextures
 * fades in the current level's sprite, starts it and plays the sounds, and
 * StopMainAreaCelebrations fades it out over 500 ms, stops it and silences the sounds. While free
 * spins run, these steps and all drawing are skipped. Update still advances every sprite each
 * frame.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.LuckyTreeHD
{
    public class LuckyTreeHDCelebrations : HydraSlotCelebrations
    {

        protected PhantomSample           pSample_BigWin;
        protected PhantomSample           pSample_Congrats;
        /// <summary>
        /// Indexed by celebration level. A level outside 0 to 9 throws IndexOutOfRangeException
        /// here, in the Add method and in the two handlers.
        /// </summary>
        protected PhantomSprite[]				pSprite_MainAreaAnimations	= new PhantomSprite[10];

        // ctr. -----------------------------------------------
        public LuckyTreeHDCelebrations(bool showingCash) : base(showingCash)
        {
        }

        // IsCelebrationPossible -----------------------------------------------
        public virtual bool IsCelebrationPossible(long betAmount, long winAmount)
        {
            // A zero threshold from the base class means this bet and win produce no celebration.
            return GetPayoutThreshold(betAmount, winAmount) != 0;
        }

        // AddMainAreaAnimatingTileMap -----------------------------------------------
        public void AddMainAreaAnimatingTileMap(AnimatingTileMap pAnimTileMap, int celebrationLevel, PhantomRect pRect)
        {
            pSprite_MainAreaAnimations[celebrationLevel] = new PhantomSprite(pAnimTileMap);
            pSprite_MainAreaAnimations[celebrationLevel].SetMidPosition(pRect.Center());
            // The sprite starts at fade 0, so it stays invisible until HandleMainAreaTextures
            // fades it in, even though Draw already includes it.
            pSprite_MainAreaAnimations[celebrationLevel].SetFadeLevel(0.0f);

        } // end AddMainAreaAnimatingTileMap

        public void SetBigWinSamples(PhantomSample sampleBigWin,
                                   PhantomSample sampleCongrats)
        {
            pSample_BigWin = sampleBigWin;
            pSample_Congrats = sampleCongrats;
        }

        protected override void HandleMainAreaTextures()
        {
            base.HandleMainAreaTextures();

            // Make the sprite visible.
            if (pSprite_MainAreaAnimations[iCurrentCelebrationLevel] != null)
            {
                if (m_bDoingFreeSpins == false)
                {
                    float timeNow = PhantomUtil.PhantomGetTimeMS();
                    // Fades from the sprite's current level up to 1.0 with a final argument of
                    // 0.0. The fade-out passes 500.0 in that position and queues the stop 500 ms
                    // later.
                    pSprite_MainAreaAnimations[iCurrentCelebrationLevel].QueueFade(
                        timeNow, pSprite_MainAreaAnimations[iCurrentCelebrationLevel].GetFadeLevel(),
                        1.0f, 0.0f);

                    pSprite_MainAreaAnimations[iCurrentCelebrationLevel].QueueStartAnimation(timeNow);

                    if (pSample_BigWin != null)
                    {
                        pSample_BigWin.Play();
                    }
                    if (pSample_Congrats != null)
                    {
                        pSample_Congrats.Play();
                    }

                    // The win amount is shown together with the sprite and hidden again in
                    // StopMainAreaCelebrations.
                    SetWinAmountFadeLevel(1.0f);
                }
            }

        }

        protected override void StopMainAreaCelebrations()
        {
            base.StopMainAreaCelebrations();

            // Fade-out and stop the main animations.
            if (pSprite_MainAreaAnimations[iCurrentCelebrationLevel] != null)
            {
                if (m_bDoingFreeSpins == false)
                {
                    float timeNow = PhantomUtil.PhantomGetTimeMS();
                    pSprite_MainAreaAnimations[iCurrentCelebrationLevel].QueueFade(
                        timeNow, pSprite_MainAreaAnimations[iCurrentCelebrationLevel].GetFadeLevel(),
                        0.0f, 500.0f);

                    // The stop is queued at timeNow plus 500 ms, so it lands when the 500 ms
                    // fade-out ends.
                    pSprite_MainAreaAnimations[iCurrentCelebrationLevel].QueueStopAnimation(
                        timeNow + 500.0f);

                    // Both samples are optional. Each is stopped only when set and still playing.
                    if (pSample_BigWin != null && pSample_BigWin.IsPlaying())
                    {
                        pSample_BigWin.Stop();
                    }
                    if (pSample_Congrats != null && pSample_Congrats.IsPlaying())
                    {
                        pSample_Congrats.Stop();
                    }

                    SetWinAmountFadeLevel(0.0f);
                }
            }
        }

        public override void DrawMainAreaCelebrations()
        {
            if (m_bDoingFreeSpins == false)
            {
                // All ten slots are drawn, not only the current level, so a sprite that is still
                // fading out stays visible. The base output is drawn after the sprites and so
                // lands above them.
                for (int i = 0; i < 10; i++)
                {
                    if (pSprite_MainAreaAnimations[i] != null)
                    {
                        pSprite_MainAreaAnimations[i].Draw();
                    }
                }
                base.DrawMainAreaCelebrations();
            }
        }

        // ------------------------------------------------------
        #region Update and Dispose
        // Update -----------------------------------------------
        public override void Update()
        {
            // Update our animating sprite.
            for (int i = 0; i < 10; i++)
            {
                // The sprites update even during free spins, so queued fades and stops keep
                // advancing while drawing is suppressed.
                if (pSprite_MainAreaAnimations[i] != null)
                {
                    pSprite_MainAreaAnimations[i].Update();
                }
            }

            base.Update();
        }
        #endregion
    }
}
