/*
 * Rotates the top-of-screen infotext between an animated logo and a series of text tiles, and
 * swaps in a free-spin infotext while free spins run. DoUpdatePrepWork counts ticks. Once
 * IsReadyToChangeInfotext sees the configured count, ChangeInfotextAndResetPrepWork fades out the
 * current item, advances iInfotextTracker with wraparound and fades in the next. Tracker index 0
 * is the logo, and an index k above 0 is tile k-1 of the info text tile map. Slot events pause the
 * rotation and save the fade levels when free spins start, then restore them when bonus 3 ends.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.TORVOVANSuperMultiPay.GemsGemsGems
{
    public class GemsGemsGemsInfotextManager : HydraInfotextManager
    {
        private     PhantomSprite                   pSprite_LogoInfoText;
        private     PhantomSprite                   pSprite_BaseInfoText;
        private     PhantomSprite                   pSprite_FreespinInfoText;
        /// <summary>
        /// Counts ticks since the last infotext change; it is frozen while the free-spin text shows
        /// and reset to 0 after each change.
        /// </summary>
        private     int                             iUpdateTracker;
        private     int                             iUpdatesUntilInfotextChange;
        /// <summary>
        /// Fade levels of the base and logo sprites saved when free spins start; -1 means nothing
        /// is saved.
        /// </summary>
        private     float                           fSavedLogoFadeLevel;
        private     float                           fSavedInfoFadeLevel;
        /// <summary>
        /// True from FREE_SPINS_STARTED until bonus 3 ends; while it is true, the rotation counter
        /// does not advance.
        /// </summary>
        private     bool                            bIsShowingFSInfotext;

        // ===========================================================
        // == PUBLIC METHODS
        // ===========================================================

        public GemsGemsGemsInfotextManager ( int iUpdatesTillChange, int iNumBaseInfotexts, int iNumFreespinInfotexts )
            : base ( iNumBaseInfotexts )
        {
            iUpdateTracker              = 0;
            iUpdatesUntilInfotextChange = iUpdatesTillChange;
            bIsShowingFSInfotext        = false;

            // Starting with the -1 markers lets the first FREE_SPINS_STARTED save the current fade
            // levels.
            ResetSavedInfotextFadeLevels ();
        }
		
        public override void InitAssets ( AssetMap assetMap )
        {
            base.InitAssets ( assetMap );

            // The asset map must be a GemsGemsGemsAssetMap; otherwise the as cast yields null and
            // the field reads below throw.
            GemsGemsGemsAssetMap theAssetMap       = assetMap as GemsGemsGemsAssetMap;

            // The logo animation runs over tiles 0 to 45, the 46 LogoAnim frames, at 16 with
            // looping on; the 6000 argument is noted as six seconds.
            AnimatingTileMap theAnimTileMap = new AnimatingTileMap ( theAssetMap.pTileMap_LogoAnim, 
                                                                    0,
                                                                    45,
                                                                    16f,
                                                                    true,
                                                                    6000f,       // 6 seconds,
                                                                    0, 
                                                                    0 );
                                                                    

            pSprite_LogoInfoText = new PhantomSprite ( theAnimTileMap );
            // Positions are given in pixels of a 2560 by 720 layout and divided down to fractions,
            // e.g. 967/2560 ≈ 0.378 across and 67/720 ≈ 0.093 down.
            pSprite_LogoInfoText.SetMidPosition ( new PhantomPoint ( 967f / 2560f , 67f / 720f ) );   // divide by yardstick dimensions
            // The logo starts visible and the base text hidden, which fits the logo's place at
            // tracker index 0.
            pSprite_LogoInfoText.SetFadeLevel ( 1f );
            pSprite_LogoInfoText.QueueStartAnimation ( PhantomUtil.PhantomGetTimeMS () );
            pSprite_LogoInfoText.SetScale ( 0.8f );

    		pSprite_BaseInfoText = new PhantomSprite ( theAssetMap.pTileMap_InfoText );
            pSprite_BaseInfoText.SetMidPosition ( new PhantomPoint ( 960f / 2560f , 67f / 720f ) );   // divide by yardstick dimensions
            pSprite_BaseInfoText.SetFadeLevel ( 0f );
            pSprite_BaseInfoText.SetScale ( 0.8f );

    		pSprite_FreespinInfoText = new PhantomSprite ( theAssetMap.pTileMap_FSInfoText );
            pSprite_FreespinInfoText.SetMidPosition ( new PhantomPoint ( 1275f / 2560f , 58f / 720f ) );   // divide by yardstick dimensions
            // The free-spin text starts on tile 0 and stays hidden until free spins start.
            pSprite_FreespinInfoText.SetCurrentTile ( 0 );
            pSprite_FreespinInfoText.SetFadeLevel ( 0f );
		}

        public override void Update ()
        {
            base.Update ();
            // All three sprites are updated and drawn every frame; only their fade levels decide
            // which ones show.
            pSprite_LogoInfoText.Update ();
            pSprite_BaseInfoText.Update ();            
            pSprite_FreespinInfoText.Update ();            
        }
        
        public override void Draw ()
        {
            base.Draw();
            pSprite_LogoInfoText.Draw ();
            pSprite_BaseInfoText.Draw ();            
            pSprite_FreespinInfoText.Draw ();            
        }

		public void SetDisplayedInfotextForBonus ( int iNumSetsThatTriggeredBonus )
		{
		    // Converts a 1-based count to a tile index, so 2 triggering sets select tile 1; the FS
		    // info text map has four frames, so counts 1 to 4 fit it.
		    int iIndex  = iNumSetsThatTriggeredBonus - 1;

		    pSprite_FreespinInfoText.SetCurrentTile ( iIndex );
        }
		
        // ===========================================================
        // == PROTECTED METHODS
        // ===========================================================
        
        protected override void DoUpdatePrepWork ()
        {
            // Skipping the base prep work and the counter while the free-spin text shows pauses
            // the rotation, so it resumes where it stopped.
            if ( bIsShowingFSInfotext == false )
            {
                base.DoUpdatePrepWork ();
                iUpdateTracker++;
            }
        }

        protected override bool IsReadyToChangeInfotext ()
        {
            // Exact equality is used: the counter rises by one per prep step and is set back to 0
            // after each change.
            return ( iUpdatesUntilInfotextChange == iUpdateTracker );
        }

        protected override void ChangeInfotextAndResetPrepWork ()
        {
            base.ChangeInfotextAndResetPrepWork ();

            float fStartTime    = PhantomUtil.PhantomGetTimeMS ();
            // The out-transition offset is 0 as written, so the next item's fade-in is queued at
            // the same start time as the current item's fade-out.
            fStartTime          += DoInfotextTransOut ( iInfotextTracker, fStartTime );
            // The tracker advances between the two calls, so the fade-out targets the old index
            // and the fade-in targets the new one.
            UpdateInfotextTracker ();
            DoInfotextTransIn ( iInfotextTracker, fStartTime );

            iUpdateTracker      = 0;
        }

		protected override void UpdateInfotextTracker ()
		{
		    iInfotextTracker++;

		    // Wraps to 0 on reaching iInfotextCount: with a count of 7, index 6 is followed by 0,
		    // the logo.
		    if ( iInfotextTracker == iInfotextCount )
		    {
		        iInfotextTracker    = 0;
		    }
		}

		protected override void HandleSwitchInfotextSet ( SlotEvent pEvent )
		{
		    switch ( pEvent.eventType )
		    {    
			    case SlotEventTypes.FREE_SPINS_STARTED  :
			    {
			        // Set even when levels are already saved, which keeps the rotation counter
			        // paused.
			        bIsShowingFSInfotext = true;
                    // save so that we can use it later if we leave FS for a bonus
                    if ( fSavedInfoFadeLevel == -1f && fSavedLogoFadeLevel == -1f )
                    {
        		        // Reached only while both hold -1, so a repeated FREE_SPINS_STARTED cannot
        		        // overwrite the saved levels with the zeros set just below.
        		        fSavedInfoFadeLevel = pSprite_BaseInfoText.GetFadeLevel ();
        		        fSavedLogoFadeLevel = pSprite_LogoInfoText.GetFadeLevel ();

                        pSprite_BaseInfoText.SetFadeLevel  ( 0f );
                        pSprite_LogoInfoText.SetFadeLevel  ( 0f );

                        pSprite_FreespinInfoText.SetFadeLevel ( 1f );
    			    }
				    break;
			    }

    			case SlotEventTypes.BONUS_ENDED         :
    			{
				    SlotEventBonusEnded eventBonusEnded = (SlotEventBonusEnded)(pEvent);

    			    // Only bonus ID 3 ends the free-spin display; any other bonus ending leaves it
    			    // in place.
    			    if ( eventBonusEnded != null && eventBonusEnded.bonusID == 3 )
    			    {
			            bIsShowingFSInfotext        = false;
        		        pSprite_BaseInfoText.SetFadeLevel  ( fSavedInfoFadeLevel  );
        		        pSprite_LogoInfoText.SetFadeLevel  ( fSavedLogoFadeLevel  );

			            // Back to the -1 markers, so the next free-spin start saves fresh levels.
			            ResetSavedInfotextFadeLevels ();

                        pSprite_FreespinInfoText.SetFadeLevel ( 0f );
	    		    }
	    		    break;
    			}
		    }
	    }

        protected void ResetSavedInfotextFadeLevels ()
        {
            fSavedInfoFadeLevel = -1f;
            fSavedLogoFadeLevel = -1f;
        }

        // ===========================================================
        // == PRIVATE METHODS
        // ===========================================================

		private float DoInfotextTransOut ( int iInfotextIndex, float fStartTime )
		{
		    float fTimeToReturn = fStartTime;

		    // Index 0 fades the logo sprite; any other index fades the base text sprite.
		    if ( iInfotextIndex == 0 )
		    {
		        pSprite_LogoInfoText.QueueFade ( fTimeToReturn, 1f, 0f, 0f );
		    }
		    else
		    {
		        pSprite_BaseInfoText.QueueFade ( fTimeToReturn, 1f, 0f, 0f );
		    }

            // fTimeToReturn never moves from fStartTime, so this returns 0.
            return fTimeToReturn - fStartTime;
        }
        
		private float DoInfotextTransIn ( int iInfotextIndex, float fStartTime )
		{
		    float fTimeToReturn = fStartTime;

		    if ( iInfotextIndex == 0 )
		    {
		        pSprite_LogoInfoText.QueueFade             ( fTimeToReturn, 0f, 1f, 0f );
		        pSprite_LogoInfoText.QueueStartAnimation   ( fTimeToReturn );
		    }
		    else
		    {
		        // Text index k shows tile k-1 because index 0 is the logo; index 3, for example,
		        // selects tile 2 through a one-tile animation from 2 to 2 before fading in.
		        int     iCurrentTile    = iInfotextIndex - 1;
		        pSprite_BaseInfoText.QueueTileMapAnimation ( fTimeToReturn, iCurrentTile, iCurrentTile, 16f );
                pSprite_BaseInfoText.QueueFade             ( fTimeToReturn, 0f, 1f, 0f );
		    }

            return fTimeToReturn - fStartTime;
        }
    }
}
