/*
 * Runs the big-win celebration for a reel-boost slot. On a qualifying win it fades in borders, a
 * background, tier textures and a tally meter, and scales a control sprite down step by step; when
 * the main-area celebration stops it fades them all back out. GetCountupDuration turns the
 * win-to-bet ratio into a bangup index from 1 to 8 and a countup length. GetCelebrationSample,
 * StopCreditCounterLoop and StopNonCounterLoopSounds reuse that index, so GetCountupDuration has
 * to run before them. HandleMainAreaTextures queues the tier changes at fixed offsets and arms two
 * dummy timer sprites, which UpdateFlashingAssets polls each frame to speed up the flashing.
 * Bangup volume follows the fade level of a sprite that is never drawn, copied to the sample each
 * frame while doFadeUpdate points at UpdateFadingBangup.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.ReelBoostHD
{
    public class HydraReelBoostSlotCelebrationsHD : HydraSlotCelebrations // Custom-32974
    {
        /// <summary>
        /// Values for eSubGameState. The order the code walks through is 0, then 1
        /// (DoBigWinCelebration), then 2 (DoSuperWinCelebration), then 4 once the super dummy
        /// completes, then 3 once the mega dummy completes, then back to 0 after the fastest flash
        /// is applied. The numbers therefore do not follow the order of play.
        /// </summary>
        protected const int BW_STATE_INITIAL = 0;
        protected const int BW_STATE_BIGWIN = 1;
        protected const int BW_STATE_SUPER = 2;
        protected const int BW_STATE_MEGA = 3;
        protected const int BW_STATE_END = 4;
        /// <summary>
        /// These sprites are built at construction so that Update and the render methods can call
        /// them before the Add/Set methods have filled them in.
        /// </summary>
        protected PhantomSprite pSprite_BorderLeft = new PhantomSprite();
        protected PhantomSprite pSprite_BorderColorLeft = new PhantomSprite();
        protected PhantomSprite pSprite_BorderRight = new PhantomSprite();
        protected PhantomSprite pSprite_BorderColorRight = new PhantomSprite();
        protected PhantomSprite pSprite_WhiteBorderRight = new PhantomSprite();
        protected PhantomSprite pSprite_WhiteBorderLeft = new PhantomSprite();
        protected PhantomSprite pSprite_BigWinBackground = new PhantomSprite();
        protected PhantomSprite pSprite_TallyMeter = new PhantomSprite();
        protected PhantomSprite pSprite_CreditsFont = new PhantomSprite();
        /// <summary>
        /// The two dummies are timers only. HandleMainAreaTextures queues a dummy action on each at
        /// the super and mega offsets, and UpdateFlashingAssets checks ActionsComplete on them.
        /// </summary>
        protected PhantomSprite pSprite_SBW_Dummy = new PhantomSprite();
        protected PhantomSprite pSprite_MBW_Dummy = new PhantomSprite();
        /// <summary>
        /// Carries the timed play and fade-out actions for the big-win, super-win, mega-win and
        /// bonus-end sounds, plus a dummy action lasting the countup duration.
        /// </summary>
        protected PhantomSprite pSprite_RB_Timer = new PhantomSprite();
        /// <summary>
        /// Never drawn. Only its fade level (0 to 1) is read, and it is applied as bangup volume (0
        /// to 100) in UpdateFadingBangup.
        /// </summary>
        protected PhantomSprite pSprite_DummyFader = new PhantomSprite();
        /// <summary>
        /// Countup length in milliseconds, stored by GetCountupDuration and read by
        /// PlayPayingOutSound to time the dummy action on pSprite_RB_Timer.
        /// </summary>
        protected float iBigWinDuration;
        protected PhantomTexture pTexture_BigWinBorderR;
        /// <summary>
        /// Its playback rate is changed several times: 2.0 at setup and on stop, 5.0 when the super
        /// flash starts, and 10.0 at the mega stage.
        /// </summary>
        protected AnimatingTileMap pAnimTilemap_TallyMeterFont;
        // Protected elements
        protected PhantomSprite pSprite_WhiteBox;                                                   // Custom-32974
        /// <summary>
        /// Scaled 1.0 to 0.8 to 0.7 to 0.6 across the three tiers, and scaled back to 1.0 when the
        /// celebration stops.
        /// </summary>
        protected PhantomSprite pControlSprite;
        // Custom-32968: Storing Unity samples in PhantomSample objects, so they can be played via PhantomSprite timeline functions
        protected PhantomSample pSample_RevisedBigWin;
        protected PhantomSample pSample_RevisedSuperWin;
        protected PhantomSample pSample_RevisedMegaWin;
        protected PhantomSample pSample_BonusEnd;
        // Coord loader
        protected PhantomPoint pPoint_WhiteBorderR;
        protected PhantomPoint pPoint_WhiteBorderL;
        // Custom-32968: The type of bangup depends on the range of the big win.
        protected PhantomSample[] pSample_Bangups = new PhantomSample[8];
        protected PhantomSample[] pSample_Stingers = new PhantomSample[8];
        protected int iBangupIndex = 0;
        // Custom-32968: We need to wait for the last bangup to fade in before
        //               starting the bonus end sounds. This timer is for that.
        protected float fTimeToWaitForBangupToFadeInForBonusEnd;
        /// <summary>
        /// Supplied with the sample in SetBonusEndSample, in the same millisecond units as
        /// PhantomGetTimeMS.
        /// </summary>
        protected float fBonusEndSampleLength;
        // Control elements
        protected bool bDoingBigWin;
        /// <summary>
        /// HandleFreeSpinsEnded sets this, and the next SPIN_STARTED event clears it. While it is
        /// true, ShouldDoBigWin returns false and HandleMainAreaCelebrations skips the base
        /// celebration.
        /// </summary>
        protected bool bHasFreeSpinsJustEnded;                                    // The last spin was a coin out bonus, and no other spin has been made
        /// <summary>
        /// Checked in HandleMainAreaTextures. When it is true, no tier textures or tally are
        /// queued.
        /// </summary>
        protected bool bLastSpinWasFreeSpins;
        /// <summary>
        /// Starts at -1 and is set to BW_STATE_INITIAL in the constructor.
        /// </summary>
        protected int eSubGameState = -1;
        // Coord loader
        protected CoordLoader cl_ReelBoost;
        // Bangup fade
        protected FadeUpdateFunc doFadeUpdate;
        protected PhantomSample pSample_BangupToFade;
        /// <summary>
        /// Records the fade length that StartBangupFade asked for, which is three times the
        /// duration passed to it.
        /// </summary>
        protected float previousBangupFadeRequestedDuration;


        // Constructor
        public HydraReelBoostSlotCelebrationsHD(bool showingCash)
            : base(showingCash)
        {
            // doFadeUpdate starts on the no-op so that Update can call it every frame without a
            // null check.
            eSubGameState = BW_STATE_INITIAL;
            doFadeUpdate = UpdateNothing;
        }


        /// <summary>
        /// Call this before AddTallyMeter and AddBigWinBorders, because both read positions and
        /// sizes from this loader.
        /// </summary>
        public void SetCoordLoader(CoordLoader cl_RB)
        {
            cl_ReelBoost = cl_RB;
        }


        public void AddTallyMeter(PhantomTileMap pTileMap_Tally, PhantomFont pFont_Tally)
        {
            // The same tile map is passed as both source arguments. Only the playback rate (2.0
            // here) is changed later, through SetPlaybackInfo.
            pAnimTilemap_TallyMeterFont = new AnimatingTileMap(pTileMap_Tally, pTileMap_Tally, 0, 0, 2, 2.0f);
            pSprite_TallyMeter.CreateFromAnimatingTileMap(pAnimTilemap_TallyMeterFont);
            pSprite_TallyMeter.SetMidPosition(cl_ReelBoost.GetNewMidPoint(55));
            // Starts invisible. HandleMainAreaTextures fades it in and StopMainAreaCelebrations
            // fades it out.
            pSprite_TallyMeter.SetFadeLevel(0.0f);
            pSprite_CreditsFont.CreateFromText(string.Empty, pFont_Tally);
            pSprite_CreditsFont.SetMidPosition(cl_ReelBoost.GetNewMidPoint(56));
            pSprite_CreditsFont.SetFadeLevel(0.0f);
            // Limits the win text to the width of the same loader rectangle the text is centred
            // on.
            pSprite_CreditsFont.SetDrawWithinWidth(cl_ReelBoost.GetNewRect(56).w);
        }


        /// <summary>
        /// The left sprites reuse the right textures flipped horizontally. Every border starts at
        /// fade 0 and is faded in by DoBigWinCelebration.
        /// </summary>
        public void AddBigWinBorders(PhantomTexture pTextureBorder, PhantomTexture pTextureBorderColor)
        {
            pSprite_BorderLeft.CreateFromPhantomTexture(pTextureBorder);
            pSprite_BorderLeft.SetHorizontalFlip(true);
            pSprite_BorderLeft.SetMidPosition(cl_ReelBoost.GetMidPoint(53));
            pSprite_BorderLeft.SetFadeLevel(0.0f);

            pSprite_BorderColorLeft.CreateFromPhantomTexture(pTextureBorderColor);
            pSprite_BorderColorLeft.SetHorizontalFlip(true);
            pSprite_BorderColorLeft.SetMidPosition(cl_ReelBoost.GetMidPoint(54));
            pSprite_BorderColorLeft.SetFadeLevel(0.0f);

            pSprite_BorderRight.CreateFromPhantomTexture(pTextureBorder);
            pSprite_BorderRight.SetMidPosition(cl_ReelBoost.GetNewMidPoint(51));
            pSprite_BorderRight.SetFadeLevel(0.0f);

            pSprite_BorderColorRight.CreateFromPhantomTexture(pTextureBorderColor);
            pSprite_BorderColorRight.SetMidPosition(cl_ReelBoost.GetNewMidPoint(52));
            pSprite_BorderColorRight.SetFadeLevel(0.0f);

            // Saved here for SetupWhiteBorderSprites, so AddBigWinBorders must run before
            // SetBigWinBorderTexture. Otherwise the white borders are positioned from unset
            // points.
            pPoint_WhiteBorderL = cl_ReelBoost.GetNewMidPoint(54);
            pPoint_WhiteBorderR = cl_ReelBoost.GetNewMidPoint(52);
        }


        /// <summary>
        /// After the base stops, the bangup fade is ended too. That resets the fader, restores
        /// free-spin music when free spins are on, and switches doFadeUpdate back to the no-op.
        /// </summary>
        public override void StopCelebrations()
        {
            base.StopCelebrations();
            StopBangupFade();
            qc.ClearActionsQueue();
        }


        public virtual void SetBigWinBackgroundSprite(PhantomSprite pSprite_In)
        {
            pSprite_BigWinBackground = pSprite_In;
        }


        public virtual void SetControlSpriteForScaling(PhantomSprite pSprite_In)                   // Custom-32974
        {
            pControlSprite = pSprite_In;
        }


        public virtual void SetWhiteBoxForFlash(PhantomSprite pSprite_In)                          // Custom-32974
        {
            pSprite_WhiteBox = pSprite_In;
        }


        /// <summary>
        /// Building the white border sprites here means they exist as soon as the texture arrives.
        /// Both sides share the one texture, and the left side is flipped.
        /// </summary>
        public virtual void SetBigWinBorderTexture(PhantomTexture pTexture_In)
        {
            pTexture_BigWinBorderR = pTexture_In;
            SetupWhiteBorderSprites();
        }


        public virtual void SetupWhiteBorderSprites()
        {
            pSprite_WhiteBorderRight.CreateFromPhantomTexture(pTexture_BigWinBorderR);
            pSprite_WhiteBorderRight.SetFadeLevel(0.0f);
            pSprite_WhiteBorderRight.SetMidPosition(pPoint_WhiteBorderR);

            pSprite_WhiteBorderLeft.CreateFromPhantomTexture(pTexture_BigWinBorderR);
            pSprite_WhiteBorderLeft.SetHorizontalFlip(true);
            pSprite_WhiteBorderLeft.SetFadeLevel(0.0f);
            pSprite_WhiteBorderLeft.SetMidPosition(pPoint_WhiteBorderL);
        }


        /// <summary>
        /// Draw order gives the layering: background first, the white flash box over it, then the
        /// borders, with the white pulsing borders on top. SetWhiteBoxForFlash must have been
        /// called, because pSprite_WhiteBox is not created by this class.
        /// </summary>
        public void RenderBigWinBackgroundLayer()
        {
            pSprite_BigWinBackground.Draw();
            pSprite_WhiteBox.Draw();                                       // Custom-32974

            // Borders
            pSprite_BorderLeft.Draw();
            pSprite_BorderColorLeft.Draw();
            pSprite_BorderRight.Draw();
            pSprite_BorderColorRight.Draw();
            pSprite_WhiteBorderLeft.Draw();
            pSprite_WhiteBorderRight.Draw();
        }


        /// <summary>
        /// Kept separate from the background layer so the caller can draw other content between the
        /// two.
        /// </summary>
        public void RenderBigWinForegroundLayer()
        {
            // TallyMeter
            pSprite_TallyMeter.Draw();
            pSprite_CreditsFont.Draw();
        }
        

        public virtual void UpdateFlashingAssets()
        {
            // A single timestamp is used for both pulse starts so the left and right borders stay
            // in phase.
            float fCurrentTime = PhantomUtil.PhantomGetTimeMS();

            // The dummies are updated here, not in Update, so their completion is current when it
            // is checked just below.
            pSprite_SBW_Dummy.Update();
            pSprite_MBW_Dummy.Update();

            // BIGWIN SHOULD FLASH WHILE SUPER/MEGA FLASH ARE BEING PLAYED.
            if ((eSubGameState == BW_STATE_SUPER) && (pSprite_SBW_Dummy.ActionsComplete() == true)) // Super flash is now playing
            {
                // Runs once, when state is SUPER and the super dummy (due 12190 ms after the
                // big-win start) has completed. The tally rate goes to 5.0, both white borders
                // pulse with 500 in place of the 850 used at big-win start, and state moves to END
                // so this block does not repeat.
                pAnimTilemap_TallyMeterFont.SetPlaybackInfo(0, 2, 5.0f, true, 0.0f, 0, 0);
                pSprite_TallyMeter.ClearActionsQueue();
                pSprite_TallyMeter.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());

                pSprite_WhiteBorderLeft.SetPulseFade(fCurrentTime, 0.0f, 1.0f, 500.0f, 0.0f);
                pSprite_WhiteBorderRight.SetPulseFade(fCurrentTime, 0.0f, 1.0f, 500.0f, 0.0f);

                eSubGameState = BW_STATE_END;
            }
            else if (eSubGameState == BW_STATE_END)
            {
                // The mega dummy is queued for any level of 2 or more, so a super win also moves
                // on here, 9470 ms after its super segment starts.
                if (pSprite_MBW_Dummy.ActionsComplete() == true) // Mega flash done
                {
                    eSubGameState = BW_STATE_MEGA;
                }
            }
            else if (eSubGameState == BW_STATE_MEGA)
            {
                // The fastest step: the tally rate goes to 10.0 and the border pulse to 200. State
                // returns to INITIAL, so nothing in this method fires again until a new
                // celebration sets state.
                pAnimTilemap_TallyMeterFont.SetPlaybackInfo(0, 2, 10.0f, true, 0.0f, 0, 0);
                pSprite_TallyMeter.ClearActionsQueue();
                pSprite_TallyMeter.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());

                pSprite_WhiteBorderLeft.SetPulseFade(fCurrentTime, 0.0f, 1.0f, 200.0f, 0.0f);
                pSprite_WhiteBorderRight.SetPulseFade(fCurrentTime, 0.0f, 1.0f, 200.0f, 0.0f);

                eSubGameState = BW_STATE_INITIAL;
            }
        }


        public override void Update()
        {
            // UpdateFlashingAssets runs first so that a state change this frame takes effect
            // before the sprites below are advanced.
            base.Update();

            UpdateFlashingAssets();

            pSprite_RB_Timer.Update();
            // The fader is advanced before doFadeUpdate runs at the end, so the volume it applies
            // uses this frame's fade level.
            pSprite_DummyFader.Update();

            pSprite_WhiteBorderLeft.Update();
            pSprite_WhiteBorderRight.Update();

            pSprite_BorderLeft.Update();
            pSprite_BorderColorLeft.Update();
            pSprite_BorderRight.Update();
            pSprite_BorderColorRight.Update();

  
            // TallyMeter
            pSprite_TallyMeter.Update();
            pSprite_CreditsFont.Update();
            pSprite_BigWinBackground.Update();



            // Requires SetWhiteBoxForFlash to have been called, because this field has no default
            // sprite.
            pSprite_WhiteBox.Update();                                   // Custom-32974

            doFadeUpdate();
        }


        /// <summary>
        /// The first argument is used as the start time of the fade. For example,
        /// PlayPayingOutSound at time T for a big win passes T+15700 and 250. The fader then rises
        /// from 0 to 1 starting at T+15450 and lasting 750 ms, so the bangup is silent until just
        /// before the revised sound fades out.
        /// </summary>
        protected virtual void StartBangupFade(float fPreviousSoundLength, float fPreviousSoundFadeDuration, PhantomSample sampleToFadeIn)
        {
            pSprite_DummyFader.SetFadeLevel(0.0f);
            pSprite_DummyFader.QueueFade(fPreviousSoundLength - fPreviousSoundFadeDuration, 0.0f, 1.0f, (fPreviousSoundFadeDuration * 3.0f));
            previousBangupFadeRequestedDuration = fPreviousSoundFadeDuration * 3.0f;
            pSample_BangupToFade = sampleToFadeIn;
            doFadeUpdate = UpdateFadingBangup;
        }


        protected virtual void UpdateFadingBangup()
        {
            // Converts fade level to a 0–100 volume. A level of 0.4 sets volume 40.
            float fadeLevelAsPercentage = pSprite_DummyFader.GetFadeLevel() * 100.0f;
            pSample_BangupToFade.SetVolume(fadeLevelAsPercentage);

            // The fade also ends early once the win accumulator stops adjusting, meaning the
            // countup has finished. Either way, StopBangupFade hands the frame callback back to
            // UpdateNothing.
            if (IsBangupFadeComplete() || (m_Accumulator_winAmount.IsAdjusting() == false)) // since the sounds are all played at 100, might not even need to fade from 100 to 0
            {
                StopBangupFade();
            }
        }


        protected virtual void UpdateNothing()
        {
        }


        protected virtual bool IsBangupFadeComplete()
        {
            // True once the fader has no queued fade left.
            return pSprite_DummyFader.ActionsComplete();
        }


        protected virtual void StopBangupFade()
        {
            // Clearing the queue and zeroing the level means a later StartBangupFade always begins
            // from silence.
            pSprite_DummyFader.ClearActionsQueue();
            pSprite_DummyFader.SetFadeLevel(0.0f);

            if (m_bDoingFreeSpins == true)
            {
                FadeInFreeSpinMusic(500.0f);
            }
            // Set last, so this frame's UpdateFadingBangup does not run against a cleared fader on
            // later frames.
            doFadeUpdate = UpdateNothing;
        }


        protected override void UpdateWinAmount()
        {
            // The tally text is rebuilt from the accumulator's current value each time the base
            // updates the win amount. The third flag is true only when the bet per line is 100 or
            // more.
            base.UpdateWinAmount();

            // Custom-32974
            string winString = HydraUtil.GetMoneyStringFromPennies(m_Accumulator_winAmount.GetCurrentValue(),
                                                               true,
                                                               (m_iBetPerLine >= 100), true, 1);
            if (pSprite_CreditsFont != null)
                pSprite_CreditsFont.SetText(winString);
        }


        protected override void StopMainAreaCelebrations()
        {
            base.StopMainAreaCelebrations();

            // Only acts after DoBigWinCelebration has set bDoingBigWin. Clearing the flag means a
            // second call does nothing.
            if (bDoingBigWin == true)
            {
                // Stops the playing bangup and plays its matching stinger, if one is set.
                StopCreditCounterLoop();
                bDoingBigWin = false;

                float currentTime = PhantomUtil.PhantomGetTimeMS();
                eSubGameState = BW_STATE_INITIAL;
                
                // Custom-32974: Fade sounds
                pSprite_RB_Timer.ClearActionsQueue();
                pSprite_WhiteBox.ClearActionsQueue();                  // Custom-32974
                pSprite_WhiteBox.SetFadeLevel(0.0f);                   // Custom-32974
                // All three revised sounds are faded over 150 ms whichever one is playing. The
                // flag passed is false in every call made by this class.
                pSprite_RB_Timer.QueueFadeOutSound(currentTime, 150.0f, pSample_RevisedBigWin, false);
                pSprite_RB_Timer.QueueFadeOutSound(currentTime, 150.0f, pSample_RevisedSuperWin, false);
                pSprite_RB_Timer.QueueFadeOutSound(currentTime, 150.0f, pSample_RevisedMegaWin, false);

                // Call off particles
                pMainAreaAward_Sprite[1].ClearActionsQueue();
                pMainAreaAward_Sprite[2].ClearActionsQueue();
                pMainAreaAward_Sprite[3].ClearActionsQueue();
                pMainAreaAward_Sprite[1].QueueStopAnimation(currentTime);
                pMainAreaAward_Sprite[2].QueueStopAnimation(currentTime);
                pMainAreaAward_Sprite[3].QueueStopAnimation(currentTime);
            
            // Custom-32974: Scaling down small win
                pControlSprite.ClearActionsQueue();
                // Scales from whatever scale the sprite has now, so a celebration stopped part-way
                // returns smoothly to 1.0.
                pControlSprite.QueueScale(currentTime, pControlSprite.GetScale(), 1.0f, 750.0f);

                pSprite_WhiteBorderLeft.EndPulseFade(0.0f);
                pSprite_WhiteBorderRight.EndPulseFade(0.0f);
                pSprite_WhiteBorderLeft.SetFadeLevel(0.0f);
                pSprite_WhiteBorderRight.SetFadeLevel(0.0f);

                // Puts the tally back to the 2.0 rate set in AddTallyMeter, so the next
                // celebration starts at the base speed.
                pAnimTilemap_TallyMeterFont.SetPlaybackInfo(0, 2, 2.0f, true, 0.0f, 0, 0);
                pSprite_TallyMeter.ClearActionsQueue();
                pSprite_TallyMeter.QueueStopAnimation(currentTime);
                // Each fade starts from the sprite's current level. A sprite that never faded in
                // goes from 0 to 0 and does not jump.
                pSprite_TallyMeter.QueueFade(currentTime, pSprite_TallyMeter.GetFadeLevel(), 0.0f, 250.0f);
                pSprite_CreditsFont.ClearActionsQueue();
                pSprite_CreditsFont.QueueFade(currentTime, pSprite_CreditsFont.GetFadeLevel(), 0.0f, 250.0f);
                pSprite_BorderLeft.ClearActionsQueue();
                pSprite_BorderLeft.QueueFade(currentTime, pSprite_BorderLeft.GetFadeLevel(), 0.0f, 250.0f);
                pSprite_BorderColorLeft.ClearActionsQueue();
                pSprite_BorderColorLeft.QueueFade(currentTime, pSprite_BorderColorLeft.GetFadeLevel(), 0.0f, 250.0f);
                pSprite_BorderRight.ClearActionsQueue();
                pSprite_BorderRight.QueueFade(currentTime, pSprite_BorderRight.GetFadeLevel(), 0.0f, 250.0f);
                pSprite_BorderColorRight.ClearActionsQueue();
                pSprite_BorderColorRight.QueueFade(currentTime, pSprite_BorderColorRight.GetFadeLevel(), 0.0f, 250.0f);
                pSprite_BigWinBackground.ClearActionsQueue();
                pSprite_BigWinBackground.QueueFade(currentTime, pSprite_BigWinBackground.GetFadeLevel(), 0.0f, 250.0f);
                pSprite_MainAreaTexture[1].ClearActionsQueue();
                pSprite_MainAreaTexture[2].ClearActionsQueue();
                pSprite_MainAreaTexture[3].ClearActionsQueue();
                pSprite_MainAreaTexture[1].QueueFade(currentTime, pSprite_MainAreaTexture[1].GetFadeLevel(), 0.0f, 250.0f);
                pSprite_MainAreaTexture[2].QueueFade(currentTime, pSprite_MainAreaTexture[2].GetFadeLevel(), 0.0f, 250.0f);
                pSprite_MainAreaTexture[3].QueueFade(currentTime, pSprite_MainAreaTexture[3].GetFadeLevel(), 0.0f, 250.0f);
            }
        }


        /// <summary>
        /// fDelayTime is an absolute start time in milliseconds, the same clock as
        /// PhantomGetTimeMS. Setting bDoingBigWin is what lets StopMainAreaCelebrations tear the
        /// celebration down later.
        /// </summary>
        protected virtual void DoBigWinCelebration(float fDelayTime)
        {
            bDoingBigWin = true;
            eSubGameState = BW_STATE_BIGWIN;

            float fCurrentTime = fDelayTime;

            
            pControlSprite.QueueScale(fCurrentTime, 1.0f, 0.8f, 1500.0f); // Custom-32974: Adding sprite scaling to achieve swiping motion.
            pSprite_BorderLeft.QueueFade(fCurrentTime, 0.0f, 1.0f, 250.0f);
            pSprite_BorderColorLeft.QueueFade(fCurrentTime, 0.0f, 1.0f, 250.0f);
            pSprite_BorderRight.QueueFade(fCurrentTime, 0.0f, 1.0f, 250.0f);
            pSprite_BorderColorRight.QueueFade(fCurrentTime, 0.0f, 1.0f, 250.0f);
            // The background fades from its current level, whereas the borders always restart at
            // 0.
            pSprite_BigWinBackground.QueueFade(fCurrentTime, pSprite_BigWinBackground.GetFadeLevel(), 1.0f, 250.0f);

            // Clears any pending fade, and recentres the texture in its rectangle before fading it
            // in.
            pSprite_MainAreaTexture[1].ClearActionsQueue();
            pSprite_MainAreaTexture[1].SetMidPosition(pRect_MainAreaTexture[1].Center());
            pSprite_MainAreaTexture[1].QueueFade(fCurrentTime, 0.0f, 1.0f, 250.0f);
        }


        /// <summary>
        /// Continues the control-sprite scale from where the big-win step ends (0.8), and
        /// cross-fades the big-win texture out while the super texture fades in at the same time.
        /// </summary>
        protected virtual void DoSuperWinCelebration(float fDelayTime)
        {
            eSubGameState = BW_STATE_SUPER;

            float fCurrentTime = fDelayTime;

            // Custom-32974: Adding sprite scaling to achieve swiping motion.
            pControlSprite.QueueScale(fCurrentTime, 0.8f, 0.7f, 1500.0f);

            pSprite_MainAreaTexture[1].QueueFade(fCurrentTime, 1.0f, 0.0f, 250.0f);

            pSprite_MainAreaTexture[2].ClearActionsQueue();
            pSprite_MainAreaTexture[2].SetMidPosition(pRect_MainAreaTexture[2].Center());
            pSprite_MainAreaTexture[2].QueueFade(fCurrentTime, 0.0f, 1.0f, 250.0f);
        }


        /// <summary>
        /// Leaves eSubGameState alone. The MEGA state is reached in UpdateFlashingAssets once the
        /// mega dummy completes.
        /// </summary>
        protected virtual void DoMegaWinCelebration(float fDelayTime)
        {
            float fCurrentTime = fDelayTime;

            //Custom-32974: Adding sprite scaling to achieve swiping motion.
            pControlSprite.QueueScale(fCurrentTime, 0.7f, 0.6f, 1500.0f);

            pSprite_MainAreaTexture[2].QueueFade(fCurrentTime, 1.0f, 0.0f, 250.0f);

            pSprite_MainAreaTexture[3].ClearActionsQueue();
            pSprite_MainAreaTexture[3].SetMidPosition(pRect_MainAreaTexture[3].Center());
            pSprite_MainAreaTexture[3].QueueFade(fCurrentTime, 0.0f, 1.0f, 250.0f);
        }
        

        protected override void HandleMainAreaTextures()
        {
            // Example for level 3 at time T: big win at T, super at T+12190, mega at T+21660. The
            // super dummy is due at T+12190 and the mega dummy at T+21660. UpdateFlashingAssets
            // uses them to switch the flash speed.
            float currentTime = PhantomUtil.PhantomGetTimeMS();
            bool queueTally = false;

            if ((m_bDoingFreeSpins == false) &&
                (bLastSpinWasFreeSpins == false))
            {
                // Big Win
                if (iCurrentCelebrationLevel >= 1)
                {
                    queueTally = true;
                    
                    // The white box flashes on over 200 ms and off over the next 200 ms. Both
                    // fades are queued now with explicit start times.
                    pSprite_WhiteBox.QueueFade(currentTime, 0.0f, 1.0f, 200.0f);                                 // Custom-32974
                    pSprite_WhiteBox.QueueFade(currentTime + 200.0f, 1.0f, 0.0f, 200.0f);
                    pSprite_WhiteBorderLeft.SetPulseFade(currentTime, 0.0f, 1.0f, 850.0f, 0.0f);
                    pSprite_WhiteBorderRight.SetPulseFade(currentTime, 0.0f, 1.0f, 850.0f, 0.0f);

                    DoBigWinCelebration(currentTime);
                    // 12190 ms is the big-win segment length. HandleMainAreaParticles uses the
                    // same offset, which keeps particles and textures in step.
                    currentTime += 12190.0f;
                    pSprite_SBW_Dummy.QueueDummyAction(currentTime, 1.0f);

                }

                // Super Win
                if (iCurrentCelebrationLevel >= 2)
                {
                    DoSuperWinCelebration(currentTime);
                    // 9470 ms is the super-win segment length, also matched in
                    // HandleMainAreaParticles.
                    currentTime += 9470.0f;
                    pSprite_MBW_Dummy.QueueDummyAction(currentTime, 1.0f);
                }

                // Mega Win
                if (iCurrentCelebrationLevel >= 3)
                {
                    DoMegaWinCelebration(currentTime);
                }
            }


            if (queueTally == true)
            {
                // The tally and credit text fade in at the current time, not at a tier offset.
                // This happens only when a big win or higher was queued outside free spins.
                pSprite_TallyMeter.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0.0f, 1.0f, 250.0f);
                pSprite_TallyMeter.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());

                pSprite_CreditsFont.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0.0f, 1.0f, 250.0f);
                pSprite_CreditsFont.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
            }
        }


        protected override void HandleMainAreaParticles()
        {
            // The exclamation sprite is picked by celebration level, including level 0, and is
            // skipped when no sprite is set for that level.
            float currentTime = PhantomUtil.PhantomGetTimeMS();
            if (pWinTypeExclamation_Sprite[iCurrentCelebrationLevel] != null)
            {
                pWinTypeExclamation_Sprite[iCurrentCelebrationLevel].QueueStartAnimation(currentTime);
            }

            if (iCurrentCelebrationLevel >= 1)
            {
                // Each tier's award sprite is started at its tier offset and stopped when the next
                // tier starts, so at most one tier's particles run at a time.
                pMainAreaAward_Sprite[1].QueueStartAnimation(currentTime);
                currentTime += 12190.0f;
            }

            if (iCurrentCelebrationLevel >= 2)
            {
                pMainAreaAward_Sprite[1].QueueStopAnimation(currentTime);
                pMainAreaAward_Sprite[2].QueueStartAnimation(currentTime);
                currentTime += 9470.0f;
            }

            if (iCurrentCelebrationLevel >= 3)
            {
                pMainAreaAward_Sprite[2].QueueStopAnimation(currentTime);
                pMainAreaAward_Sprite[3].QueueStartAnimation(currentTime);
            }
        }
        

        /// <summary>
        /// Returns false for every level, so the base never plays a counter loop.
        /// </summary>
        protected override bool IsCounterLoop(int celebrationLevel)
        {
            // Overiding to false so that no counter loop plays out. All the coin out sounds are measured, so we don't need a counter loop
            return false;
        }


        /// <summary>
        /// Ratios of win to bet. With these values, a ratio below 10 is level 0, 10 up to 20 is
        /// level 1, 20 up to 30 is level 2, and 30 or more is level 3.
        /// </summary>
        protected override void InitThresholdLevels()
        {
            fThresholds[1] = 10.0f;
            fThresholds[2] = 20.0f;
            fThresholds[3] = 30.0f;
        }


        public virtual int GetPayoutLevel(long betAmount, long winAmount)
        {
            // Exposes the same level calculation as GetPayoutThreshold to outside callers.
            return GetPayoutThreshold(betAmount, winAmount);
        }


        /// <summary>
        /// Ignores iCelebrationLevel. The sample depends only on the iBangupIndex left by the last
        /// GetCountupDuration call.
        /// </summary>
        protected override PhantomSample GetCelebrationSample(int iCelebrationLevel)
        {
            if (pSample_Bangups[iBangupIndex - 1] != null)
            {
                return pSample_Bangups[iBangupIndex - 1];
            }
            return null;
        }


        /// <summary>
        /// Replaces the array reference, not its contents.
        /// </summary>
        public void SetBangups(PhantomSample[] pBangUps)
        {
            pSample_Bangups = pBangUps;
        }


        public void SetStingers(PhantomSample[] pStingers)
        {
            pSample_Stingers = pStingers;
        }


        // Custom-32968
        public virtual void SetBigWinSounds(PhantomSample pSample_BW,
                                            PhantomSample pSample_SW, 
                                            PhantomSample pSample_MW)
        {
            // Any of these may be null. PlayPayingOutSound skips scheduling for a missing sample.
            pSample_RevisedBigWin = pSample_BW;
            pSample_RevisedSuperWin = pSample_SW;
            pSample_RevisedMegaWin = pSample_MW;
        }


        // Custom-32968: The duration depends on the spin win (from 0 to 46.9 seconds)
        protected override float GetCountupDuration(long betAmount, long totalWinAmount)
        {
            // Example: a bet of 100 and a win of 1250 give a ratio of 12.5, so index 7 and 32481
            // ms. A ratio of exactly 0.2 falls to index 1 and 0 ms, because each test is strict.
            // Float division by a zero bet gives infinity (index 8) for a positive win, or NaN
            // (index 1) for a zero win.
            float duration = 0.0f;
            float combinedBetAndWin = ((float)(totalWinAmount) / (float)(betAmount));

            iBangupIndex = 0;

            if (combinedBetAndWin > 20.0f)
            {
                iBangupIndex = 8;
            }
            else if (combinedBetAndWin > 10.0f)
            {
                iBangupIndex = 7;
            }
            else if (combinedBetAndWin > 6.0f)
            {
                iBangupIndex = 6;
            }
            else if (combinedBetAndWin > 3.0f)
            {
                iBangupIndex = 5;
            }
            else if (combinedBetAndWin > 1.5f)
            {
                iBangupIndex = 4;
            }
            else if (combinedBetAndWin > 1.0f)
            {
                iBangupIndex = 3;
            }
            else if (combinedBetAndWin > 0.2f)
            {
                iBangupIndex = 2;
            }
            else
            {
                iBangupIndex = 1;
            }
            
            // Clamp
            if (iBangupIndex <= 0)
            {
                iBangupIndex = 1;
            }
            else if (iBangupIndex > 8)
            {
                iBangupIndex = 8;
            }

            switch (iBangupIndex)
            {
                // Anything unmatched is treated like index 1, which means no countup time.
                default:
                case 1:
                    duration = 0.0f;
                    break;

                case 2:
                    duration = 400.0f;
                    break;

                case 3:
                    duration = 1400.0f;
                    break;

                case 4:
                    duration = 2400.0f;
                    break;

                case 5:
                    duration = 4200.0f;
                    break;

                case 6:
                    duration = 18045.0f;
                    break;

                case 7:
                    duration = 32481.0f;
                    break;

                case 8:
                    duration = 46917.0f;
                    break;
            }

            // Stored for PlayPayingOutSound, which queues a dummy action on pSprite_RB_Timer for
            // this long.
            iBigWinDuration = duration;                                     // Custom:32974
            return duration;
        }


        public override void StopCreditCounterLoop()
        {
            base.StopCreditCounterLoop();

          // The stinger plays only if the bangup was still playing when stopped. Stopping it early
          // ends the fade as well.
          if (iBangupIndex > 0 && pSample_Bangups[iBangupIndex-1] != null && pSample_Bangups[iBangupIndex-1].IsPlaying())
                {
                    pSample_Bangups[iBangupIndex-1].Stop();
                    StopBangupFade();
                    if (pSample_Stingers[iBangupIndex-1] != null)
                    {
                        pSample_Stingers[iBangupIndex-1].Play();
                    }
                }

            if (m_bDoingFreeSpins == true)
            {
                FadeInFreeSpinMusic(500.0f);
            }

            // Drops any actions still queued on the timer sprite, such as a bonus-end sound from
            // HandleBonusStarted that has not yet run.
            if (bHasFreeSpinsJustEnded == true)
            {
                pSprite_RB_Timer.ClearActionsQueue();
            }
        }


        public override void StopNonCounterLoopSounds()
        {
            // Guards the index range but not the element itself, so the entry at iBangupIndex - 1
            // must be non-null.
            if (pSample_Bangups != null && (iBangupIndex - 1) > -1 && (iBangupIndex - 1) < pSample_Bangups.Length)
            {
                pSample_Bangups[iBangupIndex-1].Stop();
                StopBangupFade();
            }
        }


        public override float GetFreeSpinMusicVolumeDuringCountup()
        {
            // PlayPayingOutSound applies this, so free-spin music is silent during every countup.
            // StopBangupFade and StopCreditCounterLoop fade it back in over 500 ms.
            return 0.0f;
        }


        public virtual void SetFreeSpinMusicVolume(float volumeLevel)
        {
            if (pSample_FreeSpinsMusic != null)
            {
                pSample_FreeSpinsMusic.SetVolume(volumeLevel);
            }
        }


        /// <summary>
        /// A big win needs all four conditions: free spins did not just end, free spins are off,
        /// celebrations are shown, and the level is 1 or higher.
        /// </summary>
        protected virtual bool ShouldDoBigWin()
        {
            if ((bHasFreeSpinsJustEnded == false) &&        
                (m_bDoingFreeSpins == false) &&
                (GetShowCelebrations() == true) &&
                (iCurrentCelebrationLevel > 0))
            {
                return true;
            }
            return false;
        }


        protected override void PlayPayingOutSound(bool m_bDoingFreeSpins)
        {
            // The parameter hides the field of the same name, so the branch at the end of this
            // method reads the caller's value. ShouldDoBigWin still reads the field.
            float bangupFadeTime = 250.0f;                              // Custom:32974
            float endBangupFadeTime = 350.0f;
            float currentTime = PhantomUtil.PhantomGetTimeMS();
            PhantomSample celebrationSample = GetCelebrationSample(iCurrentCelebrationLevel);

            if (pSample_FreeSpinsMusic != null)
            {
                pSample_FreeSpinsMusic.SetVolume(GetFreeSpinMusicVolumeDuringCountup());
            }

            // Custom-32974
            pSprite_RB_Timer.QueueDummyAction(currentTime + iBigWinDuration, 1.0f);

            if (ShouldDoBigWin())
            {
                if (celebrationSample != null)
                {
                    // The bangup starts playing at once. Its volume is then driven by the fader,
                    // which stays at 0 until StartBangupFade's fade begins.
                    celebrationSample.Play(0);
                }

                // Custom-32974
                if (iCurrentCelebrationLevel == 1)                      // BigWin
                {
                    if (pSample_RevisedBigWin != null)
                    {
                        pSprite_RB_Timer.QueuePlaySound(currentTime, pSample_RevisedBigWin, false);
                        // After this, currentTime marks the end of the revised sound. The later
                        // StartBangupFade call uses it, so the bangup rises as this sound fades
                        // out.
                        currentTime += 15700.0f;                         // Time taken for bigwin.mp3              
                        pSprite_RB_Timer.QueueFadeOutSound(currentTime, bangupFadeTime, pSample_RevisedBigWin, false);
                    }

                }
                else if (iCurrentCelebrationLevel == 2)                  // SuperWin
                {
                    if (pSample_RevisedSuperWin != null)
                    {
                        pSprite_RB_Timer.QueuePlaySound(currentTime, pSample_RevisedSuperWin, false);
                        currentTime += 25000.0f;                         // Time taken for superwin.mp3.
                        pSprite_RB_Timer.QueueFadeOutSound(currentTime, bangupFadeTime, pSample_RevisedSuperWin, false);
                    }
  
                }
                else if (iCurrentCelebrationLevel == 3)                  // MegaWin
                {
                    if (pSample_RevisedMegaWin != null)
                    {
                        pSprite_RB_Timer.QueuePlaySound(currentTime, pSample_RevisedMegaWin, false);
                        currentTime += 34500.0f;                         // Time taken for massivewin.mp3.
                        pSprite_RB_Timer.QueueFadeOutSound(currentTime, bangupFadeTime, pSample_RevisedMegaWin, false);
                    }

                }

                if (celebrationSample != null)
                {   
                    // If the level is outside 1–3 or the revised sample is null, currentTime is
                    // still now, and the fade starts 250 ms before the current time.
                    StartBangupFade(currentTime, bangupFadeTime, celebrationSample);
                }
            }
            else if ((bHasFreeSpinsJustEnded == true) && (pSample_BonusEnd != null))
            {                           
                if (celebrationSample != null)
                {
                    celebrationSample.Play(0);
                    StartBangupFade(fTimeToWaitForBangupToFadeInForBonusEnd, endBangupFadeTime, celebrationSample);
                }
                
            }
            else // For free spins, this is the counter loop
            {
                // In every other case the base plays its paying-out sound. The flag is true only
                // when free spins are on and a free-spin counter sample exists.
                base.PlayPayingOutSound((m_bDoingFreeSpins == true) &&
                                               (pSample_FreeSpinsCounter != null));             // If free spins, play the fs counter loop instead
            }
        }


        protected override int GetPayoutThreshold(long betAmount, long winAmount)
        {
            int iCalcedThreshold = 0;
            float combinedBetAndWin = ((float)(winAmount) / (float)betAmount);

            // The first two branches both give 0, so any ratio below fThresholds[1] is level 0. A
            // ratio exactly equal to a threshold goes to the higher level.
            if (combinedBetAndWin < fThresholds[0])
            {
                iCalcedThreshold = 0;
            }
            else if (combinedBetAndWin < fThresholds[1])
            {
                iCalcedThreshold = 0;
            }
            else if (combinedBetAndWin < fThresholds[2])
            {
                iCalcedThreshold = 1;

            }
            else if (combinedBetAndWin < fThresholds[3])
            {
                iCalcedThreshold = 2;
            }
            else
            {
                iCalcedThreshold = 3;
            }

            return iCalcedThreshold;
        }


        // Custom-32974
        public virtual bool IsDoingBigWin()
        {
            // True from DoBigWinCelebration until StopMainAreaCelebrations tears it down.
            return bDoingBigWin;
        }


        protected override void HandleMainAreaCelebrations()
        {
            // If the coin out wasn't preceded by free spins, just do a standard big win
          if (bHasFreeSpinsJustEnded == false && m_bDoingFreeSpins == false)
          {
              base.HandleMainAreaCelebrations();
          }
        }


        protected override void HandleFreeSpinsEnded(SlotEvent e)
        {
            // Set before the base handler runs, so any code reached from it already sees that free
            // spins have ended.
            bHasFreeSpinsJustEnded = true;
            base.HandleFreeSpinsEnded(e);
        }


        // Custom-32974
        protected override void HandleSlotEvent(SlotEvent e)
        {
            base.HandleSlotEvent(e);

            switch (e.eventType)
            {
                // The first spin after free spins clears the flag, resets the bonus-end wait time,
                // and fades out the bonus-end sample. pSample_BonusEnd is used here without a null
                // check, so SetBonusEndSample must have been called whenever free spins can end.
                case SlotEventTypes.SPIN_STARTED:

                    if (bHasFreeSpinsJustEnded == true)
                    {
                        bHasFreeSpinsJustEnded = false;
                        fTimeToWaitForBangupToFadeInForBonusEnd = 0.0f;
                        pSample_BonusEnd.SetFadeOut(150);
                    }

                    break;
            }
        }


        public virtual void SetBonusEndSample(PhantomSample pSample, float fLengthOfSample)
        {
            pSample_BonusEnd = pSample;
            fBonusEndSampleLength = fLengthOfSample;
        }



        protected virtual void HandleBonusStarted(SlotEvent e)
        {
            // The cast result is used without a null check, so this handler relies on
            // BONUS_STARTED events being SlotEventBonusStarted.
            SlotEventBonusStarted eventBonusStarted = e as SlotEventBonusStarted;
            
            if (eventBonusStarted.bonusID == 96)
            {
                // Custom-32974: do it now to match coin out
                float currentTime = PhantomUtil.PhantomGetTimeMS();
                if (pSample_BonusEnd != null)
                {
                    pSprite_RB_Timer.QueuePlaySound(currentTime, pSample_BonusEnd);
                    // Stored as an absolute time so that PlayPayingOutSound can start the bangup
                    // fade relative to the end of this sample.
                    fTimeToWaitForBangupToFadeInForBonusEnd = currentTime + fBonusEndSampleLength;
                }
            }
        }


        public override void AddSlotEventListeners()
        {
            // Must stay paired with RemoveSlotEventListeners below, or HandleBonusStarted would
            // stay registered or be added twice.
            base.AddSlotEventListeners();
            
            
            // Listen for bonus start (normal path)
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.BONUS_STARTED, HandleBonusStarted);
        }


        public override void RemoveSlotEventListeners()
        {
            base.RemoveSlotEventListeners();
            
            // Remove listen for bonus start
            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.BONUS_STARTED, HandleBonusStarted);
        }


        /// <summary>
        /// Signature shared by UpdateNothing and UpdateFadingBangup, which are assigned to
        /// doFadeUpdate.
        /// </summary>
        protected delegate void FadeUpdateFunc();
      
   }
}
