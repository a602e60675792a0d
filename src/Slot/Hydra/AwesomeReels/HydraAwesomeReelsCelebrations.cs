/*
 * Adds two main-area win celebrations to HydraSlotCelebrations: a "winning" sequence for
 * celebration level 1 and a "big win" sequence for level 2. It also adds its own count-up timing
 * and counter-loop shutdown. The Initialize methods build sprites from loaded compositions and
 * particle systems and store the given samples. HandleMainAreaParticles queues fades and
 * animations on a millisecond timeline, and StopCelebrations clears those queues and hides the
 * sprites. Update and DrawMainAreaCelebrations run all six sprites every frame after the base
 * class, and SetImmediatePayout suppresses both sequences.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.AwesomeReels
{
    public class HydraAwesomeReelsCelebrations : HydraSlotCelebrations
    {
        /// <summary>
        /// When true, neither HandleMainAreaParticles nor StopCelebrations touches these sprites or
        /// samples; set only through SetImmediatePayout.
        /// </summary>
        protected bool bImmediatePayout;

        /// <summary>
        /// Sprites and samples start as fresh objects, so the unconditional Update, Draw, Play and
        /// Stop calls never meet a null field even if an Initialize method got null inputs or was
        /// never called.
        /// </summary>
        protected PhantomSprite pSprite_BigWin = new PhantomSprite();
        protected PhantomSprite pSprite_BigWinCoinSpray = new PhantomSprite();
        protected PhantomSprite pSprite_BigWinSparkle = new PhantomSprite();
        protected PhantomSprite pSprite_Winning = new PhantomSprite();
        protected PhantomSprite pSprite_WinningExit = new PhantomSprite();
        protected PhantomSprite pSprite_WinningCoinSpray = new PhantomSprite();

        protected PhantomSample pSample_BigWinVoice = new PhantomSample();
        protected PhantomSample pSample_WinningVoice = new PhantomSample();
        protected PhantomSample pSample_BigWinIntro = new PhantomSample();

        public HydraAwesomeReelsCelebrations(bool showingCash)
            : base(showingCash)
        { }

        public void InitializeBigWinCelebration(NewPhantomParticleSystem pPart_BigWin,
            NewPhantomParticleSystem pPart_BigWinCoinSpray, PhantomSample pSample_BigWinIntroInput, PhantomSample pSample_BigWin)
        {
            // Each input is optional: a null argument leaves the matching sprite or sample at its
            // default.
            if (pPart_BigWin != null)
            {
                pSprite_BigWin.CreateFromParticleSystem(pPart_BigWin);
                pSprite_BigWin.SetFadeLevel(0.0f);
                pSprite_BigWin.SetMidPosition(0.5f, 0.5f);
            }

            if (pPart_BigWinCoinSpray != null)
            {
                pSprite_BigWinCoinSpray.CreateFromParticleSystem(pPart_BigWinCoinSpray);
                pSprite_BigWinCoinSpray.SetFadeLevel(0.0f);
                pSprite_BigWinCoinSpray.SetMidPosition(0.5f, 0.5f);
            }

            if (pSample_BigWin != null)
            {
                pSample_BigWinVoice = pSample_BigWin;
            }

            if (pSample_BigWinIntroInput != null)
            {
                pSample_BigWinIntro = pSample_BigWinIntroInput;
            }
        }

        public void InitializeWinningCelebration(AnimatingAEComposition pAEComp_Winning, AnimatingAEComposition pAEComp_WinningExit,
            NewPhantomParticleSystem pPart_WinningCoinSpray, NewPhantomParticleSystem pPart_BigWinSparkles, PhantomSample pSample_Winning)
        {
            // The sparkle sprite is built first because the winning composition below puts it into
            // its layer 8; unlike the others its fade level is not set to zero here.
            if (pPart_BigWinSparkles != null)
            {
                pSprite_BigWinSparkle.CreateFromParticleSystem(pPart_BigWinSparkles);
                pSprite_BigWinSparkle.SetMidPosition(0.5f, 0.5f);
            }

            if (pAEComp_Winning != null)
            {
                pSprite_Winning.CreateFromAnimatingTileMap(pAEComp_Winning);
                pSprite_Winning.SetFadeLevel(0.0f);
                pSprite_Winning.SetMidPosition(0.5f, 0.5f);
                (pSprite_Winning.GetAnimatingTileMap() as AnimatingAEComposition).ReplaceLayerWithPhantomSprite(8, pSprite_BigWinSparkle, false);
            }

            if (pAEComp_WinningExit != null)
            {
                pSprite_WinningExit.CreateFromAnimatingTileMap(pAEComp_WinningExit);
                pSprite_WinningExit.SetFadeLevel(0.0f);
                pSprite_WinningExit.SetMidPosition(0.5f, 0.5f);
            }

            if (pPart_WinningCoinSpray != null)
            {
                pSprite_WinningCoinSpray.CreateFromParticleSystem(pPart_WinningCoinSpray);
                pSprite_WinningCoinSpray.SetFadeLevel(0.0f);
                pSprite_WinningCoinSpray.SetMidPosition(0.5f, 0.5f);
            }

            if (pSample_Winning != null)
            {
                pSample_WinningVoice = pSample_Winning;
            }
        }

        /// <summary>
        /// Runs every frame whether or not a celebration is active, so queued fades and animations
        /// advance on time.
        /// </summary>
        public override void Update()
        {
            base.Update();

            pSprite_Winning.Update();
            pSprite_WinningExit.Update();
            pSprite_WinningCoinSpray.Update();
            pSprite_BigWin.Update();
            pSprite_BigWinCoinSpray.Update();
            pSprite_BigWinSparkle.Update();
        }

        public override void DrawMainAreaCelebrations()
        {
            base.DrawMainAreaCelebrations();

            // Draw order sets layering: the big-win sprites are drawn after the winning ones.
            pSprite_Winning.Draw();
            pSprite_WinningExit.Draw();
            pSprite_WinningCoinSpray.Draw();
            pSprite_BigWinSparkle.Draw();
            pSprite_BigWin.Draw();
            pSprite_BigWinCoinSpray.Draw();
        }

        protected override void HandleMainAreaParticles()
        {
            // Time is read once so every action queued below is measured from the same timestamp.
            float currentTime = PhantomUtil.PhantomGetTimeMS();

            base.HandleMainAreaParticles();

            // Level 1 plays the intro and winning voice, then fades in the winning sprite and coin
            // spray and starts them together with the sparkle.
            if (iCurrentCelebrationLevel == 1 && !bImmediatePayout)
            {
                pSample_BigWinIntro.Play();
                pSample_WinningVoice.Play();

                pSprite_Winning.QueueFade(currentTime, 0.0f, 1.0f, 1.0f);
                pSprite_WinningCoinSpray.QueueFade(currentTime, 0.0f, 1.0f, 1.0f);
                pSprite_BigWinSparkle.QueueStartAnimation(currentTime);

                pSprite_Winning.QueueStartAnimation(currentTime);
                pSprite_WinningCoinSpray.QueueStartAnimation(currentTime);

                // The exit phase is scheduled 3000 ms later: at t+3000 the winning animation stops
                // and fades out while the exit animation starts and fades in; the coin spray and
                // sparkle keep running.
                currentTime += 3000f;

                pSprite_Winning.QueueStopAnimation(currentTime);
                pSprite_Winning.QueueFade(currentTime, 1.0f, 0.0f, 1.0f);

                pSprite_WinningExit.QueueStartAnimation(currentTime);
                pSprite_WinningExit.QueueFade(currentTime, 0.0f, 1.0f, 1.0f);
            }
            else if (iCurrentCelebrationLevel == 2 && !bImmediatePayout)
            {
                // Level 2 fades in both big-win particle sprites with no timed exit; they stay up
                // until StopCelebrations.
                pSample_BigWinIntro.Play();
                pSample_BigWinVoice.Play();

                pSprite_BigWin.QueueFade(currentTime, 0.0f, 1.0f, 1.0f);
                pSprite_BigWinCoinSpray.QueueFade(currentTime, 0.0f, 1.0f, 1.0f);
                pSprite_BigWin.QueueStartAnimation(currentTime);
                pSprite_BigWinCoinSpray.QueueStartAnimation(currentTime);
            }
        }

        public override void StopCelebrations()
        {
            base.StopCelebrations();

            float currentTime = PhantomUtil.PhantomGetTimeMS();

            // Clearing the queues first drops any pending t+3000 exit steps, so they cannot bring
            // the exit sprite back after the stop.
            if (iCurrentCelebrationLevel == 1 && !bImmediatePayout)
            {
                pSample_BigWinIntro.Stop();

                pSprite_Winning.ClearActionsQueue();
                pSprite_WinningExit.ClearActionsQueue();
                pSprite_WinningCoinSpray.ClearActionsQueue();
                pSprite_BigWinSparkle.ClearActionsQueue();

                pSprite_Winning.SetFadeLevel(0.0f);
                pSprite_WinningExit.SetFadeLevel(0.0f);
                pSprite_WinningCoinSpray.SetFadeLevel(0.0f);
                pSprite_Winning.QueueStopAnimation(currentTime);
                pSprite_WinningExit.QueueStopAnimation(currentTime);
                pSprite_WinningCoinSpray.QueueStopAnimation(currentTime);
                pSprite_BigWinSparkle.QueueStopAnimation(currentTime);
            }
            else if (iCurrentCelebrationLevel == 2 && !bImmediatePayout)
            {
                pSample_BigWinIntro.Stop();

                pSprite_BigWin.ClearActionsQueue();
                pSprite_BigWinCoinSpray.ClearActionsQueue();

                pSprite_BigWin.SetFadeLevel(0.0f);
                pSprite_BigWinCoinSpray.SetFadeLevel(0.0f);

                pSprite_BigWin.QueueStopAnimation(currentTime);
                pSprite_BigWinCoinSpray.QueueStopAnimation(currentTime);
            }
        }

        public void SetImmediatePayout(bool bInput)
        {
            bImmediatePayout = bInput;
        }

        /// <summary>
        /// During free spins, fades free-spin music toward GetFreeSpinMusicVolumeDuringCountup (0
        /// here) over 500, then calls the base with false so it takes its non-free-spin path;
        /// StopCreditCounterLoop fades the music back in.
        /// </summary>
        protected override void PlayPayingOutSound(bool m_bDoingFreeSpins)
        {
            if (m_bDoingFreeSpins)
            {
                FadeOutFreeSpinMusic(500, (int)GetFreeSpinMusicVolumeDuringCountup());
            }
            base.PlayPayingOutSound(false);
        }

        /// <summary>
        /// Both overrides route through the celebration-level lookups that StopCreditCounterLoop
        /// also uses.
        /// </summary>
        protected override PhantomSample GetCounterLoop(int iCelebrationLevel)
        {
            return GetCelebrationSample(iCelebrationLevel);
        }

        protected override PhantomSample GetStinger(int iCelebrationLevel)
        {
            return GetCelebrationStinger(iCelebrationLevel);
        }

        public override float GetFreeSpinMusicVolumeDuringCountup()
        {
            return 0;
        }

        /// <summary>
        /// Also sets the shared iBangupSampleIndex as a side effect; the returned duration is read
        /// from fCountupDurations at that index.
        /// </summary>
        protected override float GetCountupDuration(long betAmount, long totalWinAmount)
        {
            // Divides by the total bet, not by betAmount, using integer division: a 250 win on a
            // 50 total bet gives 5.
            long winRatio = totalWinAmount / GetTotalBetAmount();

            this.iBangupSampleIndex = 0;
            // Scans from the highest threshold down and keeps the first one the ratio reaches;
            // with thresholds {1, 5, 20}, a ratio of 5 gives index 1 and a ratio below every
            // threshold leaves 0.
            for (int i = iWinAmounts.Length - 1; i >= 0; i--)
            {
                if (winRatio >= iWinAmounts[i])
                {
                    this.iBangupSampleIndex = i;
                    break;
                }
            }

            // Bets above two-thirds of the max move one step up, and bets below one-third move one
            // step down; in the example, a near-max bet turns 1 into 2.
            if (betAmount > GetTotalMaxBet() * 0.6666667f)
            {
                this.iBangupSampleIndex++;
            }
            else if (betAmount < GetTotalMaxBet() * 0.33333334f)
            {
                this.iBangupSampleIndex--;
            }

            // Clamps the shifted index back to 0 through iWinAmounts.Length - 1, so a low bet at
            // index 0 stays at 0.
            if (this.iBangupSampleIndex <= 0)
            {
                this.iBangupSampleIndex = 0;
            }
            else if (this.iBangupSampleIndex > iWinAmounts.Length - 1)
            {
                this.iBangupSampleIndex = iWinAmounts.Length - 1;
            }

            return fCountupDurations[this.iBangupSampleIndex];
        }

        public override void StopCreditCounterLoop()
        {
            float currentTime = PhantomUtil.PhantomGetTimeMS();

            if (m_pSlotCounterLoop != null)
            {
                m_pSlotCounterLoop.Stop();
            }

            if (m_bDoingFreeSpins)
            {
                FadeInFreeSpinMusic(500);
            }

            if (pSprite_BaseCountersController != null)
            {
                PhantomSample Base_pLoop = GetCelebrationSample(iCurrentCelebrationLevel);
                PhantomSample Base_pStinger = GetCelebrationStinger(iCurrentCelebrationLevel);
                // The loop is faded out unless trailing bang-up audio is on and the win
                // accumulator has finished adjusting, in which case it is left to play out.
                if (Base_pLoop != null && (!playTrailingAudioForBangups || m_Accumulator_winAmount.IsAdjusting()))
                {
                    qc.QueueFadeOutSound(currentTime, fBangupFadeOutDuration, Base_pLoop, false);
                }

                // Queues a stinger only while counters still have pending actions and the stinger
                // controller is idle; the dummy action lasting the stinger's length keeps that
                // controller busy, so a repeat call cannot stack a second stinger.
                if (pSprite_BaseStingersController != null && !pSprite_BaseCountersController.ActionsComplete() && pSprite_BaseStingersController.ActionsComplete() && Base_pStinger != null)
                {
                    qc.QueuePlaySound(currentTime, Base_pStinger);
                    pSprite_BaseStingersController.QueueDummyAction(currentTime, Base_pStinger.GetSampleLength());
                }
            }
        }
    }
}
