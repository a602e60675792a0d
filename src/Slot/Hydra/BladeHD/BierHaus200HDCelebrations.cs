/*
 * Picks how long each win count-up lasts and handles its audio. The length depends on how many
 * times the total bet the win is worth. GetCountupDuration turns that ratio into a bangup index
 * from 0 to 20 and a fixed pause per index. GetCelebrationSample and StopCreditCounterLoop both
 * read that same iBangupIndex, so a count-up's audio follows whichever index was set last.
 * Stopping the counter first runs the shared stop steps. It then ends the bangup sound and plays
 * the matching stinger, clears queued actions, or lets a short bangup play out. In free spins, the
 * music volume is set at count-up start and again on stop.
 */
using UnityEngine;

using RENNOTIA.Foundation.Slot.Hydra.BladeHD;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD
{
    internal class BierHaus200HDCelebrations : HydraBladeSlotCelebrationsHD
    {
        /// <summary>
        /// The value passed to the free-spin music's SetVolume when the counter loop stops.
        /// </summary>
        const float fStopCreditCounterDelay = 100.0f;

        #region Constructor
        public BierHaus200HDCelebrations(bool showingCash, bool countupFreeSpinsInstantly)
            : base(showingCash, countupFreeSpinsInstantly) { }
        #endregion

        /// <summary>
        /// In free spins, the music fades over 500 and a stinger is queued 250 after now, but only
        /// when the stinger controller has no actions pending. In the base game, the bangup fades
        /// unless trailing audio is enabled and the win accumulator has finished adjusting. The
        /// stinger plays only while the counters controller is still busy and the stinger
        /// controller is idle. A dummy action as long as the stinger then keeps that controller
        /// busy, so repeated calls don't stack stingers.
        /// </summary>
        private void StopCreditCounterLoopFromBase()
        {
            float timeMS = PhantomUtil.PhantomGetTimeMS();

            if (m_pSlotCounterLoop != null) m_pSlotCounterLoop.Stop();

            if (m_bDoingFreeSpins)
            {
                if (pSprite_FreeSpinMusicController != null && pSprite_FreeSpinCounterController != null)
                {
                    FadeOutFreeSpinMusicCounter(500f);

                    // Play the Winstacks Free Spin Stinger after fading out the music
                    if (pSample_FreeSpinsStinger != null && pSprite_FreeSpinStingerController != null && pSprite_FreeSpinStingerController.ActionsComplete())
                        pSprite_FreeSpinStingerController.QueuePlaySound(timeMS + 250f, pSample_FreeSpinsStinger, false);
                }
            }
            else
            {
                if (pSprite_BaseCountersController != null)
                {
                    PhantomSample bangupSample = GetCelebrationSample(iCurrentCelebrationLevel);
                    PhantomSample stingerSample = GetCelebrationStinger(iCurrentCelebrationLevel);

                    if (bangupSample != null)
                    {
                        if (!playTrailingAudioForBangups || m_Accumulator_winAmount.IsAdjusting())
                            qc.QueueFadeOutSound(timeMS, fBangupFadeOutDuration, bangupSample, false);
                    }

                    if (pSprite_BaseStingersController != null && !pSprite_BaseCountersController.ActionsComplete() && pSprite_BaseStingersController.ActionsComplete() && stingerSample != null)
                    {
                        qc.QueuePlaySound(timeMS, stingerSample);
                        pSprite_BaseStingersController.QueueDummyAction(timeMS, stingerSample.GetSampleLength());
                    }
                }
            }
        }

        protected override float GetCountupDuration(long betAmount, long totalWinAmount)
        {
            if (m_bDoingFreeSpins && pSample_FreeSpinsMusic != null)
                pSample_FreeSpinsMusic.SetVolume(1f);   // Make sure the Free Spin Music is at full volume for the counter

            // Integer division truncates, so a win of 1.9× the bet gives 1 and falls to index 0.
            long winMultiplier = totalWinAmount / GetTotalBetAmount();
            float pauseTime = 0.0f;

            // The instant flag is consumed once and returns 0 before the index is recomputed, so
            // iBangupIndex keeps its value from the previous count-up.
            if (bShouldNextCountupBeInstant)
            {
                bShouldNextCountupBeInstant = false;
                return 0.0f;
            }

            // Thresholds are checked from largest down, so the first that the multiplier meets
            // wins. For example, a 45× win fails 50 but meets 40, giving index 14 and a pause of
            // 28510.
            if (winMultiplier >= 300)
                iBangupIndex = 20;
            else if (winMultiplier >= 200)
                iBangupIndex = 19;
            else if (winMultiplier >= 150)
                iBangupIndex = 18;
            else if (winMultiplier >= 100)
                iBangupIndex = 17;
            else if (winMultiplier >= 75)
                iBangupIndex = 16;
            else if (winMultiplier >= 50)
                iBangupIndex = 15;
            else if (winMultiplier >= 40)
                iBangupIndex = 14;
            else if (winMultiplier >= 30)
                iBangupIndex = 13;
            else if (winMultiplier >= 20)
                iBangupIndex = 12;
            else if (winMultiplier >= 15)
                iBangupIndex = 11;
            else if (winMultiplier >= 12)
                iBangupIndex = 10;
            else if (winMultiplier >= 10)
                iBangupIndex = 9;
            else if (winMultiplier >= 9)
                iBangupIndex = 8;
            else if (winMultiplier >= 8)
                iBangupIndex = 7;
            else if (winMultiplier >= 7)
                iBangupIndex = 6;
            else if (winMultiplier >= 6)
                iBangupIndex = 5;
            else if (winMultiplier >= 5)
                iBangupIndex = 4;
            else if (winMultiplier >= 4)
                iBangupIndex = 3;
            else if (winMultiplier >= 3)
                iBangupIndex = 2;
            else if (winMultiplier >= 2)
                iBangupIndex = 1;
            else
                iBangupIndex = 0;

            switch (iBangupIndex)
            {
                // The chain above only yields 0 to 20, and default shares case 0's value.
                default:
                case 0:
                    pauseTime = 1332;
                    break;
                case 1:
                    pauseTime = 2256;
                    break;
                case 2:
                    pauseTime = 3192;
                    break;
                case 3:
                    pauseTime = 4396;
                    break;
                case 4:
                    pauseTime = 4933;
                    break;
                case 5:
                    pauseTime = 5604;
                    break;
                case 6:
                    pauseTime = 6542;
                    break;
                case 7:
                    pauseTime = 7611;
                    break;
                case 8:
                    pauseTime = 8954;
                    break;
                case 9:
                    pauseTime = 9754;
                    break;
                case 10:
                    pauseTime = 11569;
                    break;
                case 11:
                    pauseTime = 14407;
                    break;
                case 12:
                    pauseTime = 16301;
                    break;
                case 13:
                    pauseTime = 18683;
                    break;
                case 14:
                    pauseTime = 28510;
                    break;
                case 15:
                    pauseTime = 30716;
                    break;
                case 16:
                    pauseTime = 39409;
                    break;
                case 17:
                    pauseTime = 41182;
                    break;
                case 18:
                    pauseTime = 46182;
                    break;
                case 19:
                    pauseTime = 55728;
                    break;
                case 20:
                    pauseTime = 77967;
                    break;
            }

            // The pause is stored as well as returned, so the big-win pause uses the same length
            // as this count-up.
            fBigWinPauseBeforeElevatingTime = pauseTime;
            return pauseTime;
        }

        /// <summary>
        /// The level argument is ignored; the sample comes from the index set by the last
        /// GetCountupDuration, and null is returned when the index is out of range or has no
        /// sample.
        /// </summary>
        protected override PhantomSample GetCelebrationSample(int iCelebrationLevel)
        {
            if (iBangupIndex >= 0 && iBangupIndex < pSample_Bangups.Length && pSample_Bangups[iBangupIndex] != null)
                return pSample_Bangups[iBangupIndex];
            else
                return null;
        }

        public override void StopCreditCounterLoop()
        {
            // The shared fades and stingers are queued before the bangup itself is stopped or
            // switched below.
            StopCreditCounterLoopFromBase();

            if (iBangupIndex == 0)
            {
                // Don't interrupt bangup for index 0 as it's so short - just let it play through
                // Unless, it's before a set time in the audio. This is the point at which the 3 seconds fade-to-zero is crossed
                if (pSample_Bangups[iBangupIndex] != null && pSample_Bangups[iBangupIndex].IsPlaying() && pSample_Bangups[iBangupIndex].GetCurrentPosMS() <= 1100)
                {
                    pSample_Bangups[iBangupIndex].Stop();
                    if (pSample_Stingers[iBangupIndex] != null) pSample_Stingers[iBangupIndex].Play();
                }
            }
            else
            {
                if (pSample_Bangups[iBangupIndex] != null)
                {
                    // Only stop the audio and switch to stingers if it's already playing
                    if (pSample_Bangups[iBangupIndex].IsPlaying())
                    {
                        pSample_Bangups[iBangupIndex].Stop();
                        if (pSample_Stingers[iBangupIndex] != null) pSample_Stingers[iBangupIndex].Play();
                    }
                    else if (!qc.ActionsComplete())
                    {
                        // Otherwise make sure it doesn't (this is done to ensure we don't get multiple bangups from button pressing)
                        qc.ClearActionsQueue();
                    }
                }
            }

            // Replace the fade-out off the music with a snap to full volume for the Stingers
            if (m_bDoingFreeSpins)
            {
                if (pSample_FreeSpinsMusic != null)
                    pSample_FreeSpinsMusic.SetVolume(fStopCreditCounterDelay);
            }
        }
    }
}
