/*
 * Math model that registers its data keys in the constructor and draws reel stops from one weight
 * table per reel. The getters return the two registered pay-value lists as arrays.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.ThreeAlarmFire
{
    public class ThreeAlarmFireMathModel : HydraPhantomMathModel
    {
        const string STR_CONST_MAIN = "Main";
        const string STR_CONST_BAR_MIXED_PAY = "AnyBarMixedPay";
        const string STR_CONST_SPECIAL_JP_LINE_PAY = "SpecialJackpotLinePay";

        string[] str_WeightedReels = new string[]{"WeightedReel1", "WeightedReel2", "WeightedReel3"};
        public ThreeAlarmFireMathModel()
        {
            int i = 0;

            sReelProbKeys.Add(STR_CONST_MAIN);

            sValueKeys.Add(STR_CONST_BAR_MIXED_PAY);
            sValueKeys.Add(STR_CONST_SPECIAL_JP_LINE_PAY);

            for (i = 0; i < 3; i++)
            {
                sWeightKeys.Add(str_WeightedReels[i]);
            }
        }

        public override int GetNextReelStop(int iReelSetId, int iReel)
        {
            int iMaxSymbols = iReelProbs[iReelSetId][iReel].Length;
            // There are only three weight-table names, so a reel index above 2 throws.
            string sWeightsKey = str_WeightedReels[iReel];
            int symbol = GetWeightTable(sWeightsKey).GetRandomID();
            int build_offset = 2;
            // Shifts the weighted ID back by two stops, wrapping around. For example, with 22
            // stops, ID 0 gives (0 + 22 - 2) % 22 = 20 and ID 5 gives 3; adding iMaxSymbols first
            // keeps IDs 0 and 1 from going negative.
            return (symbol + iMaxSymbols - build_offset) % iMaxSymbols;
        }

        public int[] GetBarMixedPay()
        {
            return GetArrayList(STR_CONST_BAR_MIXED_PAY).ToArray();
        }

        public int[] GetSpecialJackpotLinePay()
        {
            return GetArrayList(STR_CONST_SPECIAL_JP_LINE_PAY).ToArray();
        }
    }
}
