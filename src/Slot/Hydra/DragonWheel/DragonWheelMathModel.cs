using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.DragonWheel
{
    /// <summary>
    /// Math model for the wheel game. It picks weighted reel stops, keeps the best pay per line and
    /// draws wheel stops, prizes and the extra spins and multiplier for each trigger symbol.
    /// </summary>
    public class DragonWheelMathModel : HydraPhantomMathModel
    {
        #region Constants

        private const string STR_CONST_MAIN = "Main";
        private const string STR_CONST_WHEEL_STOP_WEIGHTS = "WheelStopWeights";

        private const string STR_CONST_LINE_5_WILD_PAY = "Line5WildPay";
        private const string STR_CONST_AB_SYMBOL_MIXED_PAY = "ABSymbolsMixedPay";
        private const string STR_CONST_CD_SYMBOL_MIXED_PAY = "CDSymbolMixedPay";
        private const string STR_CONST_AC_SYMBOL_MIXED_PAY = "ACSymbolsMixedPay";
        private const string STR_CONST_BD_SYMBOL_MIXED_PAY = "BDSymbolsMixedPay";

        private const string STR_CONST_WHEEL_PRIZES = "WheelPrizes";

        private const string STR_CONST_SYMBOL_E_MODIFIERS = "SymbolEWheelModifiers";
        private const string STR_CONST_SYMBOL_F_MODIFIERS = "SymbolFWheelModifiers";
        private const string STR_CONST_SYMBOL_G_MODIFIERS = "SymbolGWheelModifiers";
        private const string STR_CONST_SYMBOL_H_MODIFIERS = "SymbolHWheelModifiers";

        private const string STR_CONST_LINE_PAY_VALUES = "LinePayValues";
        private const string STR_CONST_TOTAL_PAYLINE_MULTIPLIERS = "TotalPaylineMultiplier";
        private const string STR_CONST_EXCLUDED_SYMBOL_CATEGORIES = "ExcludedSymbolCategories";

        /// <summary>
        /// Payline index that may claim combo 0 in GetPayForPayline.
        /// </summary>
        private const int CONST_JACKPOT_PAYLINE = 4;

        /// <summary>
        /// The symbol IDs by the names the asset map and the bonus wheel use; the values are
        /// DragonWheelSlotEnums' SYMBOL_ IDs (the pay symbol is E).
        /// </summary>
        public const int Symbol_Wild = DragonWheelSlotEnums.SYMBOL_WILD;
        public const int Symbol_A = DragonWheelSlotEnums.SYMBOL_A;
        public const int Symbol_B = DragonWheelSlotEnums.SYMBOL_B;
        public const int Symbol_C = DragonWheelSlotEnums.SYMBOL_C;
        public const int Symbol_D = DragonWheelSlotEnums.SYMBOL_D;
        public const int Symbol_Pay = DragonWheelSlotEnums.SYMBOL_E;
        public const int Symbol_BonusA = DragonWheelSlotEnums.SYMBOLBONUS_A;
        public const int Symbol_BonusB = DragonWheelSlotEnums.SYMBOLBONUS_B;
        public const int Symbol_BonusC = DragonWheelSlotEnums.SYMBOLBONUS_C;
        public const int Symbol_WheelA = DragonWheelSlotEnums.SYMBOLWHEEL_A;
        public const int Symbol_WheelB = DragonWheelSlotEnums.SYMBOLWHEEL_B;
        public const int Symbol_Blank = DragonWheelSlotEnums.SYMBOL_BLANK;
        #endregion

        /// <summary>
        /// Indexed by reel number, so its length must match NUM_REELS.
        /// </summary>
        private string[] strWeightedReels = new string[] { "WeightedReel1", "WeightedReel2", "WeightedReel3" };

        public DragonWheelMathModel() : base()
        {
            //GLF_STYLE: BONUSWHEEL2
            // we need to change a very small amount of base class behavior
            // requiring baseclass to add overridable methods
            // we want the baseclass to look for these keys
            bEvaluatePayoutsInMathModel = true;

            // reel stops key
            sReelProbKeys.Add(STR_CONST_MAIN);

            // weight keys
            sWeightKeys.Add(strWeightedReels[0]);
            sWeightKeys.Add(strWeightedReels[1]);
            sWeightKeys.Add(strWeightedReels[2]);
            // The wheel stop table is loaded with the reel weights so GetNextWheelStop can draw
            // from it.
            sWeightKeys.Add(STR_CONST_WHEEL_STOP_WEIGHTS);

            // array keys
            sValueKeys.Add(STR_CONST_LINE_5_WILD_PAY);
            sValueKeys.Add(STR_CONST_AB_SYMBOL_MIXED_PAY);
            sValueKeys.Add(STR_CONST_CD_SYMBOL_MIXED_PAY);
            sValueKeys.Add(STR_CONST_AC_SYMBOL_MIXED_PAY);
            sValueKeys.Add(STR_CONST_BD_SYMBOL_MIXED_PAY);
            sValueKeys.Add(STR_CONST_WHEEL_PRIZES);
            sValueKeys.Add(STR_CONST_SYMBOL_E_MODIFIERS);
            sValueKeys.Add(STR_CONST_SYMBOL_F_MODIFIERS);
            sValueKeys.Add(STR_CONST_SYMBOL_G_MODIFIERS);
            sValueKeys.Add(STR_CONST_SYMBOL_H_MODIFIERS);
            sValueKeys.Add(STR_CONST_LINE_PAY_VALUES);
            sValueKeys.Add(STR_CONST_TOTAL_PAYLINE_MULTIPLIERS);
            // Another array has been added - because the hydramathmodel checks array entries against paylines
            // this array will be longer than the number of paylines, so we want to make sure it doesn't do that check.
            sValueKeys.Add(STR_CONST_EXCLUDED_SYMBOL_CATEGORIES);
        }

        protected override int GetRandomStopForReel(int iReelSetId, int iReel)
        {
            // retrieve the random id from the reel weights. the weights for this game correspond to actual
            // tile stops
            int iRandomId = GetWeightTable(strWeightedReels[iReel]).GetRandomID();
            int iReelTileLength = iReelProbs[iReelSetId][iReel].Length;

            //GLF_HACK: BONUSWHEEL2
            // Add iReelTileLength to the generated tile stop and apply the modulus operator on the
            // tilestop to account for retrieving tile stops that are not positive. For ex: If the generated
            // reel index is -3  and the tile length is 21, the calculation (-3 + 21) % 21 gives you the index at 18.

            // Really if you are retrieving a value that corresponds directly to a tile stop, from a reel weight, your
            // reels should not have several empty tile stops on each reel to offset that value.
            const int CONST_REEL_OFFSET = 3;
            // Weight IDs sit three above the real tile stop, so the offset is taken off and the
            // tile length added before the modulus to keep the result in range. With 21 tiles, ID
            // 0 gives (0 - 3 + 21) % 21 = 18, and ID 5 gives 2.
            return ((iRandomId - CONST_REEL_OFFSET + iReelTileLength) % iReelTileLength);
        }

        protected override long GetPayForPayline(List<int> iPossiblePayCombos, int iPayline, bool bIsPatternPay = false)
        {
            // With an empty combo list this stays zero and iTrackedPayCombination is left
            // unchanged.
            long lPay = 0;

            if (iPossiblePayCombos.Count == 0)
            {
                return lPay;
            }

            //GLF_STYLE: BONUSWHEEL2
            // Mixed Combos are listed first when evaluating payout combinations, followed by the Line 1-4 Wild Combo,
            // and then followed by Line 5 Wild Combo. The highest paying line 5 wild combo is listed last, so we need to iterate
            // through all possible combos and find the combo that has the highest pay rather than simply returning the 
            // first entry like HydraMathModel does.
            foreach (int iPayCombo in iPossiblePayCombos)
            {
                long lPayCandidateStore = palLinePayValues.At(iPayCombo);

                // Combo 0 ends the search at once. Only the jackpot payline is paid from entry 0;
                // every other line takes entry 1 in its place, and any best pay found so far is
                // dropped.
                if (iPayCombo == 0)
                {
                    if(iPayline == CONST_JACKPOT_PAYLINE)
                    {
                        lPay = palLinePayValues.At(iPayCombo);
                        iTrackedPayCombination = iPayCombo;
                        break;
                    }
                    else
                    {
                        lPay = palLinePayValues.At(iPayCombo+1);
                        iTrackedPayCombination = iPayCombo + 1;
                        break;
                    }
                }

                // Only a strictly higher pay replaces the current one, so on a tie the earlier
                // combo stays tracked.
                if (lPayCandidateStore > lPay)
                {
                    lPay = lPayCandidateStore;
                    iTrackedPayCombination = iPayCombo;
                }
            }

            return lPay;
        }

        public int GetNextWheelStop()
        {
            return GetWeightTable(STR_CONST_WHEEL_STOP_WEIGHTS).GetRandomID();
        }

        public long GetPrizeForWheelStop(int iWheelStop)
        {
            return GetArrayListValueAt(STR_CONST_WHEEL_PRIZES, iWheelStop);
        }

        public List<int> GetWheelSpinsAndMultiplier(int iTriggerSymbolID)
        {
            // A symbol with no mapping gives an empty key, and both lookups below use that key.
            string strConditions = MapSymbolIndexToWheelConditions(iTriggerSymbolID);
            List<int> wheelConditions = new List<int>();

            // Entry 0 is the extra spins and entry 1 is the multiplier, always in that order.
            wheelConditions.Add(GetArrayListValueAt(strConditions, 0));
            wheelConditions.Add(GetArrayListValueAt(strConditions, 1));

            return wheelConditions;
        }

        /// <summary>
        /// Only the two bonus and two wheel symbols have modifier arrays, and each maps to one of
        /// the E to H keys.
        /// </summary>
        private string MapSymbolIndexToWheelConditions(int iSymbol)
        {
            string strWheelModifiers = string.Empty;

            // This is a bit hackish - there isn't a nice way to map between our symbol IDs and the
            // key value for our wheel conditions: extraspins and multipliers.
            switch (iSymbol)
            {
                case DragonWheelSlotEnums.SYMBOLBONUS_B:
                    strWheelModifiers = STR_CONST_SYMBOL_E_MODIFIERS;
                    break;
                case DragonWheelSlotEnums.SYMBOLBONUS_C:
                    strWheelModifiers = STR_CONST_SYMBOL_F_MODIFIERS;
                    break;
                case DragonWheelSlotEnums.SYMBOLWHEEL_A:
                    strWheelModifiers = STR_CONST_SYMBOL_G_MODIFIERS;
                    break;
                case DragonWheelSlotEnums.SYMBOLWHEEL_B:
                    strWheelModifiers = STR_CONST_SYMBOL_H_MODIFIERS;
                    break;
                default:
                    strWheelModifiers = string.Empty;
                    break;
            }

            return strWheelModifiers;
        }

    }
}
