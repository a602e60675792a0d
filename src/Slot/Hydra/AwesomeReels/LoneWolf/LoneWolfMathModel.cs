/*
 * Math model for the game: it registers the reel probability and weight table keys it reads, then
 * draws random values from those tables. GetWildPlacement picks how many wilds to add from a table
 * keyed by the number of open positions, then chooses that many distinct positions. The clump
 * symbol override draws multiplier symbols for the multiplier clump. Both pick main or free-spin
 * tables by comparing the reel set id to iMainSetId.
 */
using UnityEngine;
using System.Collections.Generic;


namespace RENNOTIA.Foundation.Slot.Hydra.AwesomeReels.LoneWolf
{
    public class LoneWolfMathModel : HydraPhantomMathModel
    {
        ////////////////////////////////////
        // STATE MACHINE VARIABLES       //
        ///////////////////////////////////

        public bool bDidRespin = false;

        //////////////////////////
        // WEIGHT KEYS          //
        //////////////////////////
        private const string MAIN_SYMBOLS_TO_ADD_PREFIX                 = "SymbolsToAdd_";
        private const string FS_SYMBOLS_TO_ADD_PREFIX                   = "FSSymbolsToAdd_";
        private const string MAIN_MULT                                  = "BaseMultiplier";
        private const string FS_MULT                                    = "FSMultiplier";
        
        //////////////////////////
        // FREESPIN KEYS        //
        //////////////////////////       
        private const string FS_COUNT                                   = "NumFreeSpins";  


        /// <summary>
        /// Bounds of the per-count wild tables. GetWildPlacement reads the table for the exact
        /// number of valid locations, so only counts in this range have a registered key.
        /// </summary>
        private const int MIN_MISSING_SYMBOLS                           = 2;
        private const int MAX_MISSING_SYMBOLS                           = 24;
        private const int REEL_COUNT                                    = 6;
        /// <summary>
        /// Clump index that GetHydraClumpSymbol sends to the multiplier tables instead of the base
        /// class.
        /// </summary>
        private const int MULT_CLUMP_ID                                 = -1;

        private int iMainSetId;

        public LoneWolfMathModel()
        {
            sReelProbKeys.Add("Main");
            sReelProbKeys.Add("Free");

            // Registers one main and one free-spin key per count, from SymbolsToAdd_2 and
            // FSSymbolsToAdd_2 up to SymbolsToAdd_24 and FSSymbolsToAdd_24. That makes 46 keys
            // before the two multiplier keys.
            for (int i = MIN_MISSING_SYMBOLS;
                 i <= MAX_MISSING_SYMBOLS;
                 i++)
            {
                sWeightKeys.Add(MAIN_SYMBOLS_TO_ADD_PREFIX + i);
                sWeightKeys.Add(FS_SYMBOLS_TO_ADD_PREFIX + i);
            }

            sWeightKeys.Add(MAIN_MULT);
            sWeightKeys.Add(FS_MULT);
            
            sFSKeys.Add(FS_COUNT);
            sFSKeys.Add(FS_COUNT);
        }


        /// <summary>
        /// Reorders and overwrites entries of the passed list, so its contents are not preserved
        /// for the caller.
        /// </summary>
        public List<SlotSymbolPosition> GetWildPlacement(int iReelSetId, List<SlotSymbolPosition> validLocaitons)
        {

            List<SlotSymbolPosition> wilds = new List<SlotSymbolPosition>();

            string key = (iReelSetId == iMainSetId) ? MAIN_SYMBOLS_TO_ADD_PREFIX
                                                    : FS_SYMBOLS_TO_ADD_PREFIX;

            //  pick num of wilds 
            int numLocations    = validLocaitons.Count;
            // With 7 valid locations in the main set the key is SymbolsToAdd_7. The drawn ID is
            // used directly as the wild count.
            int numWilds        = GetWeightTable((key + numLocations)).GetRandomID();

            //  pick positions
            //  from remaining list
            int offGridLimit    = (numLocations - 1);
            // Partial Fisher–Yates shuffle. Each pass picks a random index in 0..i (Unity's int
            // Range excludes the upper bound), takes that entry, then copies the entry at i over
            // it, so unpicked entries stay in 0..i-1. For 5 locations and 2 wilds, i runs 4 then
            // 3, giving 2 distinct positions. A count of 0 skips the loop and returns an empty
            // list.
            for (int i = offGridLimit;
                    (numLocations - numWilds) <= i;
                    i--)
            {
                int removedI = UnityEngine.Random.Range(0, (i + 1));

                wilds.Add(validLocaitons[removedI]);
                validLocaitons[removedI] = validLocaitons[i]; // move last element to this one
            }
            return wilds;
        }

        protected override int GetHydraClumpSymbol(int iClumpIndex,
                                                     int iReelSetId,
                                                     int iReel)
        {
            // The multiplier clump takes its symbol from BaseMultiplier or FSMultiplier and
            // returns the drawn ID as the clump's symbol.
            if (iClumpIndex == MULT_CLUMP_ID)
            {
                return GetWeightTable( (iReelSetId == iMainSetId) ? MAIN_MULT : FS_MULT)
                        .GetRandomID();
            }
            return base.GetHydraClumpSymbol(iClumpIndex, iReelSetId, iReel);
        }

        public override int GetNextReelStop(int iReelSetId, int iReel)
        {
            return base.GetNextReelStop(iReelSetId, iReel);
        }
    }
}
