/*
 * Supplies the reel-stop, clump and prize values for the game from named weight tables and value
 * tables. The constructor registers the keys for the "Main" and "Free" reel sets: ten per-reel
 * weight keys, the clump and prog-trigger weight keys, and four value keys. Each spin,
 * SetHydraClumpSymbols draws whether prog symbols stay and which symbol fills clump slots.
 * GetHydraClumpSymbol then reads those two values, so the draw must come first within a spin.
 */
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.SuperRiseOfRa
{
    public class SuperRiseOfRaMathModel : HydraPhantomMathModel
    {
        private const string REEL_WEIGHT_INFIX = "_Reel_Weights_R_";
        private const string CLUMP_WEIGHTS = "Clump_Weights";
        private const string PROG_TRIG = "Prog_Trig";

        private const string FS_COUNT = "FS_Count";
        private const string FS_MULT = "FS_Mult";

        private const string SCATTER_PAY = "Scatter_Pay";
        private const string PROG_PAY = "Prog_Pay";

        private const int REEL_COUNT = 5;
        private const int REEL_SET_COUNT = 2;
        private const int VISIBLE_ROW_COUNT = 4;

        private const int VELRANEX_ROW_OFFSET = -2;

        private const int DO_IT = 1;
        private const int CLUMP_ID = -1;
        private const int SCATTER_COUNT = 2;

        /// <summary>
        /// The position in this array is the reel-set id, matching REELSET_BaseGame and
        /// REELSET_FreeSpins.
        /// </summary>
        private readonly string[] sReelSets = { "Main", "Free" };

        private bool bDoProg;
        private Dictionary<int, int> dSymbolMap;
        private int iClump;

        public SuperRiseOfRaMathModel()
        {
            for (int setIndex = 0; setIndex < REEL_SET_COUNT; setIndex++)
            {
                string thisSet = sReelSets[setIndex];
                sReelProbKeys.Add(thisSet);
                for (int reelIndex = 0; reelIndex < REEL_COUNT; reelIndex++)
                {
                    // Builds keys such as "Main_Reel_Weights_R_0" through "Free_Reel_Weights_R_4";
                    // GetNextReelStop rebuilds the same names.
                    sWeightKeys.Add(thisSet + REEL_WEIGHT_INFIX + reelIndex);
                }
            }
            sWeightKeys.Add(CLUMP_WEIGHTS);
            sWeightKeys.Add(PROG_TRIG);

            sValueKeys.Add(FS_COUNT);
            sValueKeys.Add(FS_MULT);

            sValueKeys.Add(SCATTER_PAY);
            sValueKeys.Add(PROG_PAY);

            dSymbolMap = new Dictionary<int, int>();
            // When no prog is drawn, each envelope symbol is replaced by a plain symbol; both TEN
            // envelopes map to SYMBOL_J.
            dSymbolMap.Add(SuperRiseOfRaSlotEnums.SYMBOL_ENV_QUEEN_R, SuperRiseOfRaSlotEnums.SYMBOL_H);
            dSymbolMap.Add(SuperRiseOfRaSlotEnums.SYMBOL_ENV_JACK_R, SuperRiseOfRaSlotEnums.SYMBOL_I);
            dSymbolMap.Add(SuperRiseOfRaSlotEnums.SYMBOL_ENV_TEN_R, SuperRiseOfRaSlotEnums.SYMBOL_J);
            dSymbolMap.Add(SuperRiseOfRaSlotEnums.SYMBOL_ENV_TEN_L, SuperRiseOfRaSlotEnums.SYMBOL_J);
        }
        
        public override int GetNextReelStop(int iReelSetId, int iReel)
        {
            string sRSet = sReelSets[iReelSetId];
            int id = GetWeightTable(sRSet + REEL_WEIGHT_INFIX + iReel).GetRandomID();
            int reelLength = iReelProbs[iReelSetId][iReel].Length;
            // Shifts the drawn id back two positions and wraps it around the reel. With a reel
            // length of 30, id 0 gives 28 and id 5 gives 3. Adding reelLength first keeps ids 0
            // and 1 from giving a negative result, because C# % keeps the sign.
            return ((id + VELRANEX_ROW_OFFSET) + reelLength) % reelLength;
        }

        protected override int[][][] SetHydraClumpSymbols(bool bDoingFreeSpins)
        {
            // Both draws are stored for the GetHydraClumpSymbol calls that follow in the same
            // spin.
            bDoProg = GetWeightTable(PROG_TRIG).GetRandomID() == DO_IT;
            iClump = GetWeightTable(CLUMP_WEIGHTS).GetRandomID();
            return null;
        }

        protected override int GetHydraClumpSymbol(int iClumpIndex, int iReelSetId, int iReel)
        {
            int iSymbol = iClumpIndex;
            // With bDoProg false, 17 becomes 13. A clump slot of -1 takes the drawn iClump, and
            // any other index passes through unchanged.
            if (IsProgSymbol(iClumpIndex) && !bDoProg)
            {
                iSymbol = dSymbolMap[iClumpIndex];
            }
            else if (iClumpIndex == CLUMP_ID)
            {
                iSymbol = iClump;
            }
            return iSymbol;
        }

        private bool IsProgSymbol(int iSymbol)
        {
            // Depends on the four envelope constants staying contiguous from 16 to 19.
            return (iSymbol >= SuperRiseOfRaSlotEnums.SYMBOL_ENV_QUEEN_R && iSymbol <= SuperRiseOfRaSlotEnums.SYMBOL_ENV_TEN_L);
        }

        public int GetProgPay()
        {
            return GetArrayListValueAt(PROG_PAY, 0);
        }

        public int[] GetScatterPay()
        {
            // Yields a five-entry array whose only nonzero slot is index 2, filled from the
            // SCATTER_PAY value at that same index.
            return new int[] {0, 0, GetArrayListValueAt(SCATTER_PAY, SCATTER_COUNT), 0, 0};
        }

        public PhantomPickemPrize GetFreeSpinsAndMult(int iPickID)
        {
            // The pick id selects the same position in both the count table and the multiplier
            // table.
            return new PhantomPickemPrize(GetArrayListValueAt(FS_COUNT, iPickID), GetArrayListValueAt(FS_MULT, iPickID));
        }
    }
}
