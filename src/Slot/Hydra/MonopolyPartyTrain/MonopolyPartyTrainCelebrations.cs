/*
 * Runs the win celebration for this slot. On each payout it works out a celebration level and a
 * count-up duration from the win, adds the win to the accumulator, and starts the matching visuals
 * and sounds. Level 1 is the big win: a voiceover picked at random without repeats, a big win
 * animation, a particle sprite, and an outro when the remaining credits are awarded. A timer
 * sprite is queued for the voiceover's length, and skipping has to wait for it. SetupCelebrations
 * must run first, because every sprite, sample and count-up table comes from the asset map.
 */
using UnityEngine;

// Release a hydra!!!!!
namespace RENNOTIA.Foundation.Slot.Hydra.MonopolyPartyTrain
{
    public class MonopolyPartyTrainCelebrations : HydraSlotCelebrations
    {
        private PhantomSprite _pSprite_MainParticleSystem;
        private PhantomSprite _pSprite_BigWinAnim;

        private PhantomSample _pSample_BigWinSample;
        private PhantomSample[] _pSampleArray_RandomVoiceOvers;
        private PhantomSample _pSample_Outro;


        /// <summary>
        /// Gives the big win voiceover index, so the same voiceover is not picked twice in a row.
        /// </summary>
        private HydraRandomWithoutRepeat RWOR_VoiceoverPlayer;

        /// <summary>
        /// Does not draw anything. It only holds a dummy action as long as the current voiceover,
        /// and CanSkipBigWinYet reads its completion.
        /// </summary>
        private PhantomSprite _pSprite_Timer;
		private bool _bDoingBonusRound;

        public MonopolyPartyTrainCelebrations(bool bShowAsCash) : base(bShowAsCash)
        {
            RWOR_VoiceoverPlayer = new HydraRandomWithoutRepeat(0, 3);

            _pSprite_Timer = new PhantomSprite();
        }

        protected override void HandleSlotPaidOut(int gameType, long credits, long betAmount, SlotMachineDenominations denom, bool bDreamWorld, bool bDoingFreeSpins, bool bPaidForSpin)
        {
            iCurrentCelebrationLevel = GetPayoutThreshold(betAmount, credits);

            float fCounterStart = PhantomUtil.PhantomGetTimeMS();

            // This call also sets iBangupSampleIndex, which the sound check below and
            // GetCounterLoop/GetStinger rely on, so it must come before them.
            float fDur = GetCountupDuration(betAmount, credits - lPrePayOffset);
            AddToAccumulator(credits - lPrePayOffset, fDur, fCounterStart);
            // Resets the offset after use so that a prepaid part is subtracted only once.
            lPrePayOffset = 0;

            if( GetShowCelebrations() )
            {
                HandleMainAreaCelebrations();
                HandleWinMeterCelebrations();

                // Outside free spins, the paying-out sound plays whenever a bangup index is set.
                // During free spins it plays only for index 4, which means a win per line above
                // 800.
                if ((iBangupSampleIndex != -1 && !bDoingFreeSpins) || (iBangupSampleIndex == 4))
                {
                    PlayPayingOutSound(bDoingFreeSpins);
                }
            }
        }

        /// <summary>
        /// Starts the win meter particle system added for the current celebration level, if any.
        /// </summary>
        protected void HandleWinMeterCelebrations()
        {
            if (iCurrentCelebrationLevel >= 0 && iCurrentCelebrationLevel < NUM_CELEBRATION_LEVELS
                && pWinMeterParticleSystems[iCurrentCelebrationLevel] != null)
            {
                pWinMeterParticleSystems[iCurrentCelebrationLevel].Start();
            }
        }

        protected override void InitThresholdLevels()
        {
            base.InitThresholdLevels();
            // This runs after the base initialisation, otherwise the base would overwrite it. It
            // moves the threshold for level 1, the big win, to 20.
            fThresholds[1] = 20;
        }

        protected override void HandleMainAreaTextures()
        {
            float fStartTime = PhantomUtil.PhantomGetTimeMS();

            if (iCurrentCelebrationLevel == 1)
            {
                int iVoiceoverToPlay = RWOR_VoiceoverPlayer.GetNextIndex();
                _pSampleArray_RandomVoiceOvers[iVoiceoverToPlay].Play();
                // The timer finishes only when the chosen voiceover does, which keeps
                // CanSkipBigWinYet false until then.
                _pSprite_Timer.QueueDummyAction(fStartTime, _pSampleArray_RandomVoiceOvers[iVoiceoverToPlay].GetSampleLength());

                _pSprite_BigWinAnim.QueueFade(fStartTime, 0.0f, 1.0f, 0.0f);
                _pSprite_BigWinAnim.QueueStartAnimation(fStartTime);

                _pSprite_MainParticleSystem.QueueStartAnimation(fStartTime);
            }
        }

        protected override void StopMainAreaCelebrations()
        {
            float fStartTime = PhantomUtil.PhantomGetTimeMS();

            // The fade starts from the current fade level, so a stop during the fade-in does not
            // make the animation jump.
            _pSprite_BigWinAnim.QueueFade(fStartTime, _pSprite_BigWinAnim.GetFadeLevel(), 0.0f, 0.0f);
            _pSprite_BigWinAnim.QueueStopAnimation(fStartTime);

            _pSprite_MainParticleSystem.QueueStopAnimation(fStartTime);
        }

        public override long AwardRemainingCredits()
        {
            // The outro belongs only to the big win and is played before the base pays out the
            // rest.
            if (iCurrentCelebrationLevel == 1)
            {
                if(GetShowCelebrations())
                {
                    _pSample_Outro.Play();
                }
            }

            return base.AwardRemainingCredits();
        }

        public void DrawCelebrationsBelowReelSet()
        {
            // The timer advances only here. If this draw is not called every frame,
            // CanSkipBigWinYet never becomes true.
            _pSprite_Timer.Update();
            _pSprite_MainParticleSystem.Update();
            _pSprite_MainParticleSystem.Draw();
        }

        public override void DrawMainAreaCelebrations()
        {
            base.DrawMainAreaCelebrations();

            _pSprite_BigWinAnim.Update();
            _pSprite_BigWinAnim.Draw();
        }

        protected override float GetCountupDuration(long betAmount, long totalWinAmount)
        {
            if(GetShowCelebrations())
            {
                // Thresholds are compared against the win per line, not the total win.
                long result = totalWinAmount / GetBetPerLine();
        
                iBangupSampleIndex = 0;
                // Scans from the top threshold down and keeps the first one that is strictly
                // exceeded. Example: a win of 1000 at 2 per line gives 500, which is above 400, so
                // the index is 2 and the duration is 3000. A result of 0 exceeds nothing, so it
                // falls back to index 0, which is 750.
                for (int i = iWinAmounts.Length - 1; i >= 0; i--)
                {
                    if (result > iWinAmounts[i])
                    {
                        iBangupSampleIndex = i;
                        break;
                    }
                }

                if (iBangupSampleIndex <= 0)
                {
                    iBangupSampleIndex = 0;
                }
                else if (iBangupSampleIndex > (iWinAmounts.Length - 1))
                {
                    iBangupSampleIndex = (iWinAmounts.Length - 1);
                }

                // fCountupDurations is indexed with the same index as iWinAmounts, so the two
                // arrays must stay the same length.
                return fCountupDurations[iBangupSampleIndex];
            }
            return 0f;
        }

        protected override PhantomSample GetCounterLoop(int iCelebrationLevel)
        {
            // Levels below 1 use the base counter loop chosen by the bangup index, and a negative
            // index falls back to entry 0. Level 1 and above always use the big win loop.
            if (iCelebrationLevel < 1)
            {
                if (iBangupSampleIndex < 0)
                {
                    return pSamples_BaseCounters[0];
                }
                else
                {
                    return pSamples_BaseCounters[iBangupSampleIndex];
                }
            }
            else
            {
                return _pSample_BigWinSample;//BigWin sound is in the GameAudio so it is assigned in the inspector.
            }
        }

        protected override PhantomSample GetStinger(int iCelebrationLevel)
        {
            if (iCelebrationLevel < 1)
            {
                if (iBangupSampleIndex < 0)
                {
                    return pSamples_BaseStingers[0];
                }
                else
                {
                    return pSamples_BaseStingers[iBangupSampleIndex];
                }
            }
            // Big win levels have no stinger.
            return null;
        }

        public void AddToAccumulator(float fDuration, long amount, float fWhen)
        {
            // The arguments are passed on in the order amount, duration, start time.
            m_Accumulator_winAmount.Add(amount, fDuration, fWhen);
        }

        protected override bool IsCounterLoop(int celebrationLevel)
        {
            // Every level is treated as a looping counter.
            return true;
        }

        public void SetupCelebrations(MonopolyPartyTrainAssetMap pAssetMap)
        {
            pSamples_BaseCounters = pAssetMap.GetBangupSamples();

            pSamples_BaseStingers = pAssetMap.GetBangupStingers();

            // There must be one duration for each entry in iWinAmounts. The last threshold is very
            // large, so index 5 is reached only by huge wins, and its duration is 0.
            fCountupDurations = new float[] { 750, 1500, 3000, 4500, 19000, 0 };// ensure we have the correct number of these!!!
            iWinAmounts = new int[]{0, 150, 400, 650, 800, 100000000};

            _pSprite_BigWinAnim = pAssetMap.GetBigWin();
            _pSprite_MainParticleSystem = pAssetMap.GetBigWinMoney();

            _pSample_BigWinSample = pAssetMap.GetBigWinSample();
            _pSampleArray_RandomVoiceOvers = pAssetMap.GetBigWinVoiceOvers();
            _pSample_Outro = pAssetMap.GetBigWinOutro();
        }

        /// <summary>
        /// Returns the level for a win without playing anything. The arguments are passed to
        /// GetPayoutThreshold in the order bet, then win, the same order HandleSlotPaidOut uses.
        /// </summary>
        public int GetExpectedCelebrationLevel(long totalWinnings, long totalBet)
        {
            return GetPayoutThreshold(totalBet, totalWinnings);
        }

        public bool CanSkipBigWinYet()
        {
            return _pSprite_Timer.ActionsComplete();
        }
    }
}
