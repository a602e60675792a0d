/*
 * Picks, on each spin, which symbol the four reveal symbols turn into on each of the five reels,
 * and looks that choice up later. SetHydraClumpSymbols draws a symbol from the base or free-spin
 * reveal weights, then fills a 4×5 table before the base class runs. If the pick is the bonus
 * symbol, a second weight draw selects a config integer, and its 20 flags decide which cells
 * become the purple bonus and which stay the plain bonus. Any other pick fills every cell with
 * that one symbol. GetSymbolsToReveal reads the table afterwards, so it only holds a spin's result
 * once SetHydraClumpSymbols has run.
 */
using System.Collections.Generic;
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra.BladeHD;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.BierHaus200HD
{
    public class BierHaus200HDMathModel : HydraPhantomMathModel
    {
        /// <summary>
        /// Four reveal symbols times five reels gives the 20 cells walked by both fill methods.
        /// </summary>
        private const int NUM_REEL_REVEAL_COMBINATIONS = 20;
        const string STR_CONST_MAIN = "Main";
        const string STR_CONST_FREE = "Free";
        const string STR_CONST_BASE_REVEAL = "BaseRevealWeights";
        const string STR_CONST_FS_REVEAL = "FSRevealWeights";

        const string STR_CONST_BASE_BONUS_REVEAL = "BaseBonusRevealWeights";
        const string STR_CONST_FS_BONUS_REVEAL = "FSBonusRevealWeights";

        const string STR_CONST_BASE_BONUS_REVEAL_CONFIG = "BaseBonusRevealConfig";
        const string STR_CONST_FS_BONUS_REVEAL_CONFIG = "FSBonusRevealConfig";
        const string STR_CONST_FREESPINS_AWARDED = "FreeSpinsAwarded";

        private int[][] iSymbolsToReveal;
        /// <summary>
        /// Maps the reveal symbol ids 14 to 17 to rows 0 to 3 of iSymbolsToReveal.
        /// </summary>
        private Dictionary<int, int> RevealLookupForArray = new Dictionary<int, int>(4);
        private int iSymbolToReveal = -1;

        /// <summary>
        /// The key names added here are the table names the base class is given; the same strings
        /// are used below to fetch weights and values.
        /// </summary>
        public BierHaus200HDMathModel() : base()
        {
            sReelProbKeys.Add(STR_CONST_MAIN);
            sReelProbKeys.Add(STR_CONST_FREE);

            sWeightKeys.Add(STR_CONST_BASE_REVEAL);
            sWeightKeys.Add(STR_CONST_FS_REVEAL);
            sWeightKeys.Add(STR_CONST_BASE_BONUS_REVEAL);
            sWeightKeys.Add(STR_CONST_FS_BONUS_REVEAL);

            sValueKeys.Add(STR_CONST_BASE_BONUS_REVEAL_CONFIG);
            sValueKeys.Add(STR_CONST_FS_BONUS_REVEAL_CONFIG);
            sValueKeys.Add(STR_CONST_FREESPINS_AWARDED);
            
            RevealLookupForArray.Add(14, 0);
            RevealLookupForArray.Add(15, 1);
            RevealLookupForArray.Add(16, 2);
            RevealLookupForArray.Add(17, 3);

            // Every cell starts at -1, which is what GetSymbolsToReveal returns for a reveal
            // symbol before any spin has been set up.
            iSymbolsToReveal = new int[4][];

            for (int i = 0; i < 4; i++)
            {
                iSymbolsToReveal[i] = new int[5];

                for (int j = 0; j < 5; j++)
                {
                    iSymbolsToReveal[i][j] = -1;
                }
            }
        }

        /// <summary>
        /// An id that is not a reveal symbol comes back unchanged, so callers can pass any symbol
        /// through this. Reel must be 0 to 4.
        /// </summary>
        public int GetSymbolsToReveal(int iRevealSymbolIndex, int iReel)
        {
            if (RevealLookupForArray.ContainsKey(iRevealSymbolIndex))
                return iSymbolsToReveal[RevealLookupForArray[iRevealSymbolIndex]][iReel];
            else
                return iRevealSymbolIndex;
        }

        public override int GetNumberOfInitialFreeSpins(int nBonusSymbols)
        {
            // The number of bonus symbols is used directly as the index into the FreeSpinsAwarded
            // list.
            return GetArrayListValueAt(STR_CONST_FREESPINS_AWARDED, nBonusSymbols);
        }

        public override int GetNumberOfRetriggerFreeSpins(int nBonusSymbols)
        {
            // Retriggers award from the same table as the first trigger.
            return GetNumberOfInitialFreeSpins(nBonusSymbols);
        }

        protected override int[][][] SetHydraClumpSymbols(bool bDoingFreeSpins)
        {
            string sBaseRevealWeights = bDoingFreeSpins ? STR_CONST_FS_REVEAL : STR_CONST_BASE_REVEAL;

            iSymbolToReveal = GetWeightTable(sBaseRevealWeights).GetRandomID();

            if (iSymbolToReveal == BierHaus200HDSlotEnums.SYM_BONUS)
                SetBonusSymbolsToReveal(bDoingFreeSpins);
            else
                SetRegularSymbolsToReveal(bDoingFreeSpins);

            // The reveal table is filled before the base call, so it is in place by the time the
            // base class builds the clumps.
            return base.SetHydraClumpSymbols(bDoingFreeSpins);
        }
        
        private void SetRegularSymbolsToReveal(bool bDoingFreeSpins)
        {
            // Set all symbols to iRevealSymbol
            int d = 0;

            // Every cell gets the same symbol; the flag argument plays no part here.
            for (d = 0; d < NUM_REEL_REVEAL_COMBINATIONS; d++)
            {
                int i = GetRevealSymbolIndexFromBoolArrayIndex(d);
                int j = GetRevealReelIndexFromBoolArrayIndex(d);

                iSymbolsToReveal[i][j] = iSymbolToReveal;
            }
        }

        private void SetBonusSymbolsToReveal(bool bDoingFreeSpins)
        {
            int d;

            string sBaseBonusRevealWeights = bDoingFreeSpins ? STR_CONST_FS_BONUS_REVEAL : STR_CONST_BASE_BONUS_REVEAL;
            string sBaseBonusRevealConfig = bDoingFreeSpins ? STR_CONST_FS_BONUS_REVEAL_CONFIG : STR_CONST_BASE_BONUS_REVEAL_CONFIG;

            int iBonusSymbolToReveal = GetWeightTable(sBaseBonusRevealWeights).GetRandomID();
            // The weighted pick is an index into the config list, and the integer found there is
            // split into one flag per cell.
            int iBonusReveals = GetArrayListValueAt(sBaseBonusRevealConfig, iBonusSymbolToReveal);
            List<bool> vBoolBonusReveals = IntToBoolVector(iBonusReveals, NUM_REEL_REVEAL_COMBINATIONS);

            for (d = 0; d < NUM_REEL_REVEAL_COMBINATIONS; d++)
            {
                int i = GetRevealSymbolIndexFromBoolArrayIndex(d);
                int j = GetRevealReelIndexFromBoolArrayIndex(d);

                // A set flag makes that cell the purple bonus; a clear flag leaves the plain
                // bonus.
                if (vBoolBonusReveals[d])
                    iSymbolsToReveal[i][j] = BierHaus200HDSlotEnums.SYM_BONUS_PURPLE;
                else
                    iSymbolsToReveal[i][j] = BierHaus200HDSlotEnums.SYM_BONUS;
            }
        }

        /// <summary>
        /// This works as index / 5, with 15 and above clamped to row 3. For example, cell 7 falls
        /// in 5–9 and gives row 1.
        /// </summary>
        private int GetRevealSymbolIndexFromBoolArrayIndex(int index)
        {
            int revealSymbolIndex = -1;

            if (index >= 0 && index <= 4)       //index 0-4
                revealSymbolIndex = 0;
            else if (index >= 5 && index <= 9)  //index 5-9
                revealSymbolIndex = 1;
            else if (index >= 10 && index <= 14)   //index 10-14
                revealSymbolIndex = 2;
            else     //index 15+
                revealSymbolIndex = 3;

            return revealSymbolIndex;
        }

        private int GetRevealReelIndexFromBoolArrayIndex(int index)
        {
            // For non-negative input this equals index % 5, so cell 7 gives reel 2, and together
            // with the row method each of the 20 cells maps to one (row, reel) pair.
            return (index + 5) % 5;
        }
    }
}
