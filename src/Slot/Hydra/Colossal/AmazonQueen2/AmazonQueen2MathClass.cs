/*
 * Reads the game's value tables, weight tables, paytable and reel strips from mathLoader, and
 * rewrites the strips before each spin. Set 0 holds the main game and set 1 the free spins.
 * SetReelProbs first draws a shared clump choice and a bonus-clump flag via SetTempClump. It then
 * rebuilds two views of each strip from the untouched iReelProbsCopy. The live iReelProbs gets a
 * single mystery id in every clump position, while iReelProbsWithClumpsRevealed gets the chosen
 * symbol there, which GetSymbolToReveal later reads by stop position and row. Reels 0 to 4 draw
 * from the small arrays and reels 5 and up from the large ones.
 */
using UnityEngine;
using MathLoaderValueTable = RENNOTIA.Foundation.PhantomArrayList<int>;

namespace RENNOTIA.Foundation.Slot.Hydra.Colossal.AmazonQueen2
{
	public class AmazonQueen2MathClass : HydraColossalMathClass
    {
        /// <summary>
        /// Indexed as [reel set][reel][stop]. Each strip here has its clump entries replaced with
        /// this spin's chosen symbol, while iReelProbs holds mystery ids in those same spots.
        /// </summary>
        private int[][][] iReelProbsWithClumpsRevealed;
        /// <summary>
        /// Slot [0] is used for reels 0 to 4 and slot [1] for reels 5 and up; both come from one
        /// shared choice index in SetTempClump.
        /// </summary>
        protected int[] iTempClump;
        /// <summary>
        /// Drawn once per spin and applied to every reel that ReelHasBonusSymbols accepts.
        /// </summary>
        protected bool bIsBonusClump;

        /// <summary>
        /// Index 0 is the main game and index 1 is free spins, as filled in InitWeightTables.
        /// </summary>
        private PhantomWeightTable[] pwt_SymbolChoiceIndex;
        private PhantomWeightTable[] pwt_IsBonusClump;

        /// <summary>
        /// Row [0] is copied from the small array and row [1] from the large array. Entries are
        /// picked by a SymbolChoice weight-table id.
        /// </summary>
        private int[][] mainSymbolReference;
        private int[][] freeSpinSymbolReference;

        public AmazonQueen2MathClass()
        {
            // Only the two outer slots are created here; CreateReelProbs fills slot 0 and
            // CreateFreeSpinReelProbs fills slot 1.
            iReelProbsWithClumpsRevealed = new int[2][][];
        }

        /// <summary>
        /// Copies the value tables into plain int arrays and fills nFreeSpins, then calls the base,
        /// so all of these are set before the base initialization runs.
        /// </summary>
        public override void InitMathVars()
        {
            iTempClump = new int[2];
            mainSymbolReference = new int[2][];
            freeSpinSymbolReference = new int[2][];

            var mainBonusArrays = new MathLoaderValueTable[2];
            var freeSpinBonusArrays = new MathLoaderValueTable[2];

            mainBonusArrays[0] = mathLoader.GetValueTable("SmallArray_Symbol");
            mainBonusArrays[1] = mathLoader.GetValueTable("LargeArray_Symbol");

            freeSpinBonusArrays[0] = mathLoader.GetValueTable("FSSmallArray_Symbol");
            freeSpinBonusArrays[1] = mathLoader.GetValueTable("FSLargeArray_Symbol");

            // Entries keep the value-table order, because SetTempClump indexes them directly with
            // a weight-table id.
            for(int i = 0; i < 2; i++)
            {
                mainSymbolReference[i] = new int[mainBonusArrays[i].Size()];
                freeSpinSymbolReference[i] = new int[freeSpinBonusArrays[i].Size()];

                for(int j = 0; j < mainBonusArrays[i].Size(); j++)
                {
                    mainSymbolReference[i][j] = mainBonusArrays[i].At(j);
                }

                for(int j = 0; j < freeSpinBonusArrays[i].Size(); j++)
                {
                    freeSpinSymbolReference[i][j] = freeSpinBonusArrays[i].At(j);
                }
            }

            var numberOfSpinsForBonus = mathLoader.GetValueTable("NumberOfFreeSpins");

            // nFreeSpins[n] is the number of spins awarded for an argument of n in
            // GetNumberOfInitialFreeSpins.
            nFreeSpins = new int[numberOfSpinsForBonus.Size()];

            for(int i = 0; i < numberOfSpinsForBonus.Size(); i++)
            {
                nFreeSpins[i] = numberOfSpinsForBonus.At(i);
            }

            base.InitMathVars();
        }

        public override void InitWeightTables()
        {
            base.InitWeightTables();
            pwt_SymbolChoiceIndex = new PhantomWeightTable[2];
            pwt_IsBonusClump = new PhantomWeightTable[2];

            pwt_SymbolChoiceIndex[0] = mathLoader.GetWeightTable("SymbolChoice_Index");
            pwt_SymbolChoiceIndex[1] = mathLoader.GetWeightTable("FSSymbolChoice_Index");
            pwt_IsBonusClump[0] = mathLoader.GetWeightTable("BonusClump");
            pwt_IsBonusClump[1] = mathLoader.GetWeightTable("FSBonusClump");
        }

        /// <summary>
        /// Registers 70 rows from pay array 0, then writes GetSymbolPay back for each symbol and
        /// reel. The paytable needs at least 70 rows, and slotGameSymbolPays must be at least
        /// MAX_SYMBOL_COUNT by m_iNumberOfReels.
        /// </summary>
        public override void InitSymbolPays(int[][] slotGameSymbolPays)
        {
            int[][] paytable = mathLoader.GetSymbolPayArray(0);

            for (int i = 0; i < 70; ++i)
            {
                AddSymbolPay(i, paytable[i]);
            }

            for (int i_symbol = 0; i_symbol < MAX_SYMBOL_COUNT; i_symbol++)
            {
                for (int i_reel = 0; i_reel < m_iNumberOfReels; i_reel++)
                {
                    slotGameSymbolPays[i_symbol][i_reel] = GetSymbolPay(i_symbol, i_reel);
                }
            }
        }

        /// <summary>
        /// Loads the Main strips and makes two element-by-element copies. iReelProbsCopy keeps the
        /// loaded values for SetReelProbs to read on every spin, and iReelProbsWithClumpsRevealed
        /// starts with the same values.
        /// </summary>
        protected override void CreateReelProbs()
        {
            iReelProbs[0] = mathLoader.GetReelProbs("Main");
            iReelProbsCopy[0] = new int[iReelProbs[0].Length][];
            iReelProbsWithClumpsRevealed[0] = new int[iReelProbs[0].Length][];

            for (int i = 0; i < iReelProbs[0].Length; i++)
            {
                iReelProbsCopy[0][i] = new int[iReelProbs[0][i].Length];
                iReelProbsWithClumpsRevealed[0][i] = new int[iReelProbs[0][i].Length];
                for (int j = 0; j < iReelProbs[0][i].Length; j++)
                {
                    iReelProbsCopy[0][i][j] = iReelProbs[0][i][j];
                    iReelProbsWithClumpsRevealed[0][i][j] = iReelProbs[0][i][j];
                }
            }
        }

        /// <summary>
        /// Does the same as CreateReelProbs, but for the Free strips in slot 1.
        /// </summary>
        protected override void CreateFreeSpinReelProbs()
        {
            iReelProbs[1] = mathLoader.GetReelProbs("Free");
            iReelProbsCopy[1] = new int[iReelProbs[1].Length][];
            iReelProbsWithClumpsRevealed[1] = new int[iReelProbs[1].Length][];

            for (int i = 0; i < iReelProbs[1].Length; i++)
            {
                iReelProbsCopy[1][i] = new int[iReelProbs[1][i].Length];
                iReelProbsWithClumpsRevealed[1][i] = new int[iReelProbs[1][i].Length];
                for (int j = 0; j < iReelProbs[1][i].Length; j++)
                {
                    iReelProbsCopy[1][i][j] = iReelProbs[1][i][j];
                    iReelProbsWithClumpsRevealed[1][i][j] = iReelProbs[1][i][j];
                }
            }
        }

        public override int[] GetScatterPayout(int iSymbolID)
        {
		    // Every symbol gets a fresh array of six zeros.
		    return new int[6];
        }

        public override int GetNumberOfInitialFreeSpins(int nBonusSymbolsLandedOnAtLeastThreeReels)
        {
            // The count indexes nFreeSpins directly, so it must lie between 0 and the table length
            // minus 1; otherwise an IndexOutOfRangeException is thrown.
            return nFreeSpins[nBonusSymbolsLandedOnAtLeastThreeReels];
        }

        public override int GetNumberOfRetriggerFreeSpins(int nBonusSymbolsLandedOnAtLeastThreeReels)
        {
            // A retrigger awards the same table value as the initial trigger.
            return GetNumberOfInitialFreeSpins(nBonusSymbolsLandedOnAtLeastThreeReels);
        }

        protected override void SetReelProbs(bool bDoingFreeSpins)
        {
            // The base runs first; afterwards only the strips of the current set are rewritten.
            base.SetReelProbs(bDoingFreeSpins);

            int i;
            int j;

            int iFreeSpinOffset = bDoingFreeSpins ? 1 : 0;

            // The clump choice is drawn before the rewrite, so every clump entry on every reel
            // this spin resolves against the same draw.
            SetTempClump(bDoingFreeSpins);

            for (i = 0; i < iReelProbs[iFreeSpinOffset].Length; i++)
            {
                for (j = 0; j < iReelProbs[iFreeSpinOffset][i].Length; j++)
                {
                    // The source is iReelProbsCopy rather than iReelProbs, because the next line
                    // overwrites iReelProbs with mystery ids and reading it would lose the clump
                    // ids on later spins. For example, entry 19 on main reel 1 becomes
                    // iTempClump[0] (offset adjusted) in the revealed strip and 22 in the live
                    // strip.
                    iReelProbsWithClumpsRevealed[iFreeSpinOffset][i][j] = GetClumpSymbol(iReelProbsCopy[iFreeSpinOffset][i][j], i);
                    iReelProbs[iFreeSpinOffset][i][j] = GetMysterySymbol(iReelProbsCopy[iFreeSpinOffset][i][j], i);
                }
            }
        }

        /// <summary>
        /// The bonus flag only applies on the reels that ReelHasBonusSymbols accepts; every other
        /// reel always takes the ordinary clump.
        /// </summary>
        private bool IsBonusClump(int iReelID)
        {
            if (ReelHasBonusSymbols(iReelID))
            {
                return bIsBonusClump;
            }

            return false;
        }

        private bool ReelHasBonusSymbols(int iReelID)
        {
            // The accepted reels are 0, 2 and 4 from the first group and 5, 7 and 9 from the
            // second.
            if (iReelID == 0 || iReelID == 2 || iReelID == 4 || iReelID == 5 || iReelID == 7 || iReelID == 9)
            {
                return true;
            }

            return false;
        }

        private int GetBonusSymbolID(int iArrayIndex)
        {           
            // Index 0 gives 17 and any other index gives 56, the same ids that IsMainBonusSymbol
            // and IsColossalBonusSymbol test for.
            int ibonusSymbolID = iArrayIndex == 0 ? 17 : 56;

            return ibonusSymbolID;
        }

        private int GetTempClump (int iArrayIndex)
        {
            return iTempClump[iArrayIndex];
        }

        /// <summary>
        /// Picks array 0 for reels 0 to 4 and array 1 for reels 5 and up. A clump entry becomes the
        /// bonus id or the temp clump, and non-clump entries pass through unchanged.
        /// </summary>
        protected override int GetClumpSymbol(int iSymbolIndex, int iReelId)
        {
            int symbolID;

            int i_reelIndex = 0;

            if(iReelId >= 5)
            {
                i_reelIndex = 1;
            }

            if (IsClumpSymbol(iSymbolIndex))
            {
                if (IsBonusClump(iReelId))
                {
                    symbolID = GetBonusSymbolID(i_reelIndex);
                }
                else
                {
                    symbolID = GetTempClump(i_reelIndex);
                }

                //offsets the id for the special transfer sequences
                if (symbolID == 1 || symbolID == 5)
                {
                    // Worked example: temp clump 1 on strip entry 20 gives 1 + (20 - 18) = 3,
                    // while entry 18 leaves it at 1. The bonus ids 17 and 56 never match this test
                    // or the next.
                    symbolID += iSymbolIndex - 18;
                }

                if (symbolID == 24 || symbolID == 36)
                {
                    // Worked example: temp clump 24 on entry 59 gives 24 + 2 = 26, and on entry 68
                    // gives 35. This test runs after the previous one on the possibly adjusted id.
                    symbolID += iSymbolIndex - 57;
                }
            }
            else
            {
                symbolID = iSymbolIndex;
            }
            
            return symbolID;
        }

        /// <summary>
        /// Clump entries become 22 on reels 0 to 4 and 69 on reels 5 and up; every other entry is
        /// returned as is.
        /// </summary>
        private int GetMysterySymbol(int iSymbolIndex, int iReelId)
        {
            int symbolID = iSymbolIndex;
            int mysteryID = 22;

            if (iReelId >= 5)
            {
                mysteryID = 69;
            }

            if (IsClumpSymbol(iSymbolIndex))
            {
                symbolID = mysteryID;
            }

            return symbolID;
        }

        /// <summary>
        /// Clump ids are 18 to 21 on the main side and 57 to 68 on the colossal side.
        /// </summary>
        protected bool IsClumpSymbol(int iClumpIndex)
        {
            return IsMainClumpSymbol(iClumpIndex) || IsColossalClumpSymbol(iClumpIndex);
        }

        protected bool IsMainClumpSymbol(int iClumpIndex)
        {
            return iClumpIndex == 18 || iClumpIndex == 19 || iClumpIndex == 20 || iClumpIndex == 21;
        }
        
        protected bool IsColossalClumpSymbol(int iClumpIndex)
        {
          return iClumpIndex == 57 || iClumpIndex == 58 || iClumpIndex == 59 || iClumpIndex == 60 || iClumpIndex == 61 || iClumpIndex == 62 || iClumpIndex == 63 || iClumpIndex == 64 || iClumpIndex == 65 || iClumpIndex == 66 || iClumpIndex == 67 || iClumpIndex == 68;
        }

        protected void SetTempClump(bool bDoingFreeSpins)
        {
            int iFreeSpinOffset = bDoingFreeSpins ? 1 : 0;

            // A single draw serves both arrays, so both reel groups take the same row position.
            // The id must therefore be a valid index into both arrays of the current mode.
            int symbolOffsetChoice = pwt_SymbolChoiceIndex[iFreeSpinOffset].GetRandomID();

            int smallArrayOffset = 0;
            int largeArrayOffset = 1;

            iTempClump[smallArrayOffset] = GetSymbolID(bDoingFreeSpins, smallArrayOffset, symbolOffsetChoice);
            iTempClump[largeArrayOffset] = GetSymbolID(bDoingFreeSpins, largeArrayOffset, symbolOffsetChoice);

            // Only weight-table id 1 makes this spin a bonus clump; any other id gives the
            // ordinary clump.
            bIsBonusClump = pwt_IsBonusClump[iFreeSpinOffset].GetRandomID() == 1 ? true : false;
        }

        private int GetSymbolID(bool bDoingFreeSpins, int iArrayIndex, int symbolChoice)
        {
            return bDoingFreeSpins ? freeSpinSymbolReference[iArrayIndex][symbolChoice] : mainSymbolReference[iArrayIndex][symbolChoice];
        }

        /// <summary>
        /// Wraps around the revealed strip. For example, with a strip of length 30, stop 28 and row
        /// 3, (28 + 3) % 30 = 1.
        /// </summary>
        public int GetSymbolToReveal(int iReelSetID, int iReelStopPosition, int iReelID, int iRowID)
        {
           // This line runs outside the try, so the set and reel ids must be valid here; only the
           // final element read is guarded.
           int nIndex = (iReelStopPosition + iRowID) % iReelProbsWithClumpsRevealed[iReelSetID][iReelID].Length;
           int iSymbolToReveal = 0;
           try {
		        iSymbolToReveal = iReelProbsWithClumpsRevealed[iReelSetID][iReelID][nIndex];
           } catch {
		       Debug.Log("Cannot work with set id: " + iReelSetID + ", reel id: " + iReelID + ", location: " + nIndex);
           }
		    return iSymbolToReveal;
        }

        protected override bool IsColossalBonusSymbol(int iSymbolID)
        {
            return iSymbolID == 56;
        }

        protected override bool IsMainBonusSymbol(int iSymbolID)
        {
            return iSymbolID == 17;
        }
    }
}
