/*
 * Picks a count-up duration from the ratio of the win to the total bet, and routes all celebration
 * audio through one injected bang-up sample. GetCountupDuration stores the chosen tier in
 * iBangupSampleIndex, which StopCreditCounterLoop reads later to decide whether to cut the loop
 * and play the stop sound. Until SetBangupSounds and SetStopBangup are called, the empty samples
 * from the field initializers are used.
 */
using RENNOTIA;

namespace RENNOTIA.Foundation.Slot.Hydra.ThreeAlarmFire
{
    public class ThreeAlarmFireCelebrations : HydraSlotCelebrations
    {
        protected PhantomSample pSample_StopSound = new PhantomSample();
        protected PhantomSample pSample_Bangups = new PhantomSample();
        float _fCountUpDuration;

        public ThreeAlarmFireCelebrations(bool bShowingCash)
            : base(bShowingCash)
        {
        }

        protected override float GetCountupDuration(long betAmount, long totalWinAmount)
        {
            // Example: a win of 250 on a total bet of 100 gives a ratio of at least 2 and below 3,
            // which selects tier 3 and a duration of 4000.
            float hitValue = totalWinAmount / GetTotalBetAmount();
            if (hitValue >= 7)
                iBangupSampleIndex = 8;
            else if (hitValue >= 6)
                iBangupSampleIndex = 7;
            else if (hitValue >= 5)
                iBangupSampleIndex = 6;
            else if (hitValue >= 4)
                iBangupSampleIndex = 5;
            else if (hitValue >= 3)
                iBangupSampleIndex = 4;
            else if (hitValue >= 2)
                iBangupSampleIndex = 3;
            else if (hitValue >= 1)
                iBangupSampleIndex = 2;
            else
                iBangupSampleIndex = 1;

            // Tiers always fall between 1 and 8 here, so the default label, which shares case 1,
            // gives 0 for any other value.
            switch (iBangupSampleIndex)
            {
                default:
                case 1:
                    {
                        _fCountUpDuration = 0;
                    } break;
                case 2:
                    {
                        _fCountUpDuration = 2000;
                    } break;
                case 3:
                    {
                        _fCountUpDuration = 4000;
                    } break;
                case 4:
                    {
                        _fCountUpDuration = 6995;
                    } break;
                case 5:
                    {
                        _fCountUpDuration = 11000;
                    } break;
                case 6:
                    {
                        _fCountUpDuration = 14000;
                    } break;
                case 7:
                    {
                        _fCountUpDuration = 17000;
                    } break;
                case 8:
                    {
                        _fCountUpDuration = 19969;
                    } break;
            }
            return _fCountUpDuration;
        }

        protected override void InitThresholdLevels()
        {
            fThresholds[1] = 20;
            fThresholds[2] = 30000000000;
        }

        protected override PhantomSample GetCelebrationSample(int iCelebrationLevel)
        {
            // Every celebration level gets the same sample, so the level argument has no effect.
            return pSample_Bangups;
        }

        protected override void PlayPayingOutSound(bool m_bDoingFreeSpins)
        {
            pSample_Bangups.Loop();
        }

        public override void StopCreditCounterLoop()
        {
            base.StopCreditCounterLoop();

            // GetCelebrationSample returns pSample_Bangups, so both checks below test the same
            // sample. The stop sound plays only when the bang-up loop was still running at the
            // moment the counter stopped.
            if (iBangupSampleIndex > 0)
            {
                PhantomSample celebrationSample = GetCelebrationSample(iBangupSampleIndex);
                if (celebrationSample.IsPlaying())
                {
                    celebrationSample.Stop();
                    if (pSample_Bangups.IsPlaying())
                    {
                        pSample_Bangups.Stop();
                    }
                    pSample_StopSound.Play();
                }
            }
        }

        public void SetStopBangup(PhantomSample pSample)
        {
            pSample_StopSound = pSample;
        }

        public void SetBangupSounds(PhantomSample pSample)
        {
            pSample_Bangups = pSample;
        }
    }
}
