/*
 * Picks a count-up duration and a bang-up sound tier for each win from two parallel 18-entry
 * tables. The constructor gives the base class its per-tier samples and sets the thresholds and
 * durations. GetCountupDuration maps a win to a tier and stores it in iBangupSampleIndex, so the
 * sample and the duration share one index.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.QuickHitsBlackWhite
{
    public class QuickHitsBlackWhiteCelebrations : HydraSlotCelebrations
    {
        private PhantomSample[] bangUpSounds;
        private PhantomSample[] stingerSounds;

        public QuickHitsBlackWhiteCelebrations(bool bShowAsCash, QuickHitsBlackWhiteAssetMap assetMap)
            : base (bShowAsCash)
        {
            bangUpSounds = new PhantomSample[18];
            stingerSounds = new PhantomSample[18];

            for (int i = 0; i < (bangUpSounds.Length - 1); i++)
            {
                bangUpSounds[i] = assetMap.pSample_credit;
                stingerSounds[i] = assetMap.pSample_credit_end;
            }
            // Only the top tier uses the jackpot celebration, and it is reached when the per-line
            // win exceeds 9999.
            bangUpSounds[bangUpSounds.Length - 1] = assetMap.pSample_jackpot_celebration;
            InitBaseSamples(bangUpSounds, stingerSounds);

            /// These values are setup for 1 - line Play
            iWinAmounts = new int[]{0,9,17,25,33,41,65,97,129,161,201,241,281,520,800,1250,1500,9999};
            // Duration to linearly interpolate from amount, to +bangAmount
            fCountupDurations = new float[]{0f,   450f, 900f, 1200f, 1500f, 2400f, 2800f, 3500f, 3700f, 5400f, 6800f, 9800f, 15500f, 22250f, 28000f, 34000f, 39500f, 48000f};
        }

        protected override float GetCountupDuration(long betAmount, long totalWinAmount)
        {
            // Scans from the top for the first threshold that the per-line win strictly exceeds. A
            // win of 100 passes 97 and gives index 7 and 3500; a win of exactly 97 gives index 6
            // and 2800; a win of 9 or less gives index 0 and 0.
            long lWinAmount = totalWinAmount / GetBetPerLine();
            iBangupSampleIndex = 0;

            for (int i = (iWinAmounts.Length - 1); i >= 0; i--)
            {
                if (lWinAmount > iWinAmounts[i])
                {
                    iBangupSampleIndex = i;
                    break;
                }
            }

            return fCountupDurations[iBangupSampleIndex];
        }
    }
}
