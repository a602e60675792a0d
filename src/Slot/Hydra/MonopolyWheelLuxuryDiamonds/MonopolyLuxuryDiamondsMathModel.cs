/*
 * Supplies the game-specific math for a three-reel slot with a wheel bonus, on top of
 * HydraPhantomMathModel. The constructor registers the reel probability set, weight tables and
 * value tables by key, and every later lookup goes through those keys. The base-game pay helpers
 * each read single entries from a value table. SetupWheelSpin shuffles a five-entry pick list,
 * stores the drawn prize type in iPrizePicked, then draws one or two wheel segments into
 * iSpinResults. GetValueAt reads iPrizePicked and GetSpinResults returns iSpinResults, which stays
 * null until SetupWheelSpin first runs.
 */
using UnityEngine;
using System;

namespace RENNOTIA.Foundation.Slot.Hydra.MonopolyWheelLuxuryDiamonds
{
    public class MonopolyLuxuryDiamondsMathModel : HydraPhantomMathModel
    {
        #region Private Fields
        PhantomPickemPrize pppTempPrize = null;

        /// <summary>
        /// ResetSpinResults makes this two rows of two; row a holds spin a's segment at
        /// WHEEL_SEGMENT and its pay times multiplier at PRIZE_VALUE.
        /// </summary>
        int[][] iSpinResults = null; //idx0 is wheel #, idx1: 0 is segment chosen & 1 is value chosen
        int iPrizePicked = 0;

        private const int MIN_SPINS = 1;//number of spins
        private const int MAX_SPINS = 2;

        private const int WHEEL_SEGMENT = 0;//index
        private const int PRIZE_VALUE = 1;//index

        private const string REEL_WEIGHT_PREFIX = "Reel_Weights_R";
        private const string WHEEL_WEIGHTS = "Wheel_Weights";
        private const string WHEEL_PAYS = "Wheel_Pays";
        private const string WHEEL_MULT_PICK_PREFIX = "Wheel_Mult_Pick_";
        private const string KEEPERS = "Wheel_Pick_Keepers";
        private const string PROG_PAY = "Progressive_Pay";
        private const string WILD_MIXED_PAYS = "Mixed_Wild_Pays";
        private const string BAR_MIXED_PAYS = "Mixed_Bar";
        private const string CHERRY_LINE_SCATTER_PAYS = "Cherry_Line_Scatter";
        private const int REEL_COUNT = 3;
        private const int MULT_PICK_COUNT = 5;
        /// <summary>
        /// Shifts the weighted stop back two positions, wrapping around the reel strip.
        /// </summary>
        private const int REEL_STOP_OFFSET = -2;//use for visual bias for base game reels
        private const int DUMMY_PICK_VALUE = 0;//use to init dummy pick

        private bool bIsCheating = false;

        private const int TOTAL_PICKEM_PRIZES = 5;
        PhantomPickemPrizeList ppplWheelPickemPickList = new PhantomPickemPrizeList();
        #endregion Private Fields
        #region ConstructorHelpers

        public MonopolyLuxuryDiamondsMathModel()
        {
            sReelProbKeys.Add("Main");
            
            
            for (int i = 0; i < REEL_COUNT; i++)
            {
                sWeightKeys.Add(REEL_WEIGHT_PREFIX + i.ToString());
            }
            sWeightKeys.Add(WHEEL_WEIGHTS);

            sValueKeys.Add(WHEEL_PAYS);

            // Registers Wheel_Mult_Pick_0 to Wheel_Mult_Pick_4, one table per pick prize type;
            // SetupWheelSpin and GetValueAt pick one by iPrizePicked.
            for (int i = 0; i < MULT_PICK_COUNT; i++)
            {
                sValueKeys.Add(WHEEL_MULT_PICK_PREFIX + i.ToString());
            }

            sValueKeys.Add(KEEPERS);
            sValueKeys.Add(PROG_PAY);
            sValueKeys.Add(WILD_MIXED_PAYS);
            sValueKeys.Add(CHERRY_LINE_SCATTER_PAYS);
            sValueKeys.Add(BAR_MIXED_PAYS);

            InitPickemPickList();
        }

        public bool IsCheating
        {
            get
            {
                return bIsCheating;
            }
            set
            {
                bIsCheating = value;
            }
        }

        public int PrizePicked
        {
            set
            {
                // SetupWheelSpin overwrites this, so a value set here only affects GetValueAt
                // calls made before the next setup.
                iPrizePicked = value;
            }
        }

        #endregion ConstructorHelpers
        public override int GetNextReelStop(int iReelSetId, int iReel)
        {
            int iReelLength = iReelProbs[iReelSetId][iReel].Length;
            int iNextStop = GetWeightTable(REEL_WEIGHT_PREFIX + iReel.ToString()).GetRandomID();

            // Adding iReelLength before the modulo keeps the result non-negative, e.g. on a
            // 20-stop reel ID 1 gives (20 + 1 - 2) % 20 = 19 and ID 0 gives 18 instead of -2.
            return (iReelLength + iNextStop + REEL_STOP_OFFSET) % iReelLength;
        }
        public int GetMixedBarPay(int iBarCount)
        {
            return GetArrayListValueAt(BAR_MIXED_PAYS, iBarCount);
        }
        public int GetMixedWildPay(int iWild3XCount, int iWild2XCount)
        {
            // Only a line of exactly three wilds pays; the table is indexed by the 3X count, so
            // two 3X and one 2X read entry 2.
            if (iWild3XCount + iWild2XCount != 3) return 0;

            return GetArrayListValueAt(WILD_MIXED_PAYS, iWild3XCount);
        } 
        public int GetCherryLineScatter(int iCherryCount, int iWild2XCount, int iWild3XCount)
        {
            // Each 2X wild doubles and each 3X wild triples the pay, e.g. one of each gives 2 * 3
            // = 6.
            int iWildMult = (int)(Math.Pow(2, iWild2XCount) * Math.Pow(3, iWild3XCount));

            //should be between 1 & 3
            if (iCherryCount < 1 || iCherryCount > 3)
                return 0;

            // The index is the total count of symbols on the line, so one cherry, one 2X and one
            // 3X read entry 3 and pay 6 times it.
            return iWildMult * GetArrayListValueAt(CHERRY_LINE_SCATTER_PAYS, iCherryCount + iWild2XCount + iWild3XCount);

        }
        public int GetProgressivePay()
        {
            return GetArrayListValueAt(PROG_PAY, 0);
        }
        public bool ShouldPlayerKeepWheelPrize(int iWheelStopId)
        {
            // True only when the keepers entry for that stop is exactly 1.
            return (GetArrayListValueAt(KEEPERS, iWheelStopId) == 1);
        }

        public PhantomPickemPrizeList SetupWheelSpin()
        {
            ResetSpinResults();

            SetPickemPickList();
            // set Picks

            int iSpins = (iPrizePicked == 4) ? 2 : 1;
            // Prize type 4 grants a second spin; iSpinResults has only two rows, so the spin count
            // can't exceed 2.
            for (int a = 0; a < iSpins; a++)
            {
                // get a spin
                int iSegment = GetWeightTable(WHEEL_WEIGHTS).GetRandomID();
                iSpinResults[a][WHEEL_SEGMENT] = iSegment;

                // The segment's base pay times the same segment's entry in the multiplier table
                // for the pick, e.g. Wheel_Mult_Pick_2 for prize type 2.
                iSpinResults[a][PRIZE_VALUE] = GetArrayListValueAt(WHEEL_PAYS, iSegment) * GetArrayListValueAt(WHEEL_MULT_PICK_PREFIX + iPrizePicked, iSegment);

            }

            return ppplWheelPickemPickList.Clone();
        }

        public int GetValueAt(int nSegmentToSpinTo)
        {
            // Uses the same pay-times-multiplier formula as SetupWheelSpin, but for any segment
            // passed in.
            string sValueRef = WHEEL_MULT_PICK_PREFIX + iPrizePicked.ToString();

            int nValueAt = GetArrayListValueAt(WHEEL_PAYS, nSegmentToSpinTo);
            int nMultAt = GetArrayListValueAt(sValueRef, nSegmentToSpinTo);

            return (nValueAt * nMultAt);
        }

        public int[][] GetSpinResults()
        {
            return iSpinResults;
        }

        void ResetSpinResults()
        {
            // Both rows start at -1, so after a one-spin setup the second row stays -1 in both
            // slots.
            iSpinResults = new int[][]
            {
                new int[] {-1, -1},
                new int[] {-1, -1}
            };
        }

        void InitPickemPickList()
        {
            for (int pickIdx = 0; pickIdx < TOTAL_PICKEM_PRIZES; pickIdx++)
            {
                // Runs once from the constructor; SetupWheelSpin reuses these entries on every
                // call.
                ppplWheelPickemPickList.AddPrize(DUMMY_PICK_VALUE, pickIdx);
            }
        }

        void SetPickemPickList()
        {
            // Shuffling before GetNext makes iPrizePicked follow the shuffled order; this
            // overwrites any value set through PrizePicked.
            ppplWheelPickemPickList.Shuffle();
            iPrizePicked = ppplWheelPickemPickList.GetNext().iPrizeType;
            ppplWheelPickemPickList.Reset();
        }
    }
}
