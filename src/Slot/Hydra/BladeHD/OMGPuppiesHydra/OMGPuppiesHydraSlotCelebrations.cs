/*
 * Times the win celebration audio and the main-area award animations. PlayPayingOutSound starts
 * countup audio on one of three paths: free spins at level 0, a looping counter, or a one-shot
 * sample that also starts a dummy timer on the base counters controller. StopCreditCounterLoop
 * ends that audio and plays a stinger when the countup stops before that timer runs out.
 * bHasPlayedStinger, reset at the start of each countup, lets the free-spin stinger queue only
 * once. HandleMainAreaTextures queues a timeline for celebration levels 2 to 4: the win meter
 * flash, the Mega and Super awards, and the screen fade.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.OMGPuppiesHydra
{
    /// <summary>
    /// OMG Puppies section
    /// </summary>
    public class OMGPuppiesHydraSlotCelebrations : HydraBladeSlotCelebrationsHD
    {
        /// <summary>
        /// Cleared by PlayPayingOutSound and set when StopCreditCounterLoop queues the free-spin
        /// stinger, so the music-counter fade and stinger happen once per countup;
        /// SetHasPlayedStinger can also set it.
        /// </summary>
        private bool bHasPlayedStinger;

        public OMGPuppiesHydraSlotCelebrations(bool showingCash, bool countupFreeSpinsInstantly) : base(showingCash, countupFreeSpinsInstantly)
        {
            // Set again after the base constructor from the same argument; the spoofed free-spin
            // offset countup starts off.
            bCountupFreeSpinsInstantly          = countupFreeSpinsInstantly;
            bIsSpoofingFreeSpinOffsetCountup    = false;
        }

        protected override void PlayPayingOutSound(bool m_bDoingFreeSpins)
        {
            float pTime = PhantomUtil.PhantomGetTimeMS();
            bHasPlayedStinger = false; 

            // Free spins at level 0 bring in the music counter and fade the free-spin music to its
            // countup volume instead of playing a celebration sample.
            if (m_bDoingFreeSpins && iCurrentCelebrationLevel == 0)
            {
                FadeInFreeSpinMusicCounter(50f);
                FadeOutFreeSpinMusic(500, (int)GetFreeSpinMusicVolumeDuringCountup());
            }
            else
            {
                if (m_bDoingFreeSpins)
                {
                    FadeOutFreeSpinMusic(500, 1);
                }
                // Levels with a counter loop hand the sample, stinger and beat time to the loop
                // player; other levels queue a one-shot sample.
                if (IsCounterLoop(iCurrentCelebrationLevel))
                {
                    PhantomSample sample = GetCounterLoop(iCurrentCelebrationLevel);
                    PhantomSample samp_Stinger = GetStinger(iCurrentCelebrationLevel);

                    if ( (m_pSlotCounterLoop != null) && (sample != null) )
                        m_pSlotCounterLoop.Start(sample, samp_Stinger, GetCounterLoopBeatTime(iCurrentCelebrationLevel));
                }
                else
                {
                    PhantomSample sample = GetCelebrationSample(iCurrentCelebrationLevel);
                    if (sample != null)
                    {
                        qc.QueuePlaySound(pTime, sample);
                        if (pSprite_BaseCountersController != null)
                        {
                            // Clearing the stinger controller and restarting the counter timer
                            // lets StopCreditCounterLoop play one stinger if the count stops
                            // before fCountupDurations[iBangupSampleIndex] has passed.
                            pSprite_BaseCountersController.ClearActionsQueue();
                            if (pSprite_BaseStingersController != null)
                            {
                                pSprite_BaseStingersController.ClearActionsQueue();
                            }
                            pSprite_BaseCountersController.QueueDummyAction(pTime, fCountupDurations[iBangupSampleIndex]);
                        }
                    }
                }
            }
        }

        public override void StopCreditCounterLoop()
        {
            float pTime = PhantomUtil.PhantomGetTimeMS();

            // Cut off a later bangup that has not started yet, before this stop queues its own sounds.
            if ((iBangupIndex >= 2) && (pSample_Bangups[iBangupIndex - 1] != null) && !pSample_Bangups[iBangupIndex - 1].IsPlaying() && !qc.ActionsComplete())
            {
                qc.ClearActionsQueue();//try and cut off the bangup before it overlaps
            }

            if (m_pSlotCounterLoop != null)
            {
                m_pSlotCounterLoop.Stop();
            }

            // Free spins at level 0 end the music counter and queue the free-spin stinger 250 ms
            // later, only when the stinger controller is idle; other cases fade or sting the
            // celebration sample instead.
            if (m_bDoingFreeSpins && iCurrentCelebrationLevel == 0)
            {
                if (
                        (pSprite_FreeSpinMusicController != null) && (pSprite_FreeSpinCounterController != null) && 
                        (!bHasPlayedStinger) //taken from parent
                   )
                {
                    FadeOutFreeSpinMusicCounter(500f);

                    if (pSample_FreeSpinsStinger != null)
                    {
                        if ((pSprite_FreeSpinStingerController != null) && (pSprite_FreeSpinStingerController.ActionsComplete()))
                        {
                            bHasPlayedStinger = true;
                            pSprite_FreeSpinStingerController.QueuePlaySound(pTime + 250f, pSample_FreeSpinsStinger, false);
                        }
                    }
                }
            }
            else
            {
                if (pSprite_BaseCountersController != null)
                {
                    PhantomSample sampleCounter = GetCelebrationSample(iCurrentCelebrationLevel); //could be 0
                    PhantomSample sampleStinger = GetCelebrationStinger(iCurrentCelebrationLevel); //could be 0

                    if (sampleCounter != null)
                    {
                        // The counter sample is faded over 150 when trailing bangup audio is off
                        // or the win amount is still counting.
                        if ((playTrailingAudioForBangups == false) || (m_Accumulator_winAmount.IsAdjusting() == true))
                        {
                            //These samples heavily overlap (except during Mega Super Big Win!) and don't have stopping points that make sense, so we 
                            //fade them instead.
                            qc.QueueFadeOutSound(pTime, 150, sampleCounter, false);
                        }
                    }

                    if (pSprite_BaseStingersController != null)
                    {
                        // A busy counter timer means the countup was cut short; the stinger
                        // controller then holds a dummy action for the stinger's length, so a
                        // second stop cannot replay it.
                        if (!pSprite_BaseCountersController.ActionsComplete() && pSprite_BaseStingersController.ActionsComplete())
                        {
                            if (sampleStinger != null)
                            {
                                qc.QueuePlaySound(pTime, sampleStinger);
                                pSprite_BaseStingersController.QueueDummyAction(pTime, sampleStinger.GetSampleLength());
                            }
                        }
                    }
                }
            }

            // Handles the latest bangup, iBangupIndex - 1: the first bangup is swapped for its
            // stinger only while playing within its first 1100 ms, e.g. at 900 ms it stops but at
            // 1500 ms it plays on; later bangups are swapped whenever still playing.
            if (iBangupIndex > 0)
            {
                if (iBangupIndex < 2)
                {
                    if (pSample_Bangups[iBangupIndex - 1] != null && pSample_Bangups[iBangupIndex - 1].IsPlaying() && pSample_Bangups[iBangupIndex - 1].GetCurrentPosMS() <= 1100)
                    {
                        pSample_Bangups[iBangupIndex - 1].Stop();
                        if(pSample_Stingers[iBangupIndex - 1] != null)
                            pSample_Stingers[iBangupIndex - 1].Play();
                    }
                }
                else
                {
                    if (pSample_Bangups[iBangupIndex - 1] != null)
                    {
                        if (pSample_Bangups[iBangupIndex - 1].IsPlaying())
                        {
                            pSample_Bangups[iBangupIndex - 1].Stop();
                            if (pSample_Stingers[iBangupIndex - 1] != null)
                                pSample_Stingers[iBangupIndex - 1].Play();
                        }
                    }
                }
            }

            // Free-spin music fades back in after every stop during free spins, whichever path ran
            // above.
            if (m_bDoingFreeSpins)
            {
                if(pSample_FreeSpinsMusic != null)
                    FadeInFreeSpinMusic(50);
            }
        }

        public void SetHasPlayedStinger(bool bInput) { bHasPlayedStinger = bInput; }

        protected override void HandleMainAreaTextures()
        {
            float pTime = PhantomUtil.PhantomGetTimeMS();
            float fSwitchTime = 400f;

            float fLevelTwoHoldTime = this.fBigWinPauseBeforeElevatingTime;
            // Call this hold H; each higher level pushes its queued step later by about H.
            float fLevelHoldTimes = base.GetCelebrationLevelHoldTime(fLevelTwoHoldTime);

            // Level 1 only shifts pTime and queues nothing; levels 2 and up build the timeline.
            if (iCurrentCelebrationLevel >= 1)
            {
                pTime += (iCurrentCelebrationLevel >= 2 ? fLevelHoldTimes : 0); // extend final explosion

                if (iCurrentCelebrationLevel >= 2)
                {
                    if (pSprite_WinMeterFlash != null && pSprite_BigWinMeterBackground != null && pSprite_BigWinCountupText != null)
                    {
                        // Every branch advances pTime by 1800 ms in total, so later steps keep the
                        // same timing with or without the meter.
                        if (bUseWinMeter)
                        {
                            pTime += (1000f); // delayed to make the FG animation feel like it's ok to trigger a sequence
                            // The flash moves between the two stored positions and scales over 800
                            // ms, then fades out as the countup text and meter background fade in
                            // over 400 ms.
                            pSprite_WinMeterFlash.QueueMove(pTime, pRects_WinMeterFlashPositions[0].Center(), pRects_WinMeterFlashPositions[1].Center(), fSwitchTime * 2.0f);

                            if ((base.pSprite_WinMeterGlow != null) && (this.bUseWinMeter == true))
                            {
                                base.CycleBigWinGlow(pTime);
                            }

                            pSprite_WinMeterFlash.QueueScale(pTime, pSprite_WinMeterFlash.GetScale(), fWinMeterFlashScales[1], fSwitchTime * 2.0f);
                            pTime += (fSwitchTime * 2.0f);

                            pSprite_WinMeterFlash.QueueFade(pTime, 1f, 0f, fSwitchTime);
                            pSprite_BigWinCountupText.QueueFade(pTime, 0f, 1f, fSwitchTime);
                            pSprite_BigWinMeterBackground.QueueFade(pTime, 0f, 1f, fSwitchTime);
                        }
                        else
                        {
                            pTime += (1000f); // delayed to make the FG animation feel like it's ok to trigger a sequence
                            pTime += (fSwitchTime * 2.0f);
                        }
                    }
                    else
                    {
                        pTime += (1000f); // delayed to make the FG animation feel like it's ok to trigger a sequence
                        pTime += (fSwitchTime * 2.0f);
                    }

                    // Subtracting 1000 cancels the fixed delay above: with hold H, level 3 starts
                    // Mega at now + 2H + 800 and level 4 swaps to Super at now + 3H + 800.
                    pTime += (iCurrentCelebrationLevel >= 3 ? fLevelHoldTimes - 1000 : 0); 

                    if (iCurrentCelebrationLevel >= 3)
                    {
                        // Explode in
                        if (pMainAreaAward_Sprite[3 /*MEGA*/] != null)
                        {
                            pMainAreaAward_Sprite[3 /*MEGA*/].QueueStartAnimation(pTime);
                        }

                        pTime += (iCurrentCelebrationLevel >= 4 ? fLevelHoldTimes : 0); // extend final explosion

                        if (iCurrentCelebrationLevel >= 4)
                        {
                            // Blow up Mega and display Super Exclusive
                            if (pMainAreaAward_Sprite[3 /*MEGA*/] != null)
                            {
                                pMainAreaAward_Sprite[3 /*MEGA*/].QueueStopAnimation(pTime);
                            }

                            // Super starts, and the screen fade and light beams begin, at the same
                            // queued time that Mega stops; this level needs pSprite_ScreenFader to
                            // be set.
                            if (pMainAreaAward_Sprite[4 /*SUPER*/] != null)
                            {
                                pMainAreaAward_Sprite[4 /*SUPER*/].QueueStartAnimation(pTime);
                            }

                            // Slowly fade in screen and init lighting streaks
                            pSprite_ScreenFader.QueueFade(pTime, 0f, fScreenFadeTarget, fSwitchTime);
                            CycleLightBeams(pTime);
                        }
                    }
                }
            }
        }
    }
}
