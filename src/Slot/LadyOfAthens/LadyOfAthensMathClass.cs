/*
 * Abstract base for a six-reel slot math model. It holds weighted tables for multiplier symbol
 * values and for how many burst symbols to add, with separate tables for regular and free-spin
 * play. Subclasses fill these tables through the abstract init methods before the random getters
 * below are used.
 */
namespace RENNOTIA.Foundation.Slot.LadyOfAthens
{
    public abstract class LadyOfAthensMathClass : PhantomMathModel
    {
        protected PhantomWeightTable pwtRegularMultiplierValues;
        protected PhantomWeightTable pwtFreeSpinMultiplierValues;

        /// <summary>
        /// Sized to the maximum plus one, so indexes 0 through 24 are valid and the index equals
        /// the number of eligible spots.
        /// </summary>
        protected PhantomWeightTable[] pwtBurstSymbolsToAdd = new PhantomWeightTable[LOA_MAX_Possible_N_Of_Eligible_Spots + 1];
        protected PhantomWeightTable[] pwtFSBurstSymbolsToAdd = new PhantomWeightTable[LOA_MAX_Possible_N_Of_Eligible_Spots + 1];

        protected const int LOA_MAX_Possible_N_Of_Eligible_Spots = 24;

        public LadyOfAthensMathClass()
        {
            // The Lady of Athens math model is a 6 reel game no matter what
            m_iNumberOfReels = 6;
        }

        public abstract void SetReelProbs(SlotReel[] slotReels);
        public abstract void SetFreeSpinReelProbs(SlotReel[] slotReels);

        public abstract void InitReelProbs(SlotReel[] slotReels);
        public abstract void InitFreeSpinReelProbs(SlotReel[] slotReels);

        protected abstract void InitMultiplierWeightTables();
        protected abstract void InitAwesomeBurstWeightTables();

        // Init the slot symbol pays when the slot grid is initialized
        public abstract void InitSymbolPays(int[,] symbolPays);

        //////////////////////////////////////////////////////
        // gets a random symbol value for the multipler symbols
        //////////////////////////////////////////////////////
        protected int GetRandomMultiplierSymbol(bool bFreeSpins)
        {
            // The mode flag picks which table is drawn from.
            int iRetVal = bFreeSpins ? pwtFreeSpinMultiplierValues.GetRandomID() : pwtRegularMultiplierValues.GetRandomID();

            return iRetVal;
        }

        public int GetNumberOfSymbolsToReplicate(bool bDoingFreeSpins, int nEligiblePositions)
        {
            // nEligiblePositions must be 0 to 24; a value outside that range throws
            // IndexOutOfRangeException, and an unset entry at that index throws
            // NullReferenceException.
            return (bDoingFreeSpins) ? pwtFSBurstSymbolsToAdd[nEligiblePositions].GetRandomID() : pwtBurstSymbolsToAdd[nEligiblePositions].GetRandomID();
        }
    }
}
