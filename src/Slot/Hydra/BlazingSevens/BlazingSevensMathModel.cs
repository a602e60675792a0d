/*
 * Math model for a three-reel game that draws each reel stop from a weight table kept per reel and
 * maps it onto the reel strip. The constructor registers the Main reel-strip key, the three weight
 * keys and two mixed-pay value keys for the base model to load.
 */
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;

namespace RENNOTIA.Foundation.Slot.Hydra.BlazingSevens
{
    public class BlazingSevensMathModel : HydraPhantomMathModel
    {
        const int NUM_REELS = 3;

        private const string STR_CONST_MAIN = "Main";

        private const string STR_CONST_SEVENS_MIXED_PAY = "SevensMixedPay";
        private const string STR_CONST_BAR_MIXED_PAY = "BarMixedPay";

        private string[] str_ReelStopWeights = { "WeightedReel1", "WeightedReel2", "WeightedReel3" };

        public BlazingSevensMathModel() : base()
        {
            int i = 0;
            sReelProbKeys.Add(STR_CONST_MAIN);
            for (i = 0; i < NUM_REELS; i++)
            {
                sWeightKeys.Add(str_ReelStopWeights[i]);
            }
            sValueKeys.Add(STR_CONST_SEVENS_MIXED_PAY);
            sValueKeys.Add(STR_CONST_BAR_MIXED_PAY);
        }

        /// <summary>
        /// Shifts the weighted ID back by 3 and wraps it into the strip length. For a 22-stop
        /// strip, ID 1 gives (1 + 22 − 3) % 22 = 20 and ID 3 gives 0.
        /// </summary>
        override public int GetNextReelStop(int iReelSetId, int iReel)
        {
            int reelLength = iReelProbs[iReelSetId][iReel].Length;
            int iReelWeighedIndex = GetWeightTable(str_ReelStopWeights[iReel]).GetRandomID();
            int iDefaultWeightIndexOffset = 3;

            return ((iReelWeighedIndex + reelLength - iDefaultWeightIndexOffset) % reelLength);
        }

        public int[] GetSevensMixedPay()
        {
            return GetArrayList(STR_CONST_SEVENS_MIXED_PAY).ToArray();
        }

        public int[] GetBarMixedPay()
        {
            return GetArrayList(STR_CONST_BAR_MIXED_PAY).ToArray();
        }
    }
}
