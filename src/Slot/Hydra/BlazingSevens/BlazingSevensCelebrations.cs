/*
 * Customises Hydra slot celebrations: a jackpot sample for levels 8 and up, a looping alarm for
 * levels 5 to 7, and one stinger for every level. The samples start as empty PhantomSample objects
 * and are replaced through the three setters, which also set their volumes. PlayPayingOutSound
 * starts the alarm, and StopCreditCounterLoop stops it along with the celebration sample.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.BlazingSevens
{
    class BlazingSevensCelebrations : HydraSlotCelebrations
    {
        protected PhantomSample pSample_BigWin = new PhantomSample();
        protected PhantomSample pSample_Alarm = new PhantomSample();
        protected PhantomSample pSample_Jackpot = new PhantomSample();

        public BlazingSevensCelebrations(bool bShowingCash) : base(bShowingCash)
        {

        }

        /// <summary>
        /// No celebration level treats the credit counter as a loop.
        /// </summary>
        protected override bool IsCounterLoop(int celebrationLevel)
        {
            return false;
        }

        protected override void InitThresholdLevels()
        {
            fThresholds[1] = 20.0f;                
            fThresholds[2] = 30000000000.0f;
        }

        protected override PhantomSample GetCelebrationSample(int iCelebrationLevel)
        {
            if (iCelebrationLevel >= 8)
            {
                return pSample_Jackpot;
            }            
            return base.GetCelebrationSample(iCelebrationLevel);
        }

        /// <summary>
        /// Index 8 or above plays only the jackpot sample. Indices 5 to 7 play the base sound and
        /// start the alarm loop, since 8 is already caught by the first branch. Below 5, only the
        /// base sound plays; for example, index 6 gives the base sound plus the alarm.
        /// </summary>
        protected override void PlayPayingOutSound(bool m_bDoingFreeSpins)
        {   //Big Win
            if (iBangupSampleIndex >= 8)
            {
                pSample_Jackpot.Play();
            }
            else if (iBangupSampleIndex >= 5 && iBangupSampleIndex <= 8)
            {
                base.PlayPayingOutSound(m_bDoingFreeSpins);
                pSample_Alarm.Loop();
            }
            else
            {
                base.PlayPayingOutSound(m_bDoingFreeSpins);
            }
        }

        public override void StopCreditCounterLoop()
        {
            base.StopCreditCounterLoop();

            // The looping alarm stops with the counter. The base stinger plays only if the
            // celebration sample was still playing when the counter stopped.
            if (iBangupSampleIndex >= 0)
            {
                PhantomSample pSampleJackpot = GetCelebrationSample(iBangupSampleIndex);
                if (pSample_Alarm.IsPlaying())
                {
                    pSample_Alarm.Stop();
                }
                if (pSampleJackpot.IsPlaying())
                {
                    pSampleJackpot.Stop();
                    pSamples_BaseStingers[0].Play();
                }
            }
        }

        /// <summary>
        /// Every level gets the first base stinger.
        /// </summary>
        protected override PhantomSample GetCelebrationStinger(int iCelebrationLevel)
        {
            return pSamples_BaseStingers[0];
        }

        public void SetBigWinSample(PhantomSample pBigWinSample)
        {
            // Big win and jackpot play at volume 100 and the alarm at 15.
            pSample_BigWin = pBigWinSample;
            pSample_BigWin.SetVolume(100.0f);
        }

        public void SetAlarmSound(PhantomSample pAlarm)
        {
            pSample_Alarm = pAlarm;
            pSample_Alarm.SetVolume(15.0f);
        }

        public void SetJackpotSound(PhantomSample pSample)
        {
            pSample_Jackpot = pSample;
            pSample_Jackpot.SetVolume(100.0f);
        }
    }
}
