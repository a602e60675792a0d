/*
 * Produces Rainbow Riches outcomes on top of HydraPhantomMathModel. The constructor registers the
 * names of its reel, weight and value tables, and each method draws from those tables by name. On
 * each spin, one reel set is chosen by weight and copied into slot 0. The Road to Riches methods
 * choose a final prize and then step toward it at random, mapping each step to a wheel stop. The
 * Wishing Well and POG methods return shuffled picks and a weighted stop.
 */
using System;
using RENNOTIA.Foundation.Slot.Hydra;

namespace RENNOTIA.Foundation.Slot.Hydra.RainbowRiches
{
    public class RainbowRichesMathModel : HydraPhantomMathModel
    {
        private int iActiveSet;
        private const int BASE_REEL_SET = 0;

        public RainbowRichesMathModel() : base()
        {
            //Add reel prob keys
            sReelProbKeys.Add( "Ordinary" );
            sReelProbKeys.Add( "Low" );
            sReelProbKeys.Add( "Jackpot" );
            sReelProbKeys.Add( "Wheel" );

            sWeightKeys.Add( "ReelSetChoice" );
            sWeightKeys.Add( "RR_Symbols_3" );
            sWeightKeys.Add( "RR_Symbols_4" );
            sWeightKeys.Add( "RR_Symbols_5" );
            sWeightKeys.Add( "WW_3_Table" );
            sWeightKeys.Add( "WW_4_Table" );
            sWeightKeys.Add( "WW_5_Table" );
            sWeightKeys.Add( "POG_Stops" );

            sValueKeys.Add( "RR_Prizes_3" );
            sValueKeys.Add( "RR_Prizes_4" );
            sValueKeys.Add( "RR_Prizes_5" );
            sValueKeys.Add( "POG_Prizes" );
            // Adds one key per pick table: "WW_3_Picks_0" to "WW_3_Picks_9", "WW_4_Picks_0" to
            // "WW_4_Picks_9" and "WW_5_Picks_0", 21 keys in all.
            for( int i = 0; i < PICK_TABLE_COUNTS.Length; i++ )
            {
                for( int j = 0; j < PICK_TABLE_COUNTS[i]; j++ )
                {
                    sValueKeys.Add( PICK_TABLE_NAMES[i] + j );
                }
            }
        }

        protected override void SetReelProbs( bool bDoingFreeSpins )
        {
            SetHydraClumpSymbols(bDoingFreeSpins);

            for (int i = 0; i < iReelProbsCopy[BASE_REEL_SET].Length; i++)
            {
                for (int j = 0; j < iReelProbsCopy[BASE_REEL_SET][i].Length; j++)
                {
                    // Reads from the set chosen by weight in SetHydraClumpSymbols but always
                    // writes into slot 0. The loop bounds come from set 0's copy.
                    iReelProbs[BASE_REEL_SET][i][j] = GetHydraClumpSymbol(iReelProbsCopy[iActiveSet][i][j], BASE_REEL_SET, i);
                }
            }
        }

        protected override int[][][] SetHydraClumpSymbols(bool bDoingFreeSpins)
        {
            // Returns null. SetReelProbs ignores the result and only needs iActiveSet to be set.
            iActiveSet = (int)GetWeightTable( "ReelSetChoice" ).GetRandomID();
            return null;
        }

        //----------------------------------Road to Riches--------------------
        int iRR_FinalPrizeID;
        int iRR_CurrentPrizeID;
        private readonly int[] PICK_TABLE_COUNTS = new int[] { 10, 10, 1 };
        private readonly String[] PICK_TABLE_NAMES = new String[] { "WW_3_Picks_", "WW_4_Picks_", "WW_5_Picks_" };

        const int RR_MIN_MOVE = 1;
        const int RR_MAX_MOVE = 6;
        /// <summary>
        /// Maps a step size to a wheel stop: steps 1 to 3 give stops 1 to 3, and steps 4 to 6 give
        /// stops 5 to 7. Stops 0 and 4 are never returned for a step; they are used only once the
        /// final prize is reached.
        /// </summary>
        readonly int[] iRR_NextMove = new int[RR_MAX_MOVE+1] { 0, 1, 2, 3, 5, 6, 7 };
        public int CHEAT_SetRoadToTravel(int iSymbolsLanded, int finalPrizeID)
        {
            iRR_CurrentPrizeID = 0;
            iRR_FinalPrizeID = finalPrizeID;
            return GetArrayList( "RR_Prizes_" + iSymbolsLanded ).At(iRR_FinalPrizeID);
        }
        /// <summary>
        /// Resets progress to index 0, draws the final prize index by weight, and returns the
        /// multiplier at that index in the prize list.
        /// </summary>
        public int SetRoadToTravel(int iSymbolsLanded)
        {
            iRR_CurrentPrizeID = 0;
            iRR_FinalPrizeID = (int)GetWeightTable( "RR_Symbols_" + iSymbolsLanded ).GetRandomID();
            return GetArrayList( "RR_Prizes_" + iSymbolsLanded ).At(iRR_FinalPrizeID);
        }

        public int GetNextRRWheelStop()
        {
            int wheelStop;
            if (iRR_CurrentPrizeID == iRR_FinalPrizeID)
            {
                //Return the 5x stop (0 or 4, picked at random)
                wheelStop = (UnityEngine.Random.Range( 0, 2 ) == 1 ? 0 : 4);
            }
            else
            {
                // Example: with final 5 and current 0, a roll of 6 is capped to 5, so current
                // becomes 5 and stop 6 is returned; the next call returns 0 or 4. If the final
                // index is 0, the first call returns 0 or 4 at once.
                int iPayoutDiff = iRR_FinalPrizeID - iRR_CurrentPrizeID;
                //Keep in mind, Range is (int a, int b) is an exclusive range [a, b), b non-inclusive.
                int iMove = UnityEngine.Random.Range( RR_MIN_MOVE, RR_MAX_MOVE + 1 );
                if (iMove > iPayoutDiff)
                {
                    //Cap the movement to get just to the target.
                    iMove = iPayoutDiff;
                }
                iRR_CurrentPrizeID += iMove;
                wheelStop = iRR_NextMove[iMove];
            }
            return wheelStop;
        }

        public PhantomArrayList<int> GetRoadMultList( int iSymbolsLanded )
        {
            return GetArrayList( "RR_Prizes_" + iSymbolsLanded );
        }

        //--------------------------------Wishing Well-----------------------
        public int[] GetWishingWellPrizePicks(int iSymbolsLanded)
        {
            // Entries are drawn at random and removed until the list is empty, so iResults holds
            // them in shuffled order. The list must hold no more than iSymbolsLanded entries; a
            // shorter list leaves zeros at the end.
            int[] iResults = new int[iSymbolsLanded];
            int resIndex = 0;
            int picked;

            int iPickTableId = (int)GetWeightTable( "WW_" + iSymbolsLanded + "_Table" ).GetRandomID();
            PhantomArrayList<int> picks = GetArrayListClone( "WW_" + iSymbolsLanded + "_Picks_" + iPickTableId );

            while ( picks.Size() > 0 )
            {
                picked = UnityEngine.Random.Range( 0, picks.Size() );
                iResults[resIndex] = picks.At(picked);
                picks.RemoveAt( picked );
                resIndex++;
            }

            return iResults;
        }

        //--------------------------------POG Wheel-----------------------
        public int GetPOGWheelStop()
        {
            return (int)GetWeightTable( "POG_Stops" ).GetRandomID();
        }
    }
}
