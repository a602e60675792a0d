/*
 * Holds the game's math: reel probabilities, pays, the free-spin award and the depth and pressure
 * tuning values. The constructor sizes the reel-probability array with one slot per reel set.
 * CreateReelProbs fills the ten base-game slots by name from mathLoader, and
 * CreateFreeSpinReelProbs fills the free-spin slot. InitSymbolPays registers each symbol's pays
 * and copies them into the caller's table. InitWeightTables builds the reel picker used for the
 * free-spin full reel wild, and the getters expose the values set in InitMathVars.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2014.NemosVoyage
{
    public class NemosVoyageMathClass : PhantomMathModel
    {
        /// <summary>
        /// Stays null until InitWeightTables runs, so GetFSFullReelWildReel needs that call first.
        /// </summary>
        PhantomWeightTable pwtFullReelWild;

        /// <summary>
        /// These six tuning values are zero until InitMathVars assigns them, and callers read them
        /// only through the getters.
        /// </summary>
        int iDepthChangeAmount;
        int iMaxDepth;
        int iPressureChangeAmount;
        int iMaxPressure;
        int iPressureChangeWithIncreaseSymbol;
        int iPressureChangeWithDecreaseSymbol;

        public NemosVoyageMathClass()
        {
            // Allocates only the outer array, with 11 slots indexed by the REEL_SET constants.
            // Each slot stays null until CreateReelProbs or CreateFreeSpinReelProbs stores a
            // loaded set in it.
            iReelProbs = new int[NemosVoyageSlotEnums.REEL_SET_COUNT][][];
        }

        public override void InitMathVars()
        {
            base.InitMathVars();

            iDepthChangeAmount = 2;
            iMaxDepth = 120;
            iPressureChangeAmount = 1;
            iMaxPressure = 120;
            iPressureChangeWithDecreaseSymbol = 25;
            iPressureChangeWithIncreaseSymbol = 12;
        }

        /// <summary>
        /// Returns null for a set that has not been loaded yet. An ID outside 0 to 10 throws
        /// IndexOutOfRangeException.
        /// </summary>
        public int[][] GetReelProbsForSet(int iReelSetID)
        {
            return iReelProbs[iReelSetID];
        }

        protected override void CreateReelProbs()
        {
            // Each feature has a descending and an ascending set. The name strings must match the
            // names in the loaded math data.
            iReelProbs[NemosVoyageSlotEnums.REEL_SET_MAIN_DESCENDING] = mathLoader.GetReelProbs("MainDescending");
            iReelProbs[NemosVoyageSlotEnums.REEL_SET_MAIN_ASCENDING] = mathLoader.GetReelProbs("MainAscending");

            iReelProbs[NemosVoyageSlotEnums.REEL_SET_MULTIPLIER_WILDS_DESCENDING] = mathLoader.GetReelProbs("WildMultipliersDescending");
            iReelProbs[NemosVoyageSlotEnums.REEL_SET_MULTIPLIER_WILDS_ASCENDING] = mathLoader.GetReelProbs("WildMultipliersAscending");

            iReelProbs[NemosVoyageSlotEnums.REEL_SET_PRESSURIZED_WILDS_DESCENDING] = mathLoader.GetReelProbs("PressurizedWildsDescending");
            iReelProbs[NemosVoyageSlotEnums.REEL_SET_PRESSURIZED_WILDS_ASCENDING] = mathLoader.GetReelProbs("PressurizedWildsAscending");

            iReelProbs[NemosVoyageSlotEnums.REEL_SET_STACKED_WILDS_DESCENDING] = mathLoader.GetReelProbs("StackedWildsDescending");
            iReelProbs[NemosVoyageSlotEnums.REEL_SET_STACKED_WILDS_ASCENDING] = mathLoader.GetReelProbs("StackedWildsAscending");

            iReelProbs[NemosVoyageSlotEnums.REEL_SET_SUPER_STACKED_WILDS_DESCENDING] = mathLoader.GetReelProbs("SuperStackedWildsDescending");
            iReelProbs[NemosVoyageSlotEnums.REEL_SET_SUPER_STACKED_WILDS_ASCENDING] = mathLoader.GetReelProbs("SuperStackedWildsAscending");
        }

        protected override void CreateFreeSpinReelProbs()
        {
            iReelProbs[NemosVoyageSlotEnums.REEL_SET_FREE] = mathLoader.GetReelProbs("Free");
        }

        /// <summary>
        /// Awards a fixed 10 spins for three or more bonus symbols and nothing below that, so 2
        /// gives 0 while 3 and 5 both give 10.
        /// </summary>
        public override int GetNumberOfInitialFreeSpins(int nBonusSymbols)
        {
            if (nBonusSymbols >= 3)
                return 10;
            else
                return 0;
        }

        public override void InitSymbolPays(int[][] slotGameSymbolPays)
        {
            /* Wild + Squid */
            int[] crabPays = new int[5] { 0, 0, 40, 75, 300 };
            // The loop at the end reads these arrays back per reel index through GetSymbolPay.
            // With five reels, index 2 gives 40 and index 4 gives 300, and the first two entries
            // pay nothing.
            AddSymbolPay(NemosVoyageSlotEnums.SYMBOL_WILD, crabPays);
            AddSymbolPay(NemosVoyageSlotEnums.SYMBOL_WILD_2X, crabPays);
            AddSymbolPay(NemosVoyageSlotEnums.SYMBOL_WILD_3X, crabPays);
            AddSymbolPay(NemosVoyageSlotEnums.SYMBOL_WILD_4X, crabPays);
            AddSymbolPay(NemosVoyageSlotEnums.SYMBOL_PRESSURIZED_WILD, crabPays);
            AddSymbolPay(NemosVoyageSlotEnums.SYMBOL_STACKED_WILD, crabPays);
            AddSymbolPay(NemosVoyageSlotEnums.SYMBOL_SUPER_STACKED_WILD, crabPays);

            /* Squid */
            int[] starfishPays = crabPays;
            // This is the same array instance as the wild pays, not a copy, so a change to it
            // would change the wild pays as well.
            AddSymbolPay(NemosVoyageSlotEnums.SYMBOL_SQUID_1, starfishPays);
            AddSymbolPay(NemosVoyageSlotEnums.SYMBOL_SQUID_2, starfishPays);
            AddSymbolPay(NemosVoyageSlotEnums.SYMBOL_SQUID_3, starfishPays);
            AddSymbolPay(NemosVoyageSlotEnums.SYMBOL_SQUID_4, starfishPays);

            /* Diver */
            int[] seahorsePays = new int[5] { 0, 0, 25, 65, 200 };
            AddSymbolPay(NemosVoyageSlotEnums.SYMBOL_DIVER_1, seahorsePays);
            AddSymbolPay(NemosVoyageSlotEnums.SYMBOL_DIVER_2, seahorsePays);
            AddSymbolPay(NemosVoyageSlotEnums.SYMBOL_DIVER_3, seahorsePays);
            AddSymbolPay(NemosVoyageSlotEnums.SYMBOL_DIVER_4, seahorsePays);

            /* Captain */
            int[] stingrayPays = new int[5] { 0, 0, 20, 50, 150 };
            AddSymbolPay(NemosVoyageSlotEnums.SYMBOL_CAPTAIN, stingrayPays);

            /* Piranha */
            int[] turtlePays = new int[5] { 0, 0, 20, 40, 125 };
            AddSymbolPay(NemosVoyageSlotEnums.SYMBOL_PIRANHA, turtlePays);

            /* Whale */
            int[] pufferPays = new int[5] { 0, 0, 15, 40, 100 };
            AddSymbolPay(NemosVoyageSlotEnums.SYMBOL_WHALE, pufferPays);

            /* Shark */
            int[] redFishPays = new int[5] { 0, 0, 15, 30, 100 };
            AddSymbolPay(NemosVoyageSlotEnums.SYMBOL_SHARK, redFishPays);

            /* Sextant */
            int[] blueFishPays = new int[5] { 0, 0, 10, 25, 75 };
            AddSymbolPay(NemosVoyageSlotEnums.SYMBOL_SEXTANT, blueFishPays);

            /* Map */
            int[] orangeFishPays = new int[5] { 0, 0, 10, 20, 50 };
            AddSymbolPay(NemosVoyageSlotEnums.SYMBOL_MAP, orangeFishPays);

            /* Harpoon */
            int[] jellyFishPays = new int[5] { 0, 0, 5, 15, 50 };
            AddSymbolPay(NemosVoyageSlotEnums.SYMBOL_HARPOON, jellyFishPays);

			// BONUS
            /* Bonus */
			int[] bonusPays = new int[5] { 0, 0, 0, 0, 0 };
            // All zeros, so the bonus symbol adds no pay through this table.
            AddSymbolPay(NemosVoyageSlotEnums.SYMBOL_BONUS, bonusPays);

            // Copies every symbol's pay on every reel into the caller's table. That table needs at
            // least MAX_SYMBOL_COUNT rows, and each row needs at least m_iNumberOfReels entries.
            for (int symbol = 0; symbol < MAX_SYMBOL_COUNT; symbol++)
            {
                for (int reel = 0; reel < m_iNumberOfReels; reel++)
                    slotGameSymbolPays[symbol][reel] = GetSymbolPay(symbol, reel);
            }
        }

        public override void InitWeightTables()
        {
            base.InitWeightTables();

            pwtFullReelWild = new PhantomWeightTable();
            // With equal weights of 1, each of the five reels is picked with a chance of 1 in 5.
            pwtFullReelWild.Add(NemosVoyageSlotEnums.POSITION_REEL1, 1);
            pwtFullReelWild.Add(NemosVoyageSlotEnums.POSITION_REEL2, 1);
            pwtFullReelWild.Add(NemosVoyageSlotEnums.POSITION_REEL3, 1);
            pwtFullReelWild.Add(NemosVoyageSlotEnums.POSITION_REEL4, 1);
            pwtFullReelWild.Add(NemosVoyageSlotEnums.POSITION_REEL5, 1);
        }

        /// <summary>
        /// Returns one of the POSITION_REEL IDs, from 0 to 4.
        /// </summary>
        public int GetFSFullReelWildReel()
        {
            return pwtFullReelWild.GetRandomID();
        }

        public int GetDepthChangeAmount()
        {
            return iDepthChangeAmount;
        }

        public int GetMaxDepth()
        {
            return iMaxDepth;
        }

        public int GetPressureChangeAmount()
        {
            return iPressureChangeAmount;
        }

        public int GetMaxPressure()
        {
            return iMaxPressure;
        }

        public int GetPressureChangeWithIncreaseSymbol()
        {
            return iPressureChangeWithIncreaseSymbol;
        }

        public int GetPressureChangeWithDecreaseSymbol()
        {
            return iPressureChangeWithDecreaseSymbol;
        }
    }
}
