/*
 * Extends the base math model with a cat multiplier for reel sets 2 and 3. Each spin it picks a
 * cat and, on the fifth reel, swaps the last of that cat's four frames for its multiplier variant.
 * It also picks a multiplier value and snaps stops on those sets to a four-row grid. Other methods
 * read pays from config tables or fixed tables. A cheat packs a cat and a multiplier into iIndex
 * through two button handlers. SetHydraClumpSymbols reads that value, and GetMultiplierForCat
 * reads it and then clears it, so it lasts one spin and only if SetHydraClumpSymbols runs first.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.OMGKittensHydra
{
    public class OMGKittensHydraMathClass : HydraPhantomMathModel
    {
        //Hard codes used for dev cheat
        protected const int CAT_HEIGHT = 4;
        private string[] sCatCheats = new string[] { "None",
                                             "Tiger",
                                             "Bubbles",
                                             "Whiskers" };
        /// <summary>
        /// These are the multiplier values the cheat cycles through, indexed by iIndex &gt;&gt; 2
        /// from 0 to 4.
        /// </summary>
        private int[] iCatCheats = new int[] { 2,
                                               3,
                                               5,
                                               10,
                                               100 };
        //Current index of our feed-state: low two bits hold the cat, the rest the multiplier index
        private int iIndex;

        /// <summary>
        /// This holds the cat index per reel set, with -1 meaning none; it is rebuilt in
        /// SetHydraClumpSymbols and is null before the first call.
        /// </summary>
        protected int[] iCatMultiplierSymbol;
        protected int iTallSymbolTracker;

        public OMGKittensHydraMathClass()
        {
            sWeightKeys.Add("MultiplierSymbol");
            sWeightKeys.Add("MultiplierValue");
            sWeightKeys.Add("FSMultiplierSymbol");
            sWeightKeys.Add("FSMultiplierValue");
            //Required by BaseClass as part of config reader.
            sValueKeys.Add("MixedPay");
            sValueKeys.Add("Multiplier");
            sValueKeys.Add("CreditAward");
            sFSKeys.Add("InitialSpins");
            sFSKeys.Add("InitialSpins");
            // These are the reel-strip names; this class treats reel set ids 2 and 3 as the cat
            // sets.
            sReelProbKeys.Add("Main Reels");
            sReelProbKeys.Add("FS Reels");
            sReelProbKeys.Add("Main Cat Reels");
            sReelProbKeys.Add("FS Cat Reels");
        }

        public int GetCatForMultiplier(bool bDoingFreeSpins)
        {
            int iReelSet = (bDoingFreeSpins) ? 3 : 2;
            return iCatMultiplierSymbol[iReelSet];
        }

        public int GetMultiplierForCat(bool bDoingFreeSpins)
        {
            string tableId = (bDoingFreeSpins) ? "FSMultiplierValue" : "MultiplierValue";
            // The cheat multiplier applies only when a cat is also set. An iIndex of 9 means cat 1
            // and multiplier index 2, giving 5; an iIndex of 4 has no cat, so it draws from the
            // table.
            int retVal = ((iIndex & 3) == 0)
                       ? (pwtWeightTables.Get(tableId) as PhantomWeightTable).GetRandomID()
                       : iCatCheats[iIndex >> 2];

            // Clearing iIndex here limits the cheat to one spin, so SetHydraClumpSymbols must read
            // iIndex before this call.
            iIndex = 0;
            return retVal;
        }
        public int GetFSMultiplierByCatLanded(int numCatLanded)
        {
            // This indexes by numCatLanded directly, unlike GetMixedPay, which subtracts one.
            return (palValueTables.Get("Multiplier") as PhantomArrayList<int>).At(numCatLanded);
        }

        public int GetFSScatterPayByCatLanded(int numCatLanded)
        {
            return (palValueTables.Get("CreditAward") as PhantomArrayList<int>).At(numCatLanded);
        }

        /// <summary>
        /// Gets the mixed pay chart value by number of Cats landed.
        /// </summary>
        public int GetMixedPay(int numCatLanded)
        {
            if (numCatLanded < 1 || numCatLanded > 5)
                return 0;

            // Counts 1 to 5 map to entries 0 to 4, so 3 reads entry 2.
            return (palValueTables.Get("MixedPay") as PhantomArrayList<int>).At(numCatLanded - 1);
        }


        public override int GetNextReelStop(int iReelSetId, int iReel)
        {
            // Only the strip length matters, and the pick is uniform. With 40 stops and a divisor
            // of 4, k runs from 0 to 9 in (4k-1+40)%40, giving 39, 3, 7 up to 35, all 3 mod 4. An
            // empty strip makes the modulo divide by zero.
            int iNumStops = iReelProbs[iReelSetId][iReel].Length;
            //For ReelSet 2 & 3 stops must be 4 positioned apart
            int divisor = ((iReelSetId == 2) || (iReelSetId == 3)) ? CAT_HEIGHT : 1;
            return (UnityEngine.Random.Range(0, iNumStops / divisor) * divisor - 1 + iNumStops) % iNumStops;

        }

        protected override int[][][] SetHydraClumpSymbols(bool bDoingFreeSpins)
        {
            // Sets 0 and 1 stay at -1, so GetHydraClumpSymbol leaves them unchanged.
            iCatMultiplierSymbol = new int[4] { -1, -1, -1, -1 };

            // Cheat cats 1 to 3 give indices 0 to 2.
            iCatMultiplierSymbol[2] = ((iIndex & 3) == 0)
                                              ? (pwtWeightTables.Get("MultiplierSymbol") as PhantomWeightTable).GetRandomID()
                                              : (iIndex & 3) - 1; //-1 for 'None' -> -1, 2 -> 1 etc

            iCatMultiplierSymbol[3]   = ((iIndex & 3) == 0)
                                              ? (pwtWeightTables.Get("FSMultiplierSymbol") as PhantomWeightTable).GetRandomID()
                                              : (iIndex & 3) - 1; //-1 for 'None' -> -1, 2 -> 1 etc

            return base.SetHydraClumpSymbols(bDoingFreeSpins);
        }

        //Override this function to add in the multiplier symbol
        protected override int GetHydraClumpSymbol(int iClumpIndex, int iReelSetId, int iReel)
        {
            int iSymbolId = iCatMultiplierSymbol[iReelSetId];
            if ((iReel == 4) && (iSymbolId != -1)) //Reel 5 AND multiplier symbol determined
            {
                // tempId is zero only when iClumpIndex is 4(s+1)-1. Cats 0, 1 and 2 give 3, 7 and
                // 11, which become 21, 22 and 23.
                int tempId = iClumpIndex - (CAT_HEIGHT * (iSymbolId + 1)) + 1;
                if (tempId == 0)
                    return 21 + iSymbolId;
            }
            return iClumpIndex;
        }
        public int GetCatReelStop(int iReelSetID,
                                  int iReelID,  int iCatID)
        {

            // The stop is fixed per reel and cat, and the reel set is ignored. Every value is 3
            // mod 4, like the cat-set stops, reel 4 has a fifth cat, and unmatched input returns
            // 3.
            if (iReelID == 0)
            {
                switch (iCatID)
                {
                    case 0: return 7;
                    case 1: return 19;
                    case 2: return 11;
                    case 3: return 27;
                }
            }
            else if (iReelID == 1)
            {
                switch (iCatID)
                {
                    case 0: return 7;
                    case 1: return 23;
                    case 2: return 31;
                    case 3: return 15;
                }
            }
            else if (iReelID == 2)
            {
                switch (iCatID)
                {
                    case 0: return 7;
                    case 1: return 19;
                    case 2: return 27;
                    case 3: return 11;
                }
            }
            else if (iReelID == 3)
            {
                switch (iCatID)
                {
                    case 0: return 7;
                    case 1: return 27;
                    case 2: return 11;
                    case 3: return 19;
                }
            }
            else if (iReelID == 4)
            {
                switch (iCatID)
                {
                    case 0: return 7;
                    case 1: return 3;
                    case 2: return 27;
                    case 3: return 35;
                    case 4: return 19;
                }
            }
            return 3;
        }

        public int GetWhiskersScatterPayout(int iTriggeredNumberOfWhiskers)
        {
            // The payout doubles from 50; any count outside 0 to 4 pays 0.
            switch (iTriggeredNumberOfWhiskers)
            {
                case 0: return 0;
                case 1: return 50;
                case 2: return 100;
                case 3: return 200;
                case 4: return 400;
            }
            return 0;
        }

        public void SetCatForMult(ButtonEvent e)
        {
            // Stepping past cat 3 would carry into the multiplier bits, so a wrap clears
            // everything: 11 (cat 3, index 2) becomes 12 and then 0.
            iIndex++;
            if ((iIndex & 3) == 0)
                iIndex = 0;

            Debug.Log(sCatCheats[iIndex & 3]);
        }
        public void SetMultForCat(ButtonEvent e)
        {
            iIndex += 4;
            // Mask 20 matches multiplier index 5, one past the end of iCatCheats, and wraps it to
            // 0: 17 plus 4 gives 21, which becomes 1. With no cat the value is cleared, yet the
            // log still prints 2X.
            if ((iIndex & 20) == 20 || (iIndex & 3) == 0)
                iIndex &= 3;

            Debug.Log(iCatCheats[iIndex >> 2] + "X");
        }
    }
} 
