using UnityEngine;

using RENNOTIA.Foundation.Slot.Hydra;

namespace RENNOTIA.Foundation.Slot.Hydra.ColossalHD.GiantsGold {
    /// <summary>
    /// Slot math for the colossal-reels game: once per spin it picks one small and one large clump
    /// symbol from a shared weighted index, then maps each clump placeholder on the reels to that
    /// symbol or to a bonus symbol.
    /// </summary>
    public class GiantsGoldMathModel : HydraPhantomMathModel {
        private const string CONST_STR_REEL_KEY_MAIN = "Main";
        private const string CONST_STR_REEL_KEY_FREE = "Free";
        private const string CONST_STR_NUM_FREE_SPINS = "NumberOfFreeSpins";

        // Randomly choose new/colossal symbol for Clumps
        private const string CONST_STR_SMALL_ARRAY_SYMBOL = "SmallArray_Symbol";
        private const string CONST_STR_LARGE_ARRAY_SYMBOL = "LargeArray_Symbol";
        private const string CONST_STR_FS_SMALL_ARRAY_SYMBOL = "FSSmallArray_Symbol";
        private const string CONST_STR_FS_LARGE_ARRAY_SYMBOL = "FSLargeArray_Symbol";

        // Randomly clump with bonus symbols
        private const string CONST_STR_BONUS_CLUMP			= "BonusClump";
        private const string CONST_STR_FS_BONUS_CLUMP		= "FSBonusClump";

        // Randomly choose symbol for clumps
        private const string CONST_STR_SYMBOL_CHOICE_INDEX			= "SymbolChoice_Index";
        private const string CONST_STR_FS_SYMBOL_CHOICE_INDEX		= "FSSymbolChoice_Index";

        // Chosen clump symbols for the current spin: small = 0, large = 1
        private int[] iTempClump;

        // Set each time the clump symbols are chosen
        private bool bIsBonusClump;

        /// <summary>
        /// These keys must match the table names in the game data, or the base class finds no
        /// tables for them.
        /// </summary>
        public GiantsGoldMathModel() : base() {
            // Reel Probability Table Key
            sReelProbKeys.Add(CONST_STR_REEL_KEY_MAIN);
            sReelProbKeys.Add(CONST_STR_REEL_KEY_FREE);

            // FreeSpins Key
            sFSKeys.Add(CONST_STR_NUM_FREE_SPINS);
            // The same free-spins key is added twice, so the list ends up with two identical
            // entries.
            sFSKeys.Add(CONST_STR_NUM_FREE_SPINS);
            
            // Small / Large ArraySymbol Keys
            sValueKeys.Add(CONST_STR_SMALL_ARRAY_SYMBOL);
            sValueKeys.Add(CONST_STR_LARGE_ARRAY_SYMBOL);
            sValueKeys.Add(CONST_STR_FS_SMALL_ARRAY_SYMBOL);
            sValueKeys.Add(CONST_STR_FS_LARGE_ARRAY_SYMBOL);

            // Weight keys
            sWeightKeys.Add(CONST_STR_SYMBOL_CHOICE_INDEX);
            sWeightKeys.Add(CONST_STR_FS_SYMBOL_CHOICE_INDEX);
            sWeightKeys.Add(CONST_STR_BONUS_CLUMP);
            sWeightKeys.Add(CONST_STR_FS_BONUS_CLUMP);
        }

        public override void InitMathVars () {
            // initialize custom variables
            iTempClump = new int[2];

            // The clump array is built before the base runs, so it exists for anything the base
            // init calls.
            base.InitMathVars();
        }


        #region  === GET SYMBOL FUNCS

        /// <summary>
        /// The same random index reads both the small and large value lists, so both lists must be
        /// at least as long as the weight table has ids, and a small and a large pick always come
        /// in pairs. The results are kept in fields, and null is returned.
        /// </summary>
        protected override int[][][] SetHydraClumpSymbols (bool bDoingFreeSpins) {
            // Weight table used to pick the new symbol for the clumps
            string strWeightTableKey        = bDoingFreeSpins ? CONST_STR_FS_SYMBOL_CHOICE_INDEX : CONST_STR_SYMBOL_CHOICE_INDEX;

            // Weight table that decides whether the clumps become bonus symbols
            string strBonusClumpWeightTable = bDoingFreeSpins ? CONST_STR_FS_BONUS_CLUMP : CONST_STR_BONUS_CLUMP;

            //we start with Weights by getting a WeightTable
            PhantomWeightTable pwTable = GetWeightTable(strWeightTableKey);

            // Random index into the value lists
            int iValueIndex = pwTable.GetRandomID();
            
            // We randomize a clump symbol based on Array_Symbol and ArraySize
            iTempClump[0] = bDoingFreeSpins ? GetArrayListValueAt(CONST_STR_FS_SMALL_ARRAY_SYMBOL, iValueIndex) : GetArrayListValueAt(CONST_STR_SMALL_ARRAY_SYMBOL, iValueIndex);
            iTempClump[1] = bDoingFreeSpins ? GetArrayListValueAt(CONST_STR_FS_LARGE_ARRAY_SYMBOL, iValueIndex) : GetArrayListValueAt(CONST_STR_LARGE_ARRAY_SYMBOL, iValueIndex);

            // Bonus clump when the random id is 1
            bIsBonusClump = GetWeightTable(strBonusClumpWeightTable).GetRandomID() == 1 ? true : false;

            return null;
        }

        /// <summary>
        /// Placeholder ids 17-20 and 56-67 are swapped for the spin's chosen symbol; any other id
        /// comes back unchanged.
        /// </summary>
        protected override int GetHydraClumpSymbol (int iClumpIndex, int iReelSetId, int iReel) {
            int iReturnSymbol;
            int iArrayIndex = 0;

            // Reels 5 and up read the large pick and the rest read the small one, so this split
            // must match the reel layout.
            if (iReel >= 5) {
                iArrayIndex = 1;     // small = 0, large = 1
            }

            if (IsClumpSymbol(iClumpIndex)) {
                if (IsBonusClump(iReel)) {
                    iReturnSymbol = GetBonusSymbolID(iArrayIndex);
                }
                else {
                    iReturnSymbol = iTempClump[iArrayIndex];
                }

                // Base symbols 1 and 5 start a run of four small variants, so the offset from
                // clump A picks the matching variant. For example, clump 19 with 5 gives 5 + 2 =
                // 7.
                if (iReturnSymbol == 1 || iReturnSymbol == 5) { 										// IF WE MAKE 1 OR 5 NEW SYMBOL, RETURN CORRECT CLUMP A OR B
                    iReturnSymbol = iReturnSymbol + (iClumpIndex - 17);
                }
                else if (iReturnSymbol == 23 || iReturnSymbol == 35) { 									// IF WE MAKE 23 or 35, RETURN CORRECT CLUMP A or B
                    iReturnSymbol = iReturnSymbol + (iClumpIndex - 56);
                }
            }
            else {
                iReturnSymbol = iClumpIndex;
            }

            return iReturnSymbol;
        }

        // IF THIS SYMBOL - One of the small clump
        protected bool IsMainClumpSymbol(int iClumpIndex) {
            return (iClumpIndex == 17 || iClumpIndex == 18 || iClumpIndex == 19 || iClumpIndex == 20);
        }

        protected bool IsColossalClumpSymbol(int iClumpIndex) {
            return (iClumpIndex == 56 || iClumpIndex == 57 || iClumpIndex == 58 || iClumpIndex == 59 ||
                    iClumpIndex == 60 || iClumpIndex == 61 || iClumpIndex == 62 || iClumpIndex == 63 ||
                    iClumpIndex == 64 || iClumpIndex == 65 || iClumpIndex == 66 || iClumpIndex == 67);
        }

        #endregion

        #region === UTILITIES

        private bool IsBonusClump(int iReelID) {
            if (ReelHasBonusSymbols(iReelID)) {
                return bIsBonusClump;
            }
            else {
                return false;
            }
        }

        private bool ReelHasBonusSymbols(int iReelID) {
            // Only these reels can turn clumps into bonus symbols. In the small/large split they
            // are three small reels and three large reels.
            return (iReelID == 0 || iReelID == 2 || iReelID == 4 || iReelID == 5 || iReelID == 7 || iReelID == 9);
        }

        private int GetBonusSymbolID(int iArrayIndex) {
            // The index is 0 for small and 1 for large, so any nonzero index gives the colossal
            // bonus.
            int iBonusSymbolID = GiantsGoldSlotEnums.SYMBOL_COL_BONUS;                                                 // default : big bonus symbol
            
            if (iArrayIndex == 0) {
                iBonusSymbolID = GiantsGoldSlotEnums.SYMBOL_BONUS;         // 21 : Bonus symbol (the small one)
            }
            
            return iBonusSymbolID;
        }

        protected bool IsClumpSymbol(int iClumpIndex) {
            return IsMainClumpSymbol(iClumpIndex) || IsColossalClumpSymbol(iClumpIndex);
        }

        public bool IsBonusSymbol(int iSymbolID) {
            return IsMainBonusSymbol(iSymbolID) || IsColossalBonusSymbol(iSymbolID);
        }

        protected bool IsMainBonusSymbol(int iSymbolID) {
            return (iSymbolID == GiantsGoldSlotEnums.SYMBOL_BONUS); // 21
        }

        protected bool IsColossalBonusSymbol(int iSymbolID) {
            return (iSymbolID == GiantsGoldSlotEnums.SYMBOL_COL_BONUS);     // 55
        }

        #endregion
    }
}
