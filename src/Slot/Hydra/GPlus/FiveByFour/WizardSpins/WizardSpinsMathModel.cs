/*
 * Supplies the per-spin symbol choice for clump positions on the reels. The constructor registers
 * the reel, free-spin and weight-table keys, and each key passed to GetWeightTable below is among
 * them. SetHydraClumpSymbols must run for a spin before GetHydraClumpSymbol. It picks the clump
 * type and symbol into iClump and IsFullClump, which GetHydraClumpSymbol then reads for every
 * clump position of that spin.
 */
using System;


namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByFour.WizardSpins
{
    public class WizardSpinsMathModel : HydraPhantomMathModel
    {
        #region CONST_STR_SYMBOL_KEYS
        private const string CONST_STR_REEL_KEY_MAIN = "Main";
        private const string CONST_STR_REEL_KEY_FREE = "Free";

        private const string CONST_STR_NUM_FREE_SPINS = "FreeSpinsAwarded";
        private const string CONST_STR_NUM_RETRIGGER_FREE_SPINS = "RetriggerFreeSpinsAwarded";

        private const string CONST_STR_BASE_CLUMP_TYPE = "BaseClumpType";
        private const string CONST_STR_BASE_CLUMP_SYMBOL_CHOICE = "BaseFullClumpSymbolChoice";

        private const string CONST_STR_BASE_REEL1_SYMBOL_CHOICE = "BaseReel1SymbolChoice";
        private const string CONST_STR_BASE_REEL2_SYMBOL_CHOICE = "BaseReel2SymbolChoice";
        private const string CONST_STR_BASE_REEL3_SYMBOL_CHOICE = "BaseReel3SymbolChoice";
        private const string CONST_STR_BASE_REEL4_SYMBOL_CHOICE = "BaseReel4SymbolChoice";
        private const string CONST_STR_BASE_REEL5_SYMBOL_CHOICE = "BaseReel5SymbolChoice";

        private const string CONST_STR_FS_CLUMP_TYPE = "FSClumpType";
        private const string CONST_STR_FS_CLUMP_SYMBOL_CHOICE = "FSClumpSymbolChoice";

        #endregion

        /// <summary>
        /// The symbol every clump position takes on a full-clump spin; -1 otherwise.
        /// </summary>
        private int iClump;
        private bool IsFullClump = false;

        /// <summary>
        /// Holds the table last drawn from: first the clump symbol table and, on random-clump
        /// spins, the last per-reel table used.
        /// </summary>
        private PhantomWeightTable pwtSymbolChoice;

        public WizardSpinsMathModel()
        {
			sReelProbKeys.Add( CONST_STR_REEL_KEY_MAIN );
            sReelProbKeys.Add(CONST_STR_REEL_KEY_FREE);

            sFSKeys.Add(CONST_STR_NUM_FREE_SPINS);
            sFSKeys.Add(CONST_STR_NUM_RETRIGGER_FREE_SPINS);

            sWeightKeys.Add(CONST_STR_BASE_CLUMP_TYPE);
            sWeightKeys.Add(CONST_STR_BASE_CLUMP_SYMBOL_CHOICE);

            sWeightKeys.Add(CONST_STR_BASE_REEL1_SYMBOL_CHOICE);
            sWeightKeys.Add(CONST_STR_BASE_REEL2_SYMBOL_CHOICE);
            sWeightKeys.Add(CONST_STR_BASE_REEL3_SYMBOL_CHOICE);
            sWeightKeys.Add(CONST_STR_BASE_REEL4_SYMBOL_CHOICE);
            sWeightKeys.Add(CONST_STR_BASE_REEL5_SYMBOL_CHOICE);

            sWeightKeys.Add(CONST_STR_FS_CLUMP_TYPE);
            sWeightKeys.Add(CONST_STR_FS_CLUMP_SYMBOL_CHOICE);
			
        }
      
		
        /// <summary>
        /// Uses the FS tables during free spins and the base tables otherwise. A symbol is drawn
        /// even when the type is not full, and is then left unused. Type id 1
        /// (CONST_INT_CLUMP_TYPE_FULL) makes the spin a full clump; any other id leaves IsFullClump
        /// false and iClump at -1. Returns null in every case.
        /// </summary>
        protected override int[][][] SetHydraClumpSymbols(bool bDoingFreeSpins)
        {
            //Which Clump Type?
            string strClumpType = bDoingFreeSpins ? CONST_STR_FS_CLUMP_TYPE : CONST_STR_BASE_CLUMP_TYPE;
            string strClumpSymbolType = bDoingFreeSpins ? CONST_STR_FS_CLUMP_SYMBOL_CHOICE : CONST_STR_BASE_CLUMP_SYMBOL_CHOICE;

            PhantomWeightTable pwtClumpType = GetWeightTable(strClumpType);
            pwtSymbolChoice = GetWeightTable(strClumpSymbolType);

            IsFullClump = false;
            int iPickedClump = pwtClumpType.GetRandomID();
            int iPickedSymbol = pwtSymbolChoice.GetRandomID();
            iClump = -1;

            if (iPickedClump == 1)
            {
                IsFullClump = true;
                iClump = iPickedSymbol;
            }

            return null;
        }

        /// <summary>
        /// On a full-clump spin, placeholder index -1 becomes iClump. Otherwise it becomes a fresh
        /// draw from the table of reel iReel, so each reel can show a different symbol. Any other
        /// index is already a symbol id and is returned as is, so 5 stays 5.
        /// </summary>
        protected override int GetHydraClumpSymbol(int iClumpIndex, int iReelSetId, int iReel)
        {
            int symbol;

            if (IsClumpSymbol(iClumpIndex) && IsFullClump)
            {
                symbol = iClump;
            }
            else if (IsClumpSymbol(iClumpIndex) && IsFullClump == false)
            {
                //pick another random symbol from wt
                pwtSymbolChoice = GetWeightTable(GetStringForRandomWeightTable(iReel));
                // The per-reel tables are the base ones, even during free spins.
                symbol = pwtSymbolChoice.GetRandomID();
            }
            else
            {
                symbol = iClumpIndex;
            }

            return symbol;
        }

        private bool IsClumpSymbol(int iClumpIndex)
        {
            return iClumpIndex == WizardSpinsSlotEnums.CONST_INT_CLUMP_SYMBOL_INDEX;
        }

        /// <summary>
        /// Maps reel indexes 0 to 4 to the Reel1 to Reel5 keys; any other index gives an empty
        /// string.
        /// </summary>
        private string GetStringForRandomWeightTable(int iReel)
        {
            switch (iReel)
            {
                case 0: return CONST_STR_BASE_REEL1_SYMBOL_CHOICE;
                case 1: return CONST_STR_BASE_REEL2_SYMBOL_CHOICE;
                case 2: return CONST_STR_BASE_REEL3_SYMBOL_CHOICE;
                case 3: return CONST_STR_BASE_REEL4_SYMBOL_CHOICE;
                case 4: return CONST_STR_BASE_REEL5_SYMBOL_CHOICE;
                default: return string.Empty;
            }
        }
    }
}
