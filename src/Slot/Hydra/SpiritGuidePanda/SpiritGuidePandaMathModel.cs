using UnityEngine;
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.SpiritGuidePanda
{
    /// <summary>
    /// Represents the game's math model. Stores info about symbol frequencies / payouts, and generates reel stops.
    /// </summary>
    public class SpiritGuidePandaMathModel : HydraPhantomMathModel
    {
        // Keys
        private const string _STR_CONST_MAIN = "Main";
        private const string _STR_CONST_FREE = "Free";
        private const string _STR_CONST_MAIN_CLUMP_WEIGHTS = "MainClumpWeights";
        private const string _STR_CONST_FS_CLUMP_WEIGHTS = "FSClumpWeights";
        private const string _STR_CONST_FS_MULTIPLIERS = "FSRoundMultipliers";
        private const string _STR_CONST_FS_AWARDED = "FreeSpinsAwarded";
        private const string _STR_CONST_BONUS_SYMBOL_PAY = "BonusTriggerPay";

        // Constants
        private const int _NUM_REELS = 5;

        // Reel weight keys
        private string[] _strMainWeightedReels = { "MainWeightedReel1", "MainWeightedReel2", "MainWeightedReel3", "MainWeightedReel4", "MainWeightedReel5" };
        private string[] _strFSWeightedReels = { "FSWeightedReel1", "FSWeightedReel2", "FSWeightedReel3", "FSWeightedReel4", "FSWeightedReel5" };

        // Clump info
        private int _iClumpChoice = -1;
        
        /// <summary>
        /// Constructor.
        /// </summary>
        public SpiritGuidePandaMathModel() : base()
        {
            // Add reel probability keys
            sReelProbKeys.Add(_STR_CONST_MAIN);
            sReelProbKeys.Add(_STR_CONST_FREE);

            // Add weights keys
            sWeightKeys.Add(_STR_CONST_MAIN_CLUMP_WEIGHTS);
            sWeightKeys.Add(_STR_CONST_FS_CLUMP_WEIGHTS);
            // This must run before the base class reads sWeightKeys, because it adds all ten
            // per-reel weight table keys.
            AddArrayKeysToMasterList();

            // Add master value keys
            sValueKeys.Add(_STR_CONST_FS_MULTIPLIERS);
            sValueKeys.Add(_STR_CONST_FS_AWARDED);
            sValueKeys.Add(_STR_CONST_BONUS_SYMBOL_PAY);
        }

        /// <summary>
        /// The first case for reel stops is called whenever the math model was told to start a new clump.
        /// </summary>
        /// <param name="bDoingFreeSpins">If doing free spins, use free spins weights. Otherwise, use main game weights.</param>
        /// <returns>A 3-dimensional array of unintegrated symbol IDs to use for a free spin clump.</returns>
        protected override int[][][] SetHydraClumpSymbols(bool bDoingFreeSpins)
        {
            // Decide the weights key to use based on whether we're doing free spins or not
            string strWeightsKey = (bDoingFreeSpins) ? _STR_CONST_FS_CLUMP_WEIGHTS : _STR_CONST_MAIN_CLUMP_WEIGHTS;

            // Select a clump index, using the weights table
            _iClumpChoice = GetWeightTable(strWeightsKey).GetRandomID();

            // Return the hard coded clump info that goes with this index
            return base.SetHydraClumpSymbols(bDoingFreeSpins);
        }

        /// <summary>
        /// Returns a symbol ID to use when placing a clump.
        /// </summary>
        /// <param name="iClumpIndex">Index of the clump.</param>
        /// <param name="iReelSetId">Reel set ID.</param>
        /// <param name="iReel">Reel number.</param>
        /// <returns>A symbol ID for the tile at [iClumpIndex][iReelSetId][iReel].</returns>
        protected override int GetHydraClumpSymbol(int iClumpIndex, int iReelSetId, int iReel)
        {
            // Some clump types specify the same symbol for each reel. If we see that designation we want to use out weighted pick
            int iClumpSymbol = -1;
            // A clump index of -1 means every reel takes the single symbol chosen by weight in
            // SetHydraClumpSymbols. For that reason the clump choice has to be set before this
            // runs.
            if (iClumpIndex == -1)
            {
                iClumpSymbol = _iClumpChoice;
            }
            else
            {
                // Any other index is returned unchanged as the symbol ID.
                iClumpSymbol = iClumpIndex;
            }

            return iClumpSymbol;
        }

        /// <summary>
        /// Generates a weighted reel stop, while taking into account the specific pattern of the sprite that will be shown.
        /// </summary>
        /// <param name="iReelSetId">The reel set id.</param>
        /// <param name="iReel">Which reel to generate a stop for.</param>
        /// <returns>A reel stop, or top symbol row position.</returns>
        public override int GetNextReelStop(int iReelSetId, int iReel)
        {
            // The row count comes from the chosen reel set's probability strip, so the wrap below
            // uses that strip's length.
            int iNumRows = iReelProbs[iReelSetId][iReel].Length;

            // Use one of our weighted modifier reel tables
            string strLimitedReelsKey = (iReelSetId == 0) ? _strMainWeightedReels[iReel] : _strFSWeightedReels[iReel];
            // The weight table must return a position inside the strip, meaning a value from 0 to
            // iNumRows - 1. A larger value would still wrap, but to a different stop than the one
            // intended.
            int iSampleSpriteLocation = GetWeightTable(strLimitedReelsKey).GetRandomID();

            // Offset by reel shape
            int iSampleSpriteLength = 2;
            // Shifts the sampled sprite position back by the sprite length and wraps it to the
            // reel strip. With 30 rows, a sample of 0 gives (0 + 30 - 2) % 30 = 28, and a sample
            // of 5 gives 3.
            int iReelStop = (iSampleSpriteLocation + iNumRows - iSampleSpriteLength) % iNumRows;

            return iReelStop;
        }

        /// <summary>
        /// Adds array indices to the master list.
        /// </summary>
        private void AddArrayKeysToMasterList()
        {
            int r = 0;
            // Iterate through the 5 possible reels
            for (r = 0; r < _NUM_REELS; r++)
            {
                // Main and free-spin keys are added as alternating pairs per reel, giving ten keys
                // in total for five reels.
                sWeightKeys.Add(_strMainWeightedReels[r]);
                sWeightKeys.Add(_strFSWeightedReels[r]);
            }
        }

        ////////////////////////////
        // BONUS LOGIC FUNCTIONS  //
        ////////////////////////////

        public List<int> GetNumberOfFreeSpinsToAward(int iChoice)
        {
            // Index 0 holds the number of spins awarded and index 1 holds the round multiplier.
            // Both stay -1 only if the lookups return -1.
            List<int> awardInfo = new List<int>(2) { -1, -1 };

            // iChoice indexes the awarded-spins list and the multiplier list in parallel, so both
            // lists must have the same length.
            int value = GetArrayListValueAt(_STR_CONST_FS_AWARDED, iChoice);
            int multiplier = GetArrayListValueAt(_STR_CONST_FS_MULTIPLIERS, iChoice);

            awardInfo[0] = value;
            awardInfo[1] = multiplier;

            return awardInfo;
        }

        public int GetBonusSymbolPay(int nBonusSymbols)
        {
            // The bonus symbol count is used directly as the index, so the pay table needs an
            // entry at every count that can occur.
            return GetArrayListValueAt(_STR_CONST_BONUS_SYMBOL_PAY, nBonusSymbols);
        }
    }
}
