
/*
 * Supplies random outcomes for the game. The constructor registers, by name with the base math
 * model, the reel probability sets, per-reel weight tables for main and free spins, a wheel stop
 * weight table, and two wheel prize lists. The methods then draw reel and wheel stops from those
 * tables using the same strings, so each name must exist in the loaded math data.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.MoonGoddess
{
    /// <summary>
    /// MoonGoddessMathModel inherits form the phantom math model.
    /// This allows us to get the next reel stop, given a reelstrip number and a reel.
    /// </summary>
    public class MoonGoddessMathModel : HydraPhantomMathModel
    {
        private const string STR_CONST_MAIN = "Main";
        private const string STR_CONST_FREE = "Free";

        private const string STR_CONST_WHEELSTOP_INDICES = "WheelStopIndices";
        private const string STR_CONST_WHEEL_PRIZE_INDICES = "WheelPrizeIndices";
        private const string STR_CONST_PRIZE_VALUES = "WheelPrizeValues";

        /// <summary>
        /// Both arrays are indexed by reel, so each needs one name per reel that GetNextReelStop
        /// can be asked for.
        /// </summary>
        private string[] str_main_reel_weights = new string[] { "MainWeightedReel_1", "MainWeightedReel_2", "MainWeightedReel_3", "MainWeightedReel_4", "MainWeightedReel_5" };
        private string[] str_free_reel_weights = new string[] { "FreeSpinWeightedReel_1", "FreeSpinWeightedReel_2", "FreeSpinWeightedReel_3", "FreeSpinWeightedReel_4", "FreeSpinWeightedReel_5" };

        public MoonGoddessMathModel()
            : base()
        {
            sReelProbKeys.Add(STR_CONST_MAIN);
            sReelProbKeys.Add(STR_CONST_FREE);

            for (int i = 0; i < str_main_reel_weights.Length; i++)
            {
                sWeightKeys.Add(str_main_reel_weights[i]);
            }
            for (int i = 0; i < str_free_reel_weights.Length; i++)
            {
                sWeightKeys.Add(str_free_reel_weights[i]);
            }

            sWeightKeys.Add(STR_CONST_WHEELSTOP_INDICES);

            sValueKeys.Add(STR_CONST_WHEEL_PRIZE_INDICES);
            sValueKeys.Add(STR_CONST_PRIZE_VALUES);

        }

        /// <summary>
        /// Gets the next stop for a set and an index (reel or group)
        /// </summary>
        /// <param name="iReelSetId">0 (main) or 1 (free)</param>
        /// <param name="iReel">reel index (0 - 4)</param>
        /// <returns>Reelstop index</returns>
        public override int GetNextReelStop(int iReelSetId, int iReel)
        {
            // The length comes from the reel probability set, while the index comes from the
            // weight table, so the two must describe strips of matching size.
            int iLength = iReelProbs[iReelSetId][iReel].Length;
            int iIndex = -1;
            int iCenter = 3;

            if (iReelSetId == 0)
            {
                iIndex = GetWeightTable(str_main_reel_weights[iReel]).GetRandomID();
            }
            else if (iReelSetId == 1)
            {
                iIndex = GetWeightTable(str_free_reel_weights[iReel]).GetRandomID();
            }
			
			// Moves the weighted pick back by iCenter and wraps. With a strip of 40, pick 10 gives
			// 7 and pick 1 gives 38. A set id other than 0 or 1 leaves iIndex at -1, which yields
			// iLength - 4.
			return ((iIndex + iLength - iCenter) % iLength);
        }

        public int[] GetWheelProbs()
        {
            return GetArrayList(STR_CONST_WHEEL_PRIZE_INDICES).ToArray();
        }

        /// <summary>
        /// The returned stop is the index that GetWheelPrizeValue expects.
        /// </summary>
        public int GetNextWheelStop()
        {
            return GetWeightTable(STR_CONST_WHEELSTOP_INDICES).GetRandomID();
        }

        public int GetWheelPrizeValue(int iWheelStop)
        {
            return GetArrayListValueAt(STR_CONST_PRIZE_VALUES, iWheelStop);
        }
    }
}
