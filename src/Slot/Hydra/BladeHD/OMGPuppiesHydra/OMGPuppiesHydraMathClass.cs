/*
 * Supplies the slot math for this game. The constructor registers the weight, value, free-spin and
 * reel-probability table keys with the base model, and the other methods answer reel stops, dog
 * multiplier symbols and pays from those tables. Each spin, SetHydraClumpSymbols picks a dog for
 * reel sets 2 and 3 before the base clumps are built, and GetHydraClumpSymbol swaps that dog's
 * last clump on reel 4 for a distinct id. GetDogForMultiplier and GetMultiplierForDog then read
 * the dog and its multiplier. Two button handlers set one-shot forced values, which are cleared
 * inside GetMultiplierForDog.
 */
using System;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.OMGPuppiesHydra
{
    /// <summary>
    /// OMG Puppies section
    /// </summary>
    public class OMGPuppiesHydraMathClass : HydraPhantomMathModel
    {
        /// <summary>
        /// Forced-dog names cycled by SetDogForMult; iDog 0 means no forcing, and iDog 1 to 4
        /// forces dog iDog - 1.
        /// </summary>
        private string[] sDogCheats = new string[5] { "None", "Wild", "Spike", "Lady", "Coco" };
        /// <summary>
        /// Forced multipliers cycled by SetMultForDog; iIndex 0 means the weight table is used, so
        /// the leading 1 is never returned.
        /// </summary>
        private int[] iDogCheats = new int[6] { 1, 2, 3, 5, 10, 100 };
        private int iIndex = 0;
        private int iDog = 0;

        protected int[] iDogMultiplierSymbol;
        protected int iTallSymbolTracker;

        /// <summary>
        /// One row per wild free-spin trigger (up to MAX_WILD_COUNT), two puppies per row, with -1
        /// marking an unset slot.
        /// </summary>
        private int[][] iPuppiesForEachWildFSTrigger = new int[][] { new int[2], new int[2], new int[2] };
        /// <summary>
        /// Shuffled in place by SetPuppiesForWildFSTriggerCount, so it keeps the values 1, 2 and 3
        /// but in a changing order across calls.
        /// </summary>
        private int[] iPuppyPicks = new int[3] { 1, 2, 3 };

        protected const int DOG_HEIGHT = 4;
        private const int MAX_WILD_COUNT = 3;
        private const int PUPPIES_TO_ADD = 2;

        public OMGPuppiesHydraMathClass() : base()
        {
            sWeightKeys.Add("MultiplierSymbol");
            sWeightKeys.Add("MultiplierValue");
            sWeightKeys.Add("FSMultiplierSymbol");
            sWeightKeys.Add("FSMultiplierValue");

            sValueKeys.Add("MixedPay");
            sValueKeys.Add("Multiplier");
            sValueKeys.Add("CreditAward");

            sFSKeys.Add("InitialSpins");
            sFSKeys.Add("InitialSpins");

            sReelProbKeys.Add("Main Reels");
            sReelProbKeys.Add("FS Reels");
            sReelProbKeys.Add("Main Dog Reels");
            sReelProbKeys.Add("FS Dog Reels");

            // Starts every slot at -1, so GetPuppiesForWildFSTrigger holds no picks before a count
            // is set.
            ResetPuppiesForWildFSTrigger();
        }

        public void ResetPuppiesForWildFSTrigger()
        {
            for (int i = 0; i < MAX_WILD_COUNT; i++)
            {
                for (int j = 0; j < PUPPIES_TO_ADD; j++)
                {
                    iPuppiesForEachWildFSTrigger[i][j] = -1;
                }
            }
        }

        public void SetPuppiesForWildFSTriggerCount(int iCount)
        {
            int iPoolRemaining = iPuppyPicks.Length;
            ResetPuppiesForWildFSTrigger();
            // A count outside 0 to 3 leaves every slot at -1 from the reset above.
            if (0 <= iCount && iCount <= MAX_WILD_COUNT)
            {
                for (int i = 0; i < iCount; i++)
                {
                    for (int j = 0; j < PUPPIES_TO_ADD; j++)
                    {
                        // The running subtraction gives pool sizes 3 then 2, so the second pick
                        // only sees entries not yet moved to the end; this sequence holds only
                        // while PUPPIES_TO_ADD is 2.
                        iPoolRemaining -= j;
                        int index = UnityEngine.Random.Range(0, iPoolRemaining);

                        iPuppiesForEachWildFSTrigger[i][j] = iPuppyPicks[index];
                        // Swapping the pick to the end of the live pool removes it from the next
                        // draw, e.g. picking index 0 from {1,2,3} gives 1 and leaves {3,2,1}, so
                        // the second draw is 3 or 2.
                        iPuppyPicks[index] = iPuppyPicks[iPoolRemaining - 1];
                        iPuppyPicks[iPoolRemaining - 1] = iPuppiesForEachWildFSTrigger[i][j];
                    }
                    // Each trigger draws from the full pool again, so two triggers can share a
                    // puppy; only the two within one trigger are distinct.
                    iPoolRemaining = iPuppyPicks.Length;
                }
            }
        }

        public int[][] GetPuppiesForWildFSTrigger()
        {
            // Returns the stored array itself, so a later reset or count overwrites what the
            // caller holds.
            return iPuppiesForEachWildFSTrigger;
        }

        public int GetDogForMultiplier(bool bDoingFreeSpins)
        {
            // Reads the dog that SetHydraClumpSymbols chose, so it must run after that call in the
            // same spin.
            int iReelSet = bDoingFreeSpins ? 3 : 2;    //special >1 dog reelsets
            return iDogMultiplierSymbol[iReelSet];
        }

        public int GetMultiplierForDog(bool bDoingFreeSpins)
        {
            string sWTName = bDoingFreeSpins ? "FSMultiplierValue" : "MultiplierValue";
            // A forced multiplier wins over the weight table, e.g. three presses of SetMultForDog
            // set iIndex 3 and return 5.
            int iMul = iIndex == 0 ? (pwtWeightTables.Get(sWTName) as PhantomWeightTable).GetRandomID() : iDogCheats[iIndex];
            // Clearing iDog here means a forced dog must already have been used by
            // SetHydraClumpSymbols.
            iIndex = 0;
            iDog = 0;

            // A 100 drawn or forced during free spins is replaced by one fresh draw from the
            // free-spin table.
            if (iMul == 100 && bDoingFreeSpins) // no 100x during FS
                iMul = (pwtWeightTables.Get(sWTName) as PhantomWeightTable).GetRandomID();

            return iMul;
        }

        public int GetFSMultiplierByDogLanded(int numDogLanded)
        {
            return (palValueTables.Get("Multiplier") as PhantomArrayList<int>).At(numDogLanded);
        }

        public int GetFSScatterPayByDogLanded(int numDogLanded)
        {
            return (palValueTables.Get("CreditAward") as PhantomArrayList<int>).At(numDogLanded);
        }

        public int GetMixedPay(int numDogLanded)
        {
            if (numDogLanded < 1 || 5 < numDogLanded)
                return 0;
            // Counts 1 to 5 map to entries 0 to 4, e.g. three dogs read entry 2; unlike the
            // Multiplier and CreditAward lookups above, the index is shifted by one.
            return (palValueTables.Get("MixedPay") as PhantomArrayList<int>).At(numDogLanded - 1);
        }

        public override int GetNextReelStop(int iReelSetId, int iReel)
        {
            int iMaxStop = iReelProbs[iReelSetId][iReel].Length;

            int iStepSize =
                (
                    iReelSetId == 2 || // MAIN DOG Reels
                    iReelSetId == 3    // FS DOG Reels
                )
                ? 4
                : 1;

            int randOffset = -1;

            // Picks a multiple of the step and steps back one with wrap: on a dog strip of 24
            // stops, Range(0, 6) returning 2 gives 7 and returning 0 gives 23; other sets can stop
            // anywhere. A strip length not divisible by 4 leaves its last partial block
            // unreachable.
            return (((UnityEngine.Random.Range(0, (iMaxStop / iStepSize)) * iStepSize) + randOffset + iMaxStop) % iMaxStop);
        }

        protected override int[][][] SetHydraClumpSymbols(bool bDoingFreeSpins)
        {
            // Sets 0 and 1 keep -1, so their clumps pass through GetHydraClumpSymbol unchanged;
            // sets 2 and 3 draw a dog from their weight tables unless iDog forces one.
            iDogMultiplierSymbol = new int[4] { -1, -1, -1, -1 };
            iDogMultiplierSymbol[2] = (iDog == 0) ? (pwtWeightTables.Get("MultiplierSymbol") as PhantomWeightTable).GetRandomID() : iDog - 1;
            iDogMultiplierSymbol[3] = (iDog == 0) ? (pwtWeightTables.Get("FSMultiplierSymbol") as PhantomWeightTable).GetRandomID() : iDog - 1;
            return base.SetHydraClumpSymbols(bDoingFreeSpins);
        }

        protected override int GetHydraClumpSymbol(int iClumpIndex, int iReelSetId, int iReel)
        {
            // Only reel 4 changes: the last clump of the chosen dog's DOG_HEIGHT block becomes dog
            // + 25, e.g. dog 2 turns clump 11 into 27.
            int iMult_protected = iDogMultiplierSymbol[iReelSetId]; //-1 is reserved for not dog symbol
            return
                iReel == 4 && iMult_protected != -1 && iClumpIndex - ((DOG_HEIGHT * (iMult_protected + 1)) - 1) == 0
                ? iMult_protected + 25
                : iClumpIndex;
        }

        public int GetDogReelStop(int iReelSetID, int iReelID, int iDogID)
        {
            int[][] reelSetProb = GetReelProbsForSet(iReelSetID);

            int iStop = 0;
            int iMINstop = 0;
            int iMAXstop = 7;
            // Each dog id sets the strip value to search for; ids 0 and 4 both use 0, but id 0
            // skips the search.
            switch (iDogID)
            {
                case 0: // default case
                    iMAXstop = 7;
                    break;
                case 1:
                    iMINstop = 4;
                    break;
                case 2:
                    iMINstop = 8;
                    break;
                case 3:
                    iMINstop = 12;
                    break;
                case 4:
                    iMINstop = 0;
                    break;
                case 5:
                    iMINstop = 21; // coco
                    break;
            }

            if (iReelID == 4) // 4 for 5 (1st index == 0)
            {
                iMAXstop = 15; // end tile for keeping Dog on screen
            }
            // Returns the position just before the first entry equal to iMINstop, e.g. dog 2 with
            // its first 8 at index 10 gives 9; a match at index 0 gives -1, and no match keeps 7,
            // or 15 on reel 4.
            if (iDogID != 0)
            {
                for (iStop = 0; iStop < reelSetProb[iReelID].Length; ++iStop)
                {
                    if (reelSetProb[iReelID][iStop] == iMINstop)
                    {
                        iMAXstop = iStop - 1;
                        break;
                    }
                }
            }
            return iMAXstop;
        }

        public int GetCocoScatterPayout(int iTriggeredNumberOfCoco)
        {
            // Reads the same CreditAward table as GetFSScatterPayByDogLanded, through the base
            // helper.
            return GetArrayListValueAt("CreditAward", iTriggeredNumberOfCoco);
        }

        /// <summary>
        /// The event argument is ignored; each press advances the forced dog through the names
        /// above and wraps to None.
        /// </summary>
        public void SetDogForMult(ButtonEvent e)
        {
            iDog = iDog + 1;
            if (iDog >= sDogCheats.Length) { iDog = 0; }
            Debug.Log(sDogCheats[iDog]);
        }
        /// <summary>
        /// Each press steps through 2, 3, 5, 10 and 100, then wraps to index 0, which restores the
        /// weighted draw even though it logs 1X.
        /// </summary>
        public void SetMultForDog(ButtonEvent e)
        {
            iIndex = iIndex + 1;
            if (iIndex >= iDogCheats.Length) { iIndex = 0; }
            Debug.Log(iDogCheats[iIndex] + "X");
        }
    }
}
