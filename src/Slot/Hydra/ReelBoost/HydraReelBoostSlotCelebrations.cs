/*
 * Drives the big-win presentation of a reel-boost slot on top of the base celebration class. It
 * grades each win by its win-to-bet ratio, picks a countup length and bangup sound, and stages the
 * big, super and mega tiers as timed fades, scales and animations on queued sprites. Setters and
 * Add methods wire in sprites, textures, sounds and a coordinate loader; the loader must be set
 * before AddTallyMeter and AddBigWinBorders, and AddBigWinBorders must run before
 * SetBigWinBorderTexture. Each frame Update advances every sprite, steps a small state machine
 * that speeds up the tally meter and border pulses as tiers change, and runs whichever fade
 * routine doFadeUpdate points at. Free-spin flags suppress or redirect celebrations from the end
 * of free spins until the next spin starts.
 */
using System;
namespace RENNOTIA.Foundation.Slot.Hydra.ReelBoost
{
    public class HydraReelBoostSlotCelebrations : HydraSlotCelebrations
    {
        /// <summary>
        /// Signature of the per-frame fade hook stored in doFadeUpdate, which Update calls last
        /// each frame.
        /// </summary>
        protected delegate void FadeUpdateFunc();
        /// <summary>
        /// These values match the literal states written to eSubGameState: 1 after the big tier is
        /// queued, 2 after the super tier, then 4 and 3 as UpdateFlashingAssets steps on, and back
        /// to 0.
        /// </summary>
        protected const int BW_STATE_INITIAL = 0;
        protected const int BW_STATE_BIGWIN = 1;
        protected const int BW_STATE_SUPER = 2;
        protected const int BW_STATE_MEGA = 3;
        protected const int BW_STATE_END = 4;
        /// <summary>
        /// Countup length in milliseconds last chosen by GetCountupDuration; PlayPayingOutSound
        /// uses it to place a dummy action on the timer sprite.
        /// </summary>
        protected float iBigWinDuration;
        /// <summary>
        /// The constructor replaces this -1 with 0 before any other member can read it.
        /// </summary>
        protected int eSubGameState = -1;
        protected PhantomTexture pTexture_BigWinBorderR;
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
        /// Never drawn; a dummy action queued on it at the super-tier start time lets
        /// UpdateFlashingAssets detect, through ActionsComplete, when that moment has passed.
        /// </summary>
        protected PhantomSprite pSprite_SBW_Dummy = new PhantomSprite();
        /// <summary>
        /// Same role as pSprite_SBW_Dummy, but timed to the mega-tier start.
        /// </summary>
        protected PhantomSprite pSprite_MBW_Dummy = new PhantomSprite();
        protected AnimatingTileMap pAnimTilemap_TallyMeterFont;
        /// <summary>
        /// Never drawn; its action queue schedules when the big, super and mega sounds and the
        /// bonus-end sample play and fade out.
        /// </summary>
        protected PhantomSprite pSprite_RB_Timer = new PhantomSprite();
        protected PhantomSprite pSprite_WhiteBox;
        /// <summary>
        /// Indexed by iBangupIndex - 1, so slot 0 is the smallest win band and slot 7 the largest;
        /// SetBangups and SetStingers replace these arrays wholesale.
        /// </summary>
        protected PhantomSample[] pSample_Bangups = new PhantomSample[8];
        protected PhantomSample[] pSample_Stingers = new PhantomSample[8];
        /// <summary>
        /// Never drawn; its fade level, 0 to 1, is copied each frame into the bangup volume as 0 to
        /// 100 while a bangup fade is running.
        /// </summary>
        protected PhantomSprite pSprite_DummyFader = new PhantomSprite();
        /// <summary>
        /// Sprite whose scale shrinks step by step as the tiers rise and returns to 1 when the
        /// celebration stops; it must be set before any big win begins.
        /// </summary>
        protected PhantomSprite pControlSprite;
        protected PhantomSample pSample_RevisedBigWin;
        protected PhantomSample pSample_RevisedSuperWin;
        protected PhantomSample pSample_RevisedMegaWin;
        protected PhantomSample pSample_BonusEnd;
        protected PhantomPoint pPoint_WhiteBorderR;
        protected PhantomPoint pPoint_WhiteBorderL;
        protected int iBangupIndex;
        /// <summary>
        /// Absolute time in milliseconds at which the bonus-end sample finishes, set when the
        /// watched bonus starts and reset to 0 on the next spin after free spins.
        /// </summary>
        protected float fTimeToWaitForBangupToFadeInForBonusEnd;
        protected float fBonusEndSampleLength;
        protected bool bDoingBigWin;
        /// <summary>
        /// True from the end of free spins until the next SPIN_STARTED event; while set, main-area
        /// celebrations and the big-win path are skipped.
        /// </summary>
        protected bool bHasFreeSpinsJustEnded;
        protected bool bLastSpinWasFreeSpins;
        protected CoordLoader cl_ReelBoost;
        protected HydraReelBoostSlotCelebrations.FadeUpdateFunc doFadeUpdate;
        protected PhantomSample pSample_BangupToFade;
        /// <summary>
        /// Starts with no fade running, so Update can call doFadeUpdate without a null check.
        /// </summary>
        public HydraReelBoostSlotCelebrations(bool showingCash) : base(showingCash)
        {
            this.eSubGameState = 0;
            this.doFadeUpdate = new HydraReelBoostSlotCelebrations.FadeUpdateFunc(this.UpdateNothing);
        }
        /// <summary>
        /// Must be called before AddTallyMeter and AddBigWinBorders, because both read positions
        /// from this loader.
        /// </summary>
        public void SetCoordLoader(CoordLoader cl_RB)
        {
            this.cl_ReelBoost = cl_RB;
        }
        /// <summary>
        /// Builds the tally-meter animation and the win-amount text sprite and positions both from
        /// loader entries 7 and 60. Both start fully faded out and only appear when
        /// HandleMainAreaTextures queues their fade-in. The text is limited to the width of rect
        /// 60.
        /// </summary>
        public void AddTallyMeter(PhantomTileMap pTileMap_Tally, PhantomFont pFont_Tally)
        {
            this.pAnimTilemap_TallyMeterFont = new AnimatingTileMap(pTileMap_Tally, pTileMap_Tally, 0, 0, 2, 2f);
            this.pSprite_TallyMeter.CreateFromAnimatingTileMap(this.pAnimTilemap_TallyMeterFont);
            this.pSprite_TallyMeter.SetMidPosition(this.cl_ReelBoost.GetNewMidPoint(7));
            this.pSprite_TallyMeter.SetFadeLevel(0f);
            this.pSprite_CreditsFont.CreateFromText(string.Empty, pFont_Tally);
            this.pSprite_CreditsFont.SetMidPosition(this.cl_ReelBoost.GetNewMidPoint(60));
            this.pSprite_CreditsFont.SetFadeLevel(0f);
            this.pSprite_CreditsFont.SetDrawWithinWidth(this.cl_ReelBoost.GetNewRect(60).w);
        }
        /// <summary>
        /// Creates the plain and colour border sprites for both sides from two textures, with the
        /// left copies flipped horizontally, all starting invisible. It also stores the colour
        /// borders' midpoints (5 and 4) so the white borders built later by SetupWhiteBorderSprites
        /// overlap them exactly.
        /// </summary>
        public void AddBigWinBorders(PhantomTexture pTextureBorder, PhantomTexture pTextureBorderColor)
        {
            this.pSprite_BorderLeft.CreateFromPhantomTexture(pTextureBorder);
            this.pSprite_BorderLeft.SetHorizontalFlip(true);
            this.pSprite_BorderLeft.SetMidPosition(this.cl_ReelBoost.GetNewMidPoint(3));
            this.pSprite_BorderLeft.SetFadeLevel(0f);
            this.pSprite_BorderColorLeft.CreateFromPhantomTexture(pTextureBorderColor);
            this.pSprite_BorderColorLeft.SetHorizontalFlip(true);
            this.pSprite_BorderColorLeft.SetMidPosition(this.cl_ReelBoost.GetNewMidPoint(5));
            this.pSprite_BorderColorLeft.SetFadeLevel(0f);
            this.pSprite_BorderRight.CreateFromPhantomTexture(pTextureBorder);
            this.pSprite_BorderRight.SetMidPosition(this.cl_ReelBoost.GetNewMidPoint(2));
            this.pSprite_BorderRight.SetFadeLevel(0f);
            this.pSprite_BorderColorRight.CreateFromPhantomTexture(pTextureBorderColor);
            this.pSprite_BorderColorRight.SetMidPosition(this.cl_ReelBoost.GetNewMidPoint(4));
            this.pSprite_BorderColorRight.SetFadeLevel(0f);
            this.pPoint_WhiteBorderL = this.cl_ReelBoost.GetNewMidPoint(5);
            this.pPoint_WhiteBorderR = this.cl_ReelBoost.GetNewMidPoint(4);
        }
        /// <summary>
        /// Outside free spins the base stop runs as usual; during or right after free spins it is
        /// skipped. In every case any bangup fade is cancelled and the shared action queue cleared.
        /// </summary>
        public override void StopCelebrations()
        {
            if (!this.m_bDoingFreeSpins && !this.bHasFreeSpinsJustEnded)
            {
                base.StopCelebrations();
            }
            this.StopBangupFade();
            this.qc.ClearActionsQueue();
        }
        public virtual void SetBigWinBackgroundSprite(PhantomSprite pSprite_In)
        {
            this.pSprite_BigWinBackground = pSprite_In;
        }
        public virtual void SetControlSpriteForScaling(PhantomSprite pSprite_In)
        {
            this.pControlSprite = pSprite_In;
        }
        public virtual void SetWhiteBoxForFlash(PhantomSprite pSprite_In)
        {
            this.pSprite_WhiteBox = pSprite_In;
        }
        public virtual void SetBigWinBorderTexture(PhantomTexture pTexture_In)
        {
            // The texture is stored before the white border sprites are built from it; both
            // sprites use the points saved by AddBigWinBorders, so that method must run first.
            this.pTexture_BigWinBorderR = pTexture_In;
            this.SetupWhiteBorderSprites();
        }
        public virtual void SetupWhiteBorderSprites()
        {
            this.pSprite_WhiteBorderRight.CreateFromPhantomTexture(this.pTexture_BigWinBorderR);
            this.pSprite_WhiteBorderRight.SetFadeLevel(0f);
            this.pSprite_WhiteBorderRight.SetMidPosition(this.pPoint_WhiteBorderR);
            this.pSprite_WhiteBorderLeft.CreateFromPhantomTexture(this.pTexture_BigWinBorderR);
            this.pSprite_WhiteBorderLeft.SetHorizontalFlip(true);
            this.pSprite_WhiteBorderLeft.SetFadeLevel(0f);
            this.pSprite_WhiteBorderLeft.SetMidPosition(this.pPoint_WhiteBorderL);
        }
        /// <summary>
        /// Draw order sets layering: background, then the white flash box, then the side borders,
        /// with the pulsing white borders last so they sit on top.
        /// </summary>
        public void RenderBigWinBackgroundLayer()
        {
            this.pSprite_BigWinBackground.Draw();
            this.pSprite_WhiteBox.Draw();
            this.pSprite_BorderLeft.Draw();
            this.pSprite_BorderColorLeft.Draw();
            this.pSprite_BorderRight.Draw();
            this.pSprite_BorderColorRight.Draw();
            this.pSprite_WhiteBorderLeft.Draw();
            this.pSprite_WhiteBorderRight.Draw();
        }
        public void RenderBigWinForegroundLayer()
        {
            this.pSprite_TallyMeter.Draw();
            this.pSprite_CreditsFont.Draw();
        }
        /// <summary>
        /// Advances the two dummy timers first, so the completion checks below see this frame's
        /// state. State 2 means the super tier is queued; once its dummy time passes, the tally
        /// meter speeds to 5 and the white borders pulse every 500 ms, and the state moves to 4.
        /// State 4 waits for the mega dummy, then state 3 on the next frame raises the tally speed
        /// to 10 with a 200 ms pulse and returns to 0. After a big-tier-only win, state 1 is left
        /// untouched here.
        /// </summary>
        public virtual void UpdateFlashingAssets()
        {
            float time = PhantomUtil.PhantomGetTimeMS();
            this.pSprite_SBW_Dummy.Update();
            this.pSprite_MBW_Dummy.Update();
            if (this.eSubGameState == 2 && this.pSprite_SBW_Dummy.ActionsComplete())
            {
                this.pAnimTilemap_TallyMeterFont.SetPlaybackInfo(0, 2, 5f, true, 0f, 0, 0);
                this.pSprite_TallyMeter.ClearActionsQueue();
                this.pSprite_TallyMeter.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
                this.pSprite_WhiteBorderLeft.SetPulseFade(time, 0f, 1f, 500f, 0f);
                this.pSprite_WhiteBorderRight.SetPulseFade(time, 0f, 1f, 500f, 0f);
                this.eSubGameState = 4;
                return;
            }
            if (this.eSubGameState == 4)
            {
                if (this.pSprite_MBW_Dummy.ActionsComplete())
                {
                    this.eSubGameState = 3;
                    return;
                }
            }
            else if (this.eSubGameState == 3)
            {
                this.pAnimTilemap_TallyMeterFont.SetPlaybackInfo(0, 2, 10f, true, 0f, 0, 0);
                this.pSprite_TallyMeter.ClearActionsQueue();
                this.pSprite_TallyMeter.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
                this.pSprite_WhiteBorderLeft.SetPulseFade(time, 0f, 1f, 200f, 0f);
                this.pSprite_WhiteBorderRight.SetPulseFade(time, 0f, 1f, 200f, 0f);
                this.eSubGameState = 0;
            }
        }
        /// <summary>
        /// Sprites are advanced before doFadeUpdate runs, so a bangup fade reads the fader level
        /// already updated for this frame. The white box and control-related sprites must have been
        /// supplied by their setters before the first call.
        /// </summary>
        public override void Update()
        {
            base.Update();
            this.UpdateFlashingAssets();
            this.pSprite_RB_Timer.Update();
            this.pSprite_DummyFader.Update();
            this.pSprite_WhiteBorderLeft.Update();
            this.pSprite_WhiteBorderRight.Update();
            this.pSprite_BorderLeft.Update();
            this.pSprite_BorderColorLeft.Update();
            this.pSprite_BorderRight.Update();
            this.pSprite_BorderColorRight.Update();
            this.pSprite_TallyMeter.Update();
            this.pSprite_CreditsFont.Update();
            this.pSprite_BigWinBackground.Update();
            this.pSprite_WhiteBox.Update();
            this.doFadeUpdate();
        }
        /// <summary>
        /// fPreviousSoundLength is the absolute time the previous sound ends. The fader starts at 0
        /// and rises to 1 over three times the fade duration, beginning one fade duration before
        /// that end. Example: an end time of 50000 with a fade of 250 starts the rise at 49750 and
        /// reaches full at 50500. Until the rise begins, the bangup volume is held at 0.
        /// </summary>
        protected virtual void StartBangupFade(float fPreviousSoundLength, float fPreviousSoundFadeDuration, PhantomSample sampleToFadeIn)
        {
            this.pSprite_DummyFader.SetFadeLevel(0f);
            this.pSprite_DummyFader.QueueFade(fPreviousSoundLength - fPreviousSoundFadeDuration, 0f, 1f, fPreviousSoundFadeDuration * 3f);
            this.pSample_BangupToFade = sampleToFadeIn;
            this.doFadeUpdate = new HydraReelBoostSlotCelebrations.FadeUpdateFunc(this.UpdateFadingBangup);
        }
        /// <summary>
        /// Maps fader level to volume in percent, for example 0.4 to 40, and switches back to the
        /// idle hook once the fader's queue has finished.
        /// </summary>
        protected virtual void UpdateFadingBangup()
        {
            float fadeLevel = this.pSprite_DummyFader.GetFadeLevel();
            float pct = fadeLevel * 100f;
            this.pSample_BangupToFade.SetVolume(pct);
            if (this.IsBangupFadeComplete())
            {
                this.StopBangupFade();
            }
        }
        protected virtual void UpdateNothing()
        {
        }
        protected virtual bool IsBangupFadeComplete()
        {
            return this.pSprite_DummyFader.ActionsComplete();
        }
        /// <summary>
        /// Cancels any pending rise and leaves the fader at 0, then returns doFadeUpdate to the
        /// idle hook. Volume is no longer updated afterwards, so the sample keeps whatever volume
        /// it last had.
        /// </summary>
        protected virtual void StopBangupFade()
        {
            this.pSprite_DummyFader.ClearActionsQueue();
            this.pSprite_DummyFader.SetFadeLevel(0f);
            this.doFadeUpdate = new HydraReelBoostSlotCelebrations.FadeUpdateFunc(this.UpdateNothing);
        }
        /// <summary>
        /// Refreshes the on-screen win text from the accumulator's current, possibly still
        /// counting, value. Cash or credits is chosen by m_bShowWinAsCash, with bet per line passed
        /// through.
        /// </summary>
        protected override void UpdateWinAmount()
        {
            base.UpdateWinAmount();
            string creditsString = PhantomSlotUtil.GetCreditsString(this.m_Accumulator_winAmount.GetCurrentValue(), SlotMachineDenominations.PENNY, this.m_bShowWinAsCash, false, !this.m_bShowWinAsCash, this.m_iBetPerLine);
            if (this.pSprite_CreditsFont != null)
            {
                this.pSprite_CreditsFont.SetText(creditsString);
            }
        }
        /// <summary>
        /// Only acts when a big win is in progress, then tears down every part DoBigWinCelebration
        /// and its tiers started. The three tier sounds fade out over 150 ms, the award animations
        /// stop, and the control sprite scales back to 1 over 750 ms from its current scale. The
        /// white borders stop pulsing, and every overlay fades from its current level to 0 over 250
        /// ms. Each queue is cleared before new actions are added, so no earlier delayed fade can
        /// bring a sprite back in.
        /// </summary>
        protected override void StopMainAreaCelebrations()
        {
            base.StopMainAreaCelebrations();
            if (this.bDoingBigWin)
            {
                this.StopCreditCounterLoop();
                this.bDoingBigWin = false;
                float time = PhantomUtil.PhantomGetTimeMS();
                // Resetting the state machine here stops UpdateFlashingAssets from re-starting the
                // pulses after the teardown.
                this.eSubGameState = 0;
                this.pSprite_RB_Timer.ClearActionsQueue();
                this.pSprite_WhiteBox.ClearActionsQueue();
                this.pSprite_WhiteBox.SetFadeLevel(0f);
                this.pSprite_RB_Timer.QueueFadeOutSound(time, 150f, this.pSample_RevisedBigWin, false);
                this.pSprite_RB_Timer.QueueFadeOutSound(time, 150f, this.pSample_RevisedSuperWin, false);
                this.pSprite_RB_Timer.QueueFadeOutSound(time, 150f, this.pSample_RevisedMegaWin, false);
                this.pMainAreaAward_Sprite[1].ClearActionsQueue();
                this.pMainAreaAward_Sprite[2].ClearActionsQueue();
                this.pMainAreaAward_Sprite[3].ClearActionsQueue();
                this.pMainAreaAward_Sprite[1].QueueStopAnimation(time);
                this.pMainAreaAward_Sprite[2].QueueStopAnimation(time);
                this.pMainAreaAward_Sprite[3].QueueStopAnimation(time);
                this.pControlSprite.ClearActionsQueue();
                this.pControlSprite.QueueScale(time, this.pControlSprite.GetScale(), 1f, 750f);
                this.pSprite_WhiteBorderLeft.EndPulseFade(0f);
                this.pSprite_WhiteBorderRight.EndPulseFade(0f);
                this.pSprite_WhiteBorderLeft.SetFadeLevel(0f);
                this.pSprite_WhiteBorderRight.SetFadeLevel(0f);
                this.pAnimTilemap_TallyMeterFont.SetPlaybackInfo(0, 2, 2f, true, 0f, 0, 0);
                this.pSprite_TallyMeter.ClearActionsQueue();
                this.pSprite_TallyMeter.QueueStopAnimation(time);
                this.pSprite_TallyMeter.QueueFade(time, this.pSprite_TallyMeter.GetFadeLevel(), 0f, 250f);
                this.pSprite_CreditsFont.ClearActionsQueue();
                this.pSprite_CreditsFont.QueueFade(time, this.pSprite_CreditsFont.GetFadeLevel(), 0f, 250f);
                this.pSprite_BorderLeft.ClearActionsQueue();
                this.pSprite_BorderLeft.QueueFade(time, this.pSprite_BorderLeft.GetFadeLevel(), 0f, 250f);
                this.pSprite_BorderColorLeft.ClearActionsQueue();
                this.pSprite_BorderColorLeft.QueueFade(time, this.pSprite_BorderColorLeft.GetFadeLevel(), 0f, 250f);
                this.pSprite_BorderRight.ClearActionsQueue();
                this.pSprite_BorderRight.QueueFade(time, this.pSprite_BorderRight.GetFadeLevel(), 0f, 250f);
                this.pSprite_BorderColorRight.ClearActionsQueue();
                this.pSprite_BorderColorRight.QueueFade(time, this.pSprite_BorderColorRight.GetFadeLevel(), 0f, 250f);
                this.pSprite_BigWinBackground.ClearActionsQueue();
                this.pSprite_BigWinBackground.QueueFade(time, this.pSprite_BigWinBackground.GetFadeLevel(), 0f, 250f);
                this.pSprite_MainAreaTexture[1].ClearActionsQueue();
                this.pSprite_MainAreaTexture[2].ClearActionsQueue();
                this.pSprite_MainAreaTexture[3].ClearActionsQueue();
                this.pSprite_MainAreaTexture[1].QueueFade(time, this.pSprite_MainAreaTexture[1].GetFadeLevel(), 0f, 250f);
                this.pSprite_MainAreaTexture[2].QueueFade(time, this.pSprite_MainAreaTexture[2].GetFadeLevel(), 0f, 250f);
                this.pSprite_MainAreaTexture[3].QueueFade(time, this.pSprite_MainAreaTexture[3].GetFadeLevel(), 0f, 250f);
            }
        }
        /// <summary>
        /// fDelayTime is an absolute start time. The control sprite shrinks from 1 to 0.8 over 1500
        /// ms while the borders and background fade in over 250 ms, and the big-tier texture is
        /// recentred in its rect and faded in. Setting state 1 and bDoingBigWin marks a celebration
        /// that StopMainAreaCelebrations must undo.
        /// </summary>
        protected virtual void DoBigWinCelebration(float fDelayTime)
        {
            this.bDoingBigWin = true;
            this.eSubGameState = 1;
            float time = fDelayTime;
            this.pControlSprite.QueueScale(time, 1f, 0.8f, 1500f);
            this.pSprite_BorderLeft.QueueFade(time, 0f, 1f, 250f);
            this.pSprite_BorderColorLeft.QueueFade(time, 0f, 1f, 250f);
            this.pSprite_BorderRight.QueueFade(time, 0f, 1f, 250f);
            this.pSprite_BorderColorRight.QueueFade(time, 0f, 1f, 250f);
            this.pSprite_BigWinBackground.QueueFade(time, this.pSprite_BigWinBackground.GetFadeLevel(), 1f, 250f);
            this.pSprite_MainAreaTexture[1].ClearActionsQueue();
            this.pSprite_MainAreaTexture[1].SetMidPosition(this.pRect_MainAreaTexture[1].Center());
            this.pSprite_MainAreaTexture[1].QueueFade(time, 0f, 1f, 250f);
        }
        /// <summary>
        /// Continues the shrink from 0.8 to 0.7, crossfades the big-tier texture out and the
        /// super-tier texture in at the given time, and sets state 2 immediately so
        /// UpdateFlashingAssets starts watching the super dummy.
        /// </summary>
        protected virtual void DoSuperWinCelebration(float fDelayTime)
        {
            this.eSubGameState = 2;
            float time = fDelayTime;
            this.pControlSprite.QueueScale(time, 0.8f, 0.7f, 1500f);
            this.pSprite_MainAreaTexture[1].QueueFade(time, 1f, 0f, 250f);
            this.pSprite_MainAreaTexture[2].ClearActionsQueue();
            this.pSprite_MainAreaTexture[2].SetMidPosition(this.pRect_MainAreaTexture[2].Center());
            this.pSprite_MainAreaTexture[2].QueueFade(time, 0f, 1f, 250f);
        }
        /// <summary>
        /// Continues the shrink from 0.7 to 0.6 and crossfades the super-tier texture into the
        /// mega-tier one; it does not change eSubGameState, since that path already runs off the
        /// mega dummy.
        /// </summary>
        protected virtual void DoMegaWinCelebration(float fDelayTime)
        {
            float time = fDelayTime;
            this.pControlSprite.QueueScale(time, 0.7f, 0.6f, 1500f);
            this.pSprite_MainAreaTexture[2].QueueFade(time, 1f, 0f, 250f);
            this.pSprite_MainAreaTexture[3].ClearActionsQueue();
            this.pSprite_MainAreaTexture[3].SetMidPosition(this.pRect_MainAreaTexture[3].Center());
            this.pSprite_MainAreaTexture[3].QueueFade(time, 0f, 1f, 250f);
        }
        /// <summary>
        /// Builds the whole tier timeline up front from one start time t, and only outside free
        /// spins. At level 3 the big tier starts at t, the super tier at t + 12190 and the mega
        /// tier at t + 21660, each dummy timer marking the same moments. The tally meter and win
        /// text fade in once, for any level of 1 or more.
        /// </summary>
        protected override void HandleMainAreaTextures()
        {
            float time = PhantomUtil.PhantomGetTimeMS();
            bool bShowTally = false;
            if (!this.m_bDoingFreeSpins)
            {
                if (1 <= this.iCurrentCelebrationLevel)
                {
                    bShowTally = true;
                    // Two queued fades make a 400 ms white flash: 200 ms up to full, then 200 ms
                    // back down.
                    this.pSprite_WhiteBox.QueueFade(time, 0f, 1f, 200f);
                    this.pSprite_WhiteBox.QueueFade(time + 200f, 1f, 0f, 200f);
                    this.pSprite_WhiteBorderLeft.SetPulseFade(time, 0f, 1f, 850f, 0f);
                    this.pSprite_WhiteBorderRight.SetPulseFade(time, 0f, 1f, 850f, 0f);
                    this.DoBigWinCelebration(time);
                    time += 12190f;
                    this.pSprite_SBW_Dummy.QueueDummyAction(time, 1f);
                }
                if (2 <= this.iCurrentCelebrationLevel)
                {
                    this.DoSuperWinCelebration(time);
                    time += 9470f;
                    this.pSprite_MBW_Dummy.QueueDummyAction(time, 1f);
                }
                if (3 <= this.iCurrentCelebrationLevel)
                {
                    this.DoMegaWinCelebration(time);
                }
            }
            if (bShowTally)
            {
                this.pSprite_TallyMeter.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0f, 1f, 250f);
                this.pSprite_TallyMeter.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
                this.pSprite_CreditsFont.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0f, 1f, 250f);
                this.pSprite_CreditsFont.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
            }
        }
        /// <summary>
        /// Queues the award animations on the same offsets as HandleMainAreaTextures, 12190 ms then
        /// a further 9470 ms, stopping each tier's animation as the next starts.
        /// </summary>
        protected override void HandleMainAreaParticles()
        {
            float time = PhantomUtil.PhantomGetTimeMS();
            if (this.pWinTypeExclamation_Sprite[this.iCurrentCelebrationLevel] != null)
            {
                this.pWinTypeExclamation_Sprite[this.iCurrentCelebrationLevel].QueueStartAnimation(time);
            }
            if (1 <= this.iCurrentCelebrationLevel)
            {
                this.pMainAreaAward_Sprite[1].QueueStartAnimation(time);
                time += 12190f;
            }
            if (2 <= this.iCurrentCelebrationLevel)
            {
                this.pMainAreaAward_Sprite[1].QueueStopAnimation(time);
                this.pMainAreaAward_Sprite[2].QueueStartAnimation(time);
                time += 9470f;
            }
            if (3 <= this.iCurrentCelebrationLevel)
            {
                this.pMainAreaAward_Sprite[2].QueueStopAnimation(time);
                this.pMainAreaAward_Sprite[3].QueueStartAnimation(time);
            }
        }
        /// <summary>
        /// Every level is reported as not looping.
        /// </summary>
        protected override bool IsCounterLoop(int celebrationLevel)
        {
            return false;
        }
        /// <summary>
        /// Win-to-bet ratios at which levels 1, 2 and 3 begin; GetPayoutThreshold compares against
        /// these.
        /// </summary>
        protected override void InitThresholdLevels()
        {
            this.fThresholds[1] = 10f;
            this.fThresholds[2] = 20f;
            this.fThresholds[3] = 30f;
        }
        public virtual int GetPayoutLevel(long betAmount, long winAmount)
        {
            return this.GetPayoutThreshold(betAmount, winAmount);
        }
        /// <summary>
        /// The level argument is not used; the sample comes from the band last chosen by
        /// GetCountupDuration, so that method must have run for the current win first.
        /// </summary>
        protected override PhantomSample GetCelebrationSample(int iCelebrationLevel)
        {
            if (this.pSample_Bangups[this.iBangupIndex - 1] != null)
            {
                return this.pSample_Bangups[this.iBangupIndex - 1];
            }
            return null;
        }
        public void SetBangups(PhantomSample[] pBangUps)
        {
            this.pSample_Bangups = pBangUps;
        }
        public void SetStingers(PhantomSample[] pStingers)
        {
            this.pSample_Stingers = pStingers;
        }
        public virtual void SetBigWinSounds(PhantomSample pSample_BW, PhantomSample pSample_SW, PhantomSample pSample_MW)
        {
            this.pSample_RevisedBigWin = pSample_BW;
            this.pSample_RevisedSuperWin = pSample_SW;
            this.pSample_RevisedMegaWin = pSample_MW;
        }
        /// <summary>
        /// Sorts the win-to-bet ratio into eight bands with strict greater-than tests, then maps
        /// each band to a countup length in milliseconds. For example, a bet of 100 and a win of
        /// 1200 give a ratio of 12, band 7 and 32481 ms. A ratio of exactly 20 stays in band 7, and
        /// a ratio of 0.2 or less gets band 1 with no countup. The band is kept in iBangupIndex for
        /// the bangup and stinger lookups.
        /// </summary>
        protected override float GetCountupDuration(long betAmount, long totalWinAmount)
        {
            float result = 0f;
            float winRatio = (float)totalWinAmount / (float)betAmount;
            this.iBangupIndex = 0;
            if (winRatio > 20f)
            {
                this.iBangupIndex = 8;
            }
            else if (winRatio > 10f)
            {
                this.iBangupIndex = 7;
            }
            else if (winRatio > 6f)
            {
                this.iBangupIndex = 6;
            }
            else if (winRatio > 3f)
            {
                this.iBangupIndex = 5;
            }
            else if (winRatio > 1.5f)
            {
                this.iBangupIndex = 4;
            }
            else if (winRatio > 1f)
            {
                this.iBangupIndex = 3;
            }
            else if (winRatio > 0.2f)
            {
                this.iBangupIndex = 2;
            }
            else
            {
                this.iBangupIndex = 1;
            }
            // Keeps the band within 1..8, matching the eight-slot sample arrays.
            if (this.iBangupIndex <= 0)
            {
                this.iBangupIndex = 1;
            }
            else if (this.iBangupIndex > 8)
            {
                this.iBangupIndex = 8;
            }
            switch (this.iBangupIndex)
            {
                case 1:
                    result = 0f;
                    break;
                case 2:
                    result = 400f;
                    break;
                case 3:
                    result = 1400f;
                    break;
                case 4:
                    result = 2400f;
                    break;
                case 5:
                    result = 4200f;
                    break;
                case 6:
                    result = 18045f;
                    break;
                case 7:
                    result = 32481f;
                    break;
                case 8:
                    result = 46917f;
                    break;
            }
            this.iBigWinDuration = result;
            return result;
        }
        /// <summary>
        /// After the base stop, a bangup still playing while the accumulator is still counting is
        /// cut off, its fade is cancelled and the stinger for the same band plays instead.
        /// Free-spin music is then faded back in over 500 ms. If free spins have just ended, the
        /// timer sprite's pending sound actions are dropped.
        /// </summary>
        public override void StopCreditCounterLoop()
        {
            base.StopCreditCounterLoop();
            if (this.iBangupIndex > 0 && this.pSample_Bangups[this.iBangupIndex - 1] != null && this.pSample_Bangups[this.iBangupIndex - 1].IsPlaying() && this.m_Accumulator_winAmount.IsAdjusting())
            {
                this.pSample_Bangups[this.iBangupIndex - 1].Stop();
                this.StopBangupFade();
                if (this.pSample_Stingers[this.iBangupIndex - 1] != null)
                {
                    this.pSample_Stingers[this.iBangupIndex - 1].Play();
                }
            }
            if (this.m_bDoingFreeSpins)
            {
                this.FadeInFreeSpinMusic(500f);
            }
            if (this.bHasFreeSpinsJustEnded)
            {
                this.pSprite_RB_Timer.ClearActionsQueue();
            }
        }
        /// <summary>
        /// Zero volume silences the free-spin music for the whole countup; StopCreditCounterLoop
        /// fades it back in.
        /// </summary>
        public override float GetFreeSpinMusicVolumeDuringCountup()
        {
            return 0f;
        }
        public virtual void SetFreeSpinMusicVolume(float volumeLevel)
        {
            if (this.pSample_FreeSpinsMusic != null)
            {
                this.pSample_FreeSpinsMusic.SetVolume(volumeLevel);
            }
        }
        /// <summary>
        /// A big win needs the celebrations to be shown, a level above 0, and no free spins running
        /// or just ended.
        /// </summary>
        protected virtual bool ShouldDoBigWin()
        {
            return !this.bHasFreeSpinsJustEnded && !this.m_bDoingFreeSpins && this.GetShowCelebrations() && this.iCurrentCelebrationLevel > 0;
        }
        /// <summary>
        /// Silences free-spin music, then takes one of three paths. On a big win the bangup starts
        /// at once and the tier's sound is queued on the timer sprite, with its fade-out 15700,
        /// 25000 or 34500 ms later. The bangup's volume is then raised from 0 only as that sound
        /// begins to fade. Right after free spins, with a bonus-end sample set, the bangup rises as
        /// the bonus-end sample finishes; otherwise the base sound plays.
        /// </summary>
        protected override void PlayPayingOutSound(bool m_bDoingFreeSpins)
        {
            float fSoundFadeDuration = 250f;
            float fPreviousSoundFadeDuration = 350f;
            float fTime = PhantomUtil.PhantomGetTimeMS();
            PhantomSample celebrationSample = this.GetCelebrationSample(this.iCurrentCelebrationLevel);
            if (this.pSample_FreeSpinsMusic != null)
            {
                this.pSample_FreeSpinsMusic.SetVolume(this.GetFreeSpinMusicVolumeDuringCountup());
            }
            // Puts a one-unit dummy action on the timer sprite at the end of the countup window
            // from GetCountupDuration.
            this.pSprite_RB_Timer.QueueDummyAction(fTime + this.iBigWinDuration, 1f);
            if (this.ShouldDoBigWin())
            {
                if (celebrationSample != null)
                {
                    celebrationSample.Play(0);
                }
                if (this.iCurrentCelebrationLevel == 1)
                {
                    if (this.pSample_RevisedBigWin != null)
                    {
                        this.pSprite_RB_Timer.QueuePlaySound(fTime, this.pSample_RevisedBigWin, false);
                        fTime += 15700f;
                        this.pSprite_RB_Timer.QueueFadeOutSound(fTime, fSoundFadeDuration, this.pSample_RevisedBigWin, false);
                    }
                }
                else if (this.iCurrentCelebrationLevel == 2)
                {
                    if (this.pSample_RevisedSuperWin != null)
                    {
                        this.pSprite_RB_Timer.QueuePlaySound(fTime, this.pSample_RevisedSuperWin, false);
                        fTime += 25000f;
                        this.pSprite_RB_Timer.QueueFadeOutSound(fTime, fSoundFadeDuration, this.pSample_RevisedSuperWin, false);
                    }
                }
                else if (this.iCurrentCelebrationLevel == 3 && this.pSample_RevisedMegaWin != null)
                {
                    this.pSprite_RB_Timer.QueuePlaySound(fTime, this.pSample_RevisedMegaWin, false);
                    fTime += 34500f;
                    this.pSprite_RB_Timer.QueueFadeOutSound(fTime, fSoundFadeDuration, this.pSample_RevisedMegaWin, false);
                }
                // If the tier sound was missing, fTime is still the current time, so the bangup
                // starts rising almost immediately.
                if (celebrationSample != null)
                {
                    this.StartBangupFade(fTime, fSoundFadeDuration, celebrationSample);
                    return;
                }
            }
            else if (this.bHasFreeSpinsJustEnded && this.pSample_BonusEnd != null)
            {
                if (celebrationSample != null)
                {
                    celebrationSample.Play(0);
                    // With a 350 ms lead the rise starts 350 ms before the bonus-end sample ends
                    // and lasts 1050 ms. If the wait time is 0, the rise begins at once.
                    this.StartBangupFade(this.fTimeToWaitForBangupToFadeInForBonusEnd, fPreviousSoundFadeDuration, celebrationSample);
                    return;
                }
            }
            else
            {
                base.PlayPayingOutSound(false);
            }
        }
        /// <summary>
        /// With thresholds 10, 20 and 30, ratios below 10 give 0, ratios from 10 up to below 20
        /// give 1, from 20 up to below 30 give 2, and 30 or more give 3. For example, a win of 2500
        /// on a bet of 100 is ratio 25 and level 2.
        /// </summary>
        protected override int GetPayoutThreshold(long betAmount, long winAmount)
        {
            int result = 0;
            float winRatio = (float)winAmount / (float)betAmount;
            if (winRatio < this.fThresholds[0])
            {
                result = 0;
            }
            else if (winRatio < this.fThresholds[1])
            {
                result = 0;
            }
            else if (winRatio < this.fThresholds[2])
            {
                result = 1;
            }
            else
            {
                if (winRatio < this.fThresholds[3])
                {
                    return 2;
                }
                result = 3;
            }
            return result;
        }
        public virtual bool IsDoingBigWin()
        {
            return this.bDoingBigWin;
        }
        /// <summary>
        /// Main-area celebrations are skipped during free spins and until the next spin after they
        /// end.
        /// </summary>
        protected override void HandleMainAreaCelebrations()
        {
            if (!this.bHasFreeSpinsJustEnded && !this.m_bDoingFreeSpins)
            {
                base.HandleMainAreaCelebrations();
            }
        }
        protected override void HandleFreeSpinsEnded(SlotEvent e)
        {
            // Set before the base call so that any override in this class reached during that call
            // already sees free spins as ended.
            this.bHasFreeSpinsJustEnded = true;
            base.HandleFreeSpinsEnded(e);
        }
        /// <summary>
        /// On the first spin after free spins, clears the just-ended flag, forgets the bonus-end
        /// timing and fades the bonus-end sample out over 150 ms.
        /// </summary>
        protected override void HandleSlotEvent(SlotEvent e)
        {
            base.HandleSlotEvent(e);
            SlotEventTypes eventType = e.eventType;
            if (eventType == SlotEventTypes.SPIN_STARTED)
            {
                if (this.bHasFreeSpinsJustEnded)
                {
                    this.bHasFreeSpinsJustEnded = false;
                    this.fTimeToWaitForBangupToFadeInForBonusEnd = 0f;
                    if (this.pSample_BonusEnd != null)
                    {
                        this.pSample_BonusEnd.SetFadeOut(150f);
                    }
                    return;
                }
            }
        }
        public virtual void SetBonusEndSample(PhantomSample pSample, float fLengthOfSample)
        {
            this.pSample_BonusEnd = pSample;
            this.fBonusEndSampleLength = fLengthOfSample;
        }
        /// <summary>
        /// Reacts only to a bonus start whose id is 96. It queues the bonus-end sample on the timer
        /// sprite at once and records when that sample will finish, which later times the bangup
        /// rise.
        /// </summary>
        protected virtual void HandleBonusStarted(SlotEvent e)
        {
            SlotEventBonusStarted bonusEvent = e as SlotEventBonusStarted;
            if (bonusEvent != null)
            {
                if (bonusEvent.bonusID == 96)
                {
                    float time = PhantomUtil.PhantomGetTimeMS();
                    if (this.pSample_BonusEnd != null)
                    {
                        this.pSprite_RB_Timer.QueuePlaySound(time, this.pSample_BonusEnd);
                        this.fTimeToWaitForBangupToFadeInForBonusEnd = time + this.fBonusEndSampleLength;
                    }
                }
            }
        }
        /// <summary>
        /// The bonus-start handler is only active between these add and remove calls.
        /// </summary>
        public override void AddSlotEventListeners()
        {
            base.AddSlotEventListeners();
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.BONUS_STARTED, new SlotEventDispatcher.EventHandler(this.HandleBonusStarted));
        }
        public override void RemoveSlotEventListeners()
        {
            base.RemoveSlotEventListeners();
            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.BONUS_STARTED, new SlotEventDispatcher.EventHandler(this.HandleBonusStarted));
        }
    }
}
