using UnityEngine;
using System.Collections.Generic;

// Release a hydra!!!!!
namespace RENNOTIA.Foundation.Slot.Hydra.MonopolyPartyTrain
{
    /// <summary>
    /// Draws the weighted random results for this game: reel stops, board moves, dice, chance
    /// wilds, pickem prize lists, the corners wheel and the free-spin multipliers.
    /// </summary>
    public class MonopolyPartyTrainMathModel : HydraPhantomMathModel
    {
        //Key to the For Main reel weight tables
        private const string STR_CONST_MAIN = "Main";
        //Keys to the reel weight tables
        private string[] str_WeightedReels = {"WeightedReel1", "WeightedReel2", "WeightedReel3",
                                              "WeightedReel4", "WeightedReel5" };
        //Key to the Does not need to move weights
        private const string STR_CONST_MOVE_WEIGHT             = "DoesNeedToMoveWeight";
        //Key to the move to state weights array
        private const string STR_CONST_MOVE_TO_STATE_WEIGHT    = "MoveToState";
        //These are the keys to the 2d table arrays for the 14 rounds of
        //free spins multipliers and locked reels for reel three, two, or fourth
        //related to the choosing a free spin multiplier function
        private string[] str_FSMultiplierTables = {"FreeSpin_Multipliers_Table_1",    "FreeSpin_Multipliers_Table_2",
                                                   "FreeSpin_Multipliers_Table_3",    "FreeSpin_Multipliers_Table_4",
                                                   "FreeSpin_Multipliers_Table_5",    "FreeSpin_Multipliers_Table_6",
                                                   "FreeSpin_Multipliers_Table_7",    "FreeSpin_Multipliers_Table_8",
                                                   "FreeSpin_Multipliers_Table_9",   "FreeSpin_Multipliers_Table_10",
                                                  "FreeSpin_Multipliers_Table_11",  "FreeSpin_Multipliers_Table_12",
                                                  "FreeSpin_Multipliers_Table_13",  "FreeSpin_Multipliers_Table_14"};
        // Keys to the FS multiplier selection weights
        private const string STR_CONST_FS_MULT_WEIGHTS_THREE_ROLLS      = "FreeSpin_Multipliers_Selection_Three_Rolls";
        private const string STR_CONST_FS_MULT_WEIGHTS_TOP_BOX_UPGRADE  = "FreeSpin_Multipliers_Selection_Top_Box_Upgrade";
        private const string STR_CONST_FS_MULT_WEIGHTS_EXTRA_WILD       = "FreeSpin_Multipliers_Selection_Extra_Wild";
        private const string STR_CONST_FS_MULT_WEIGHTS_MULT_UPGRADE     = "FreeSpin_Multipliers_Selection_Multiplier_Upgrade";

        // Keys to the pickem tables
        private string[] str_PickUntilCredits  = { "Pick_Until_Credits_0" , "Pick_Until_Credits_1" , "Pick_Until_Credits_2" ,
                                                   "Pick_Until_Credits_3" , "Pick_Until_Credits_4"};
        private string[] str_PickUntilMultiplier = {"Pick_Until_Multiplier_0" , "Pick_Until_Multiplier_1" , "Pick_Until_Multiplier_2" ,
                                                    "Pick_Until_Multiplier_3" , "Pick_Until_Multiplier_4"};

        //Chance Table keys that are referenced in the 2d weight table
        //The first index starts at 0 for table 1 and ends at 4 for table 5
        //The second index starts at 0 for reel 1 , middle reel is at index 2,
        //and reel 5 is at index 4
        private string[][] str_ChanceTableI_ReelJ_WeightKeys = new string [5][];

        //We have 3 roll results right now, the first, second, and the total
        private int            iDiceRollResult = -1;
        private const string   STR_CONST_DICE_WEIGHTS = "Dice_Value";

        // Only needed for computing chance wilds
        private const string STR_CONST_CHANCE_TABLE_WEIGHTS = "Chance_Table_Choice";
        private const string STR_CONST_CHANCE_SPOT_WEIGHTS  = "Chance_Spot";

        //Wheel stuff
        //Wheel stops layed out in the order of the display. ( start with the top left corner
        //and progress clock wise around the 4 corners )
        protected int iCurrentWheelStop = -1;//this is the wheel index, not the prize, the prize is determined by
                                           //the layout value located at this index in the wheel layout
        protected Dictionary<int, List<int>> pDictWheelStops = new Dictionary<int, List<int>>();
        private const string STR_CONST_CORNERS_WHEEL_POSITION_WEIGHTS = "Corners_Wheel_Position";
        private const string STR_CONST_CORNERS_MULTIPLIER             = "Corners_Multiplier_0";
        private const string STR_CONST_CORNERS_WHEEL_LAYOUT           = "Corners_Wheel_Layout";

        //Park Place stuff
        private const string STR_CONST_PARK_PALCE_0 = "ParkPlace_0";

        //BoardWalk stuff
        private const string STR_CONST_BOARDWALK_0 = "Boardwalk_0";

        //For community chest, this refers to the credit award multiplier weights
        private const string STR_CONST_CHEST_MULT_WEIGHTS                  = "Chest_Multiplier";
        private const string STR_CONST_CHEST_ADDITIONAL_PAY    = "Chest_Additional_Pay";

        //Move weights and value references
        private const string STR_CONST_MOVE_VALUES = "Move_Values";

        //Free spin strings
        //Board array
        private const string STR_CONST_FS_BOARD = "Monopoly_Board";
        //Board upgraded
        private const string STR_CONST_FS_BOARD_UPGRADE = "Monopoly_Board_Upgrade";
        //Chest table ( the come near time machine )
        private const string STR_CONST_CHEST_CHANCE_FREE_SPIN_CARD_TABLE = "Chest_Chance_Free_Spin_Card_Table";

        //Current restricted reel zone id, used for choosing the fs multiplier
        private int    iCurrentLockedReel      = -1;
        private bool   bLockedWildReels        = false;

        //The last occupied board location. This is important because you can never goto the same space as
        //you were previously on once you've moved to a new space. This is convenient since there is also the
        //possibility of two additional moves due to chest and chance.
        private int    iLastOccupiedBoardLocation = -1;

        public MonopolyPartyTrainMathModel()
        {
   			// This must run before Add2dArrayWeightKeysToMasterList below. Until it runs, the rows
   			// of the key table are null.
   			CreateChanceTableReelWeightKeys();
			
            // Phantom uses reel probs at stack creation time so make sure we stamp these into the master reel prob key list
            sReelProbKeys.Add(STR_CONST_MAIN);
            sReelProbKeys.Add(STR_CONST_MAIN);
			
			//Build master list of the weight table keys
            sWeightKeys.Add(STR_CONST_MOVE_WEIGHT);
            sWeightKeys.Add(STR_CONST_MOVE_TO_STATE_WEIGHT);
            sWeightKeys.Add(STR_CONST_FS_MULT_WEIGHTS_THREE_ROLLS);
            sWeightKeys.Add(STR_CONST_FS_MULT_WEIGHTS_TOP_BOX_UPGRADE);
            sWeightKeys.Add(STR_CONST_FS_MULT_WEIGHTS_EXTRA_WILD);
            sWeightKeys.Add(STR_CONST_FS_MULT_WEIGHTS_MULT_UPGRADE);
            sWeightKeys.Add(STR_CONST_DICE_WEIGHTS);
            sWeightKeys.Add(STR_CONST_CORNERS_WHEEL_POSITION_WEIGHTS);
            sWeightKeys.Add(STR_CONST_CHANCE_TABLE_WEIGHTS);
            sWeightKeys.Add(STR_CONST_CHANCE_SPOT_WEIGHTS);
            sWeightKeys.Add(STR_CONST_CHEST_MULT_WEIGHTS);
            AddArrayKeysToMasterList(str_WeightedReels, true);
            Add2dArrayWeightKeysToMasterList();
			
			//Build master list of the value keys
            sValueKeys.Add(STR_CONST_MOVE_VALUES);
            sValueKeys.Add(STR_CONST_FS_BOARD);
            sValueKeys.Add(STR_CONST_FS_BOARD_UPGRADE);
            sValueKeys.Add(STR_CONST_CHEST_CHANCE_FREE_SPIN_CARD_TABLE);
            sValueKeys.Add(STR_CONST_PARK_PALCE_0);
            sValueKeys.Add(STR_CONST_BOARDWALK_0);
            sValueKeys.Add(STR_CONST_CORNERS_MULTIPLIER);
            sValueKeys.Add(STR_CONST_CORNERS_WHEEL_LAYOUT);
            sValueKeys.Add(STR_CONST_CHEST_ADDITIONAL_PAY);
            AddArrayKeysToMasterList(str_FSMultiplierTables, false);
            AddArrayKeysToMasterList(str_PickUntilCredits, false);
            AddArrayKeysToMasterList(str_PickUntilMultiplier, false);
        }

        public override int GetNextReelStop(int iReelSetId, int iReel)
        {
            int iLength = iReelProbs[iReelSetId][iReel].Length;
            string sReelWeightKey = str_WeightedReels[iReel];
            int iReelProbDataIndex = GetWeightTable(sReelWeightKey).GetRandomID();
            //base 1 entry adjustment with wrap around
            int iAdjustmentOffset = 2;


            // Weight IDs are turned into stops with an offset of 2 and wrap-around. For a reel of
            // length 20: ID 2 gives stop 0, ID 1 gives 19 and ID 0 gives 18. Adding iLength keeps
            // the result non-negative for IDs down to 2 - iLength.
            return (iReelProbDataIndex + iLength - iAdjustmentOffset) % iLength;
        }

        //Phantom works off symbol ID, but engine works off reel index.
        protected override int GetHydraClumpSymbol(int iClumpIndex, int iReelSetId, int iReel)
        {
            if (bLockedWildReels)
            {
                // Reel 0 is always forced to symbol 0 while the reels are locked. The second
                // locked reel counts only when iCurrentLockedReel is above 0, so a locked-reel
                // value of 0 forces reel 0 alone.
                if (iReel == 0 || (iCurrentLockedReel > 0 && iCurrentLockedReel == iReel))
                {
                    return 0; //Phantom Symbol 0 is Goat.
                }
                else
                {
                    return base.GetHydraClumpSymbol(iClumpIndex, iReelSetId, iReel);
                }
            }
            else
            {
                return base.GetHydraClumpSymbol(iClumpIndex, iReelSetId, iReel);
            }
        }

        protected override void SetReelProbs(bool bDoingFreeSpins)
        {
            base.SetReelProbs(bDoingFreeSpins);
            // The lock is cleared every time the reel probabilities are set.
            // GetFreeSpinPickemPrizeList must therefore set it after this call for it to affect
            // the next stack.
            bLockedWildReels = false;
        }

        public override void InitMathVars()
        {
            base.InitMathVars();
            // The wheel dictionary is built from the layout value table, so it is rebuilt after
            // the base init.
            SetupWheelDictionary();
        }

        public bool IsSupposedToMove()
        {
            //First get the weights for moving distances
            //Second get whether we just stay put on the current space
            return (GetWeightTable(STR_CONST_MOVE_WEIGHT).GetRandomID() == 0)? false : true;
        }

        public int iMoveToNewLocation()
        {
            int result = GetWeightTable(STR_CONST_MOVE_TO_STATE_WEIGHT).GetRandomID();

            // The draw is repeated until it differs from the last space. The table needs at least
            // two IDs with weight, or this never ends. While the last location is still -1, the
            // first draw is always kept.
            while (result == iLastOccupiedBoardLocation)
            {
                result = GetWeightTable(STR_CONST_MOVE_TO_STATE_WEIGHT).GetRandomID();
            }
            iLastOccupiedBoardLocation = result;

            return result;
        }

        public int[] DiceRollResult()
        {
            int[] result = new int[2];
            result[0] = GetWeightTable(STR_CONST_DICE_WEIGHTS).GetRandomID();
            result[1] = GetWeightTable(STR_CONST_DICE_WEIGHTS).GetRandomID();
            // The total is cached for GetTotalDiceRollResult, which returns -1 until the first
            // roll.
            iDiceRollResult = result[0] + result[1];
            return result;
        }

        public int GetTotalDiceRollResult()
        {
            return iDiceRollResult;
        }

        public bool[][] ChanceWildReplacementResult()
        {
            bool[][] result = new bool[5][];
            // Table choice IDs are 1-based, 1 to 5. An ID of 0 would index row -1.
            int iChanceTableChoice = GetWeightTable(STR_CONST_CHANCE_TABLE_WEIGHTS).GetRandomID() - 1;
            int iReel = 0;
            for (iReel = 0; iReel < 5; iReel++)
            {
                // Each reel's wild count must be 0 to 3. Only three spots can be chosen, so a
                // higher count would loop forever.
                int iNumberOfWilds = GetWeightTable(str_ChanceTableI_ReelJ_WeightKeys[iChanceTableChoice][iReel]).GetRandomID();
                result[iReel] = new bool[5];
                while(iNumberOfWilds > 0)
                {
                    //Notice we clamp the range between 1 and 3, this is so that
                    //we don't expand the wilds on the top or bottom rows
                    int iChanceSpot = UnityEngine.Random.Range(1, 4);
                    if(false == result[iReel][iChanceSpot])
                    {
                        result[iReel][iChanceSpot] = true;
                        --iNumberOfWilds;
                    }
                }//end while
            }
            return result;
        }

        public PhantomPickemPrizeList GetUtilityPickemPrizeList(bool bIsElectricCompany)
        {
            // Builds a prize list from up to five rounds. Entry 0 is the final total, with
            // indicator 3. After it come the shown and hidden prizes of each round, in order. The
            // final total is iSum * iProduct. Electric company example: round 0 draws -2, so
            // iProduct becomes 3; round 1 draws 50, which ends the loop with iSum 50; the total is
            // 150. Exchange example: round 0 draws 30, so iSum becomes 30; round 1 draws -4, which
            // ends the loop with iProduct 4; the total is 120.
            int iIndex = 0;
            int iSum = 0;
            int iProduct = 1;
            int iCurrentSum = 0;
            int iCurrentProduct = 0;
            int iLoserValue = 0;
            int iWinnerIndicator = -1;
            int iLoserIndicator = -1;
            PhantomPickemPrize winnerPrize;
            PhantomPickemPrize loserPrize;
            PhantomPickemPrizeList prizeList = new PhantomPickemPrizeList();
            PhantomPickemPrizeList winnerAndLoserList = new PhantomPickemPrizeList();
            //Iterate through the 5 rounds
            for (iIndex = 0; iIndex < 5; iIndex++)
            {
                //First figure out which prize pair will get displayed
                int iDisplayPair = UnityEngine.Random.Range(0, 2);

                // The other entry of the pair, 0 or 1.
                int iNotDisplayedPair = (iDisplayPair + 1) % 2;

                if (bIsElectricCompany)
                {
                    //Get the credits value FOR THE DISPLAY PAIR DETERMINED WITH THE FIRST RANDOM # CALL. Also
                    iCurrentSum = GetArrayListValueAt(str_PickUntilCredits[iIndex], iDisplayPair);
                    //always shows 3x
                    iWinnerIndicator = (iCurrentSum > 0) ? 0 : 1;
                    iLoserValue = GetArrayListValueAt(str_PickUntilCredits[iIndex], iNotDisplayedPair);
                    //always shows 1x
                    iLoserIndicator = (iLoserValue > 0) ? 0 : 1;
                    winnerPrize = new PhantomPickemPrize(Mathf.Abs(iCurrentSum), iWinnerIndicator);
                    loserPrize = new PhantomPickemPrize(Mathf.Abs(iLoserValue), iLoserIndicator);
                    if (iWinnerIndicator == 0)
                    {
                        //We have a winner, so we should clear to the winning set
                        winnerAndLoserList.Add(winnerPrize);
                        winnerAndLoserList.Add(loserPrize);
                        iSum = Mathf.Abs(iCurrentSum);
                        break;
                    }
                    else
                    {
                        iProduct += Mathf.Abs(iCurrentSum);
                    }
                }
                else//We're the exchange
                {
                    //Honestly I dont know why we are doing this, I don't see it in the games. But to avoid
                    //having as many differences as possible between the code for exchange and electric company,
                    //ill leave it as is, as if we needed it.
                    iCurrentProduct = GetArrayListValueAt(str_PickUntilMultiplier[iIndex], iDisplayPair);
                    //always shows 3x
                    iWinnerIndicator = (iCurrentProduct > 0) ? 0 : 1;
                    iLoserValue = GetArrayListValueAt(str_PickUntilMultiplier[iIndex], iNotDisplayedPair);
                    //always shows 1x
                    iLoserIndicator = (iLoserValue > 0) ? 0 : 1;
                    winnerPrize = new PhantomPickemPrize(Mathf.Abs(iCurrentProduct), iWinnerIndicator);
                    loserPrize = new PhantomPickemPrize(Mathf.Abs(iLoserValue), iLoserIndicator);
                    if (iWinnerIndicator == 1)
                    {
                        //We have a winner, so we should clear to the winning set
                        winnerAndLoserList.Add(winnerPrize);
                        winnerAndLoserList.Add(loserPrize);
                        iProduct = Mathf.Abs(iCurrentProduct);
                        break;
                    }
                    else
                    {
                        iSum += Mathf.Abs(iCurrentProduct);
                    }
                }
                //Else if not a winner, we need to add it to the full list to the pickem list now
                //Be sure this list remains ordered by binding the first prize to show up to the first index, etc.
                winnerAndLoserList.Add(winnerPrize);
                winnerAndLoserList.Add(loserPrize);
            }
            //At this point, we should have a winning round and we should have added up all the intermediate losing round values
            int iFinalCreditsValue = iSum * iProduct;
            prizeList.AddPrize(iFinalCreditsValue, 3);
            //We then want to take the other results and add them to the pickem list.
            for (iIndex = 0; iIndex < winnerAndLoserList.prizes.Count; iIndex++)
            {
                prizeList.Add(winnerAndLoserList.GetNext());
            }
            return prizeList;
        }

        public int GetCreditsAwardedFromMove(int iFinalLocation)
        {
            //Note: this only gets called if the move results in an increase in credits, no need to check for no movement here. 
            //This will never be used as a decrement either because decrement is handled in Community Chest and Chance card execution, not here.
            int iTemp = GetArrayListValueAt(STR_CONST_MOVE_VALUES, iFinalLocation);
            // Returns -999 for any value of zero or below.
            return (iTemp > 0 )? iTemp : -999;
        }

        public long[] GetCommunityChestBaseResult()
        {
            long[] result = new long[2];
            result[0] = GetWeightTable(STR_CONST_CHEST_MULT_WEIGHTS).GetRandomID();
            // The table value is scaled by 10.
            result[1] = GetArrayListValueAt(STR_CONST_CHEST_ADDITIONAL_PAY, 0) * 10;//These values contain 10% , 50%, or 75% winnings values on communitychest
            return result;
        }

        public PhantomPickemPrizeList GetCornersBaseResult()
        {
            int iIndex = 0;
            SetWheelStopResult();
            PhantomPickemPrizeList prizeList = new PhantomPickemPrizeList();
            PhantomArrayList<int> multiplierlist = GetArrayList(STR_CONST_CORNERS_MULTIPLIER);
            // The multiplier is drawn uniformly, not through a weight table.
            int iMultiplierPicked = UnityEngine.Random.Range(0, multiplierlist.Size());
            int iMultiplier = Mathf.Abs(multiplierlist.At(iMultiplierPicked));
            // The wheel stop is a weight ID used as an index into the layout, so every ID must be
            // inside the layout.
            int iWheelPrizePicked = GetArrayListValueAt(STR_CONST_CORNERS_WHEEL_LAYOUT, iCurrentWheelStop);
            // Entry 0 is the multiplier times the wheel prize, and entry 1 is the multiplier. The
            // other multipliers follow in table order and are not shuffled.
            prizeList.AddPrize(iMultiplier * iWheelPrizePicked, 3);
            prizeList.AddPrize(iMultiplier, 1);
            for (iIndex = 0; iIndex < multiplierlist.Size(); iIndex++)
            {
                if (iIndex != iMultiplierPicked)
                {
                    int iMultiplierReading = Mathf.Abs(multiplierlist.At(iIndex));
                    prizeList.AddPrize(iMultiplierReading, 1);
                }
            }
            return prizeList;
        }

        public Dictionary<int, List<int>> GetFourCornerRotationDictionary()
        {
            return pDictWheelStops;
        }

        public int GetNextWheelStop()
        {
            return iCurrentWheelStop;
        }

        public int GetWheelPrizeAtWheelStop(int iWheelStop)
        {
            return GetArrayListValueAt(STR_CONST_CORNERS_WHEEL_LAYOUT, iWheelStop);
        }

        public PhantomPickemPrizeList GetParkPlaceResults()
        {
            int iIndex = 0;
            int[] prizeArray = GetArrayList(STR_CONST_PARK_PALCE_0).ToArray();
            int iPrizePicked = UnityEngine.Random.Range(0, prizeArray.Length);
            PhantomPickemPrizeList prizeList = new PhantomPickemPrizeList();
            // The first two entries are the picked value, with indicators 3 and 0. Only the
            // entries after them are shuffled.
            prizeList.AddPrize(prizeArray[iPrizePicked], 3);
            prizeList.AddPrize(prizeArray[iPrizePicked], 0);
            for (iIndex = 0; iIndex < prizeArray.Length; iIndex++)
            {
                if (iIndex != iPrizePicked)
                {
                    int iPrizeReading = Mathf.Abs(prizeArray[iIndex]);
                    prizeList.AddPrize(iPrizeReading, 0);
                }
            }
            //Now shuffle everything from index 2 on
            ShuffleAllButFirstNItems(prizeList, 2);
            return prizeList;
        }

        public PhantomPickemPrizeList GetBoardwalkResults()
        {
            int iIndex = 0;
            PhantomPickemPrizeList prizeList = new PhantomPickemPrizeList();
            PhantomPickemPrizeList restOfList = new PhantomPickemPrizeList();
            int[] prizeArray = GetArrayList(STR_CONST_BOARDWALK_0).ToArray();
            int iPrizePicked = UnityEngine.Random.Range(0, prizeArray.Length);
            int iPrizeValue = prizeArray[iPrizePicked];
            
            //Since we're adding up all loser values, lets keep track of them and add them up
            //into one loser.
            int iLoserSum = 0;
            // A negative pick gets indicator 2. If the pick is negative, the leading indicator-3
            // entry is the sum of all other values. If it is positive, the leading entry is the
            // pick itself. If it is 0, the leading entry is 0. Example: table {-5, 10, 20} with -5
            // picked gives a leading entry of 30.
            prizeList.AddPrize(iPrizeValue, iPrizeValue < 0 ? 2 : 0);
            for (iIndex = 0; iIndex < prizeArray.Length; iIndex++)
            {
                if (iIndex != iPrizePicked)
                {
                    // If the prize that was picked was negative, then add them to the sum. Otherwise just add the list in one of each.
                    if (iPrizeValue < 0)//We only get here if prizevalue is negative
                    {
                        iLoserSum += prizeArray[iIndex];
                        prizeList.AddPrize(prizeArray[iIndex], 0);
                    }
                    else
                    {
                        prizeList.AddPrize(prizeArray[iIndex], prizeArray[iIndex] < 0 ? 2 : 0);
                    }
                }
            }
            if (iPrizeValue > 0)
            {
                iLoserSum = iPrizeValue;
            }
            restOfList.AddPrize(iLoserSum, 3);
            for (iIndex = 0; iIndex < prizeList.prizes.Count; iIndex++)
            {
                restOfList.Add(prizeList.GetNext());
            }
            //Now shuffle everything from index 2 on
            ShuffleAllButFirstNItems(restOfList, 2);
            return restOfList;
        }

        public int GetNumberOfFreeSpinsFromBoard(bool bIsBoardUpgraded, int iLocation)
        {
            string sKey = (bIsBoardUpgraded)? STR_CONST_FS_BOARD_UPGRADE : STR_CONST_FS_BOARD;
            int iTemp = GetArrayListValueAt(sKey, iLocation);
            // Returns -999 for any value of zero or below.
            return (iTemp > 0)? iTemp : -999;
        }

        public PhantomPickemPrizeList GetFreeSpinPickemPrizeList(int iCurrentRRZone)
        {
            //set up for first table id which is the two rolls multiplier selection
            int iIndex = 0;
            //Set to -1 to be sure it gets assigned below
            int iTableId = -1;
            int iLockedReelIndex = -1;
            int iTempIndicator = -1;
            int iPrizeValue = -1;
            PhantomPickemPrizeList prizeList = new PhantomPickemPrizeList();
            //Now figure out which table to use based on the zone enum value
            //See the phantom app rr doc titled RR_Bonus_ZoneDefinition_2014_06_11.pdf
            //for more on the explanation of this order( the order is important because
            //of the way this is enumerated in the document and code, also for more detail
            //on the zone definitions.
            switch (iCurrentRRZone)
            {
                case 0:
                {
                    //Two rolls zone
                    iTableId = GetWeightTable(STR_CONST_FS_MULT_WEIGHTS_THREE_ROLLS).GetRandomID();
                    break;
                }
                case 3:
                {
                    //Multiplier Upgrade
                    iTableId = GetWeightTable(STR_CONST_FS_MULT_WEIGHTS_MULT_UPGRADE).GetRandomID();
                    break;
                }
                case 2:
                {
                    //Extra Wild zone
                    iTableId = GetWeightTable(STR_CONST_FS_MULT_WEIGHTS_EXTRA_WILD).GetRandomID();
                    break;
                }
                case 1:
                {
                    //Top box upgrade zone:
                    iTableId = GetWeightTable(STR_CONST_FS_MULT_WEIGHTS_TOP_BOX_UPGRADE).GetRandomID();
                    break;
                }
            }
            //Get the 2d table based on the id that was picked
            PhantomArrayList<int> fsmulttable = GetArrayList(str_FSMultiplierTables[iTableId - 1]);

            //Choose a prize from the selected table
            int iSelectedPrize = UnityEngine.Random.Range(0, fsmulttable.Size());
            //Get the winning value
            iPrizeValue = fsmulttable.At(iSelectedPrize);
            //Do some logic to determine if we have locked an additional reel
            if (iPrizeValue < 0)
            {
                //Check to make sure we're either -2 or below
                iTempIndicator = (iPrizeValue < -1) ? 5 : 4;
                //Invert prizevalue to make it a valid reel id
                iPrizeValue = Mathf.Abs(iPrizeValue) - 1;
                //Get it into the lock reel var for the expansion object.
                //The object will compute the reel # based on this value,
                //which can be 0, 1, or 2.
                iCurrentLockedReel = iPrizeValue;
                //Set locked wild reels to true for the hydra symbol setter
                bLockedWildReels = true;
            }
            else
            {
                bLockedWildReels = false;
                iTempIndicator = 1;
            }

            //Be sure to add the actual picked list item value to the pickem list first.
            PhantomPickemPrize temp = new PhantomPickemPrize(iPrizeValue, 3);
            prizeList.Add(temp);
            //Now add the actual picked value in display prize index
            prizeList.AddPrize(iPrizeValue, iTempIndicator);
            //Now add the two shadow values to the pickem list at last.
            for (iIndex = 0; iIndex < fsmulttable.Size(); iIndex++)
            {
                //only add the two values that dont match the picked ones?
                if (iIndex != iSelectedPrize)
                {
                    int iPrizeReading = fsmulttable.At(iIndex);
                    //Currently indicators only exist for normals and locked reel signifiers.
                    int iIndicator = -1;
                    if (-1 == iPrizeReading)
                    {
                        iIndicator = 4;
                    }
                    else if (iPrizeReading < -1)
                    {
                        iIndicator = 5;
                    }
                    else
                    {
                        iIndicator = 1;
                    }
                    //Flip the sign of the prize, regardless of what it was.
                    PhantomPickemPrize temp2 = new PhantomPickemPrize(Mathf.Abs(iPrizeReading), iIndicator);
                    prizeList.Add(temp2);
                }
            }
            //Now shuffle everything from index 2 on
            ShuffleAllButFirstNItems(prizeList, 2);
            return prizeList;
        }

        public PhantomPickemPrizeList GetFSChanceChestResult(int iBoardLocation)
        {
            int iIndex = 0;
            PhantomPickemPrizeList prizeList = new PhantomPickemPrizeList();
            PhantomArrayList<int> chancetable = GetArrayList(STR_CONST_CHEST_CHANCE_FREE_SPIN_CARD_TABLE);
            int iPrizePicked = UnityEngine.Random.Range(0, chancetable.Size());
            int iPrizeValue  = chancetable.At(iPrizePicked);
            //Display prize type is 6 for normal freespins, 7 for come board near ( which is used after time enhancement ), and 8 for cometboard far
            int iIndicator = (iPrizeValue < 0)?(iBoardLocation == 1 ? 8 : 7) : 6;
            prizeList.AddPrize(iPrizeValue, 3);
            prizeList.AddPrize(iPrizeValue, iIndicator);
            for (iIndex = 0; iIndex < chancetable.Size(); iIndex++)
            {
                if (iIndex != iPrizePicked)
                {
                    iPrizeValue = chancetable.At(iIndex);
                    iIndicator = (iPrizeValue < 0) ? (iBoardLocation == 1 ? 8 : 7) : 6;
                    prizeList.AddPrize(iPrizeValue, iIndicator);
                }
            }
            ShuffleAllButFirstNItems(prizeList, 2);
            return prizeList;
        }

        //Now add dictionary entries for the 4 wheel corners based on multipliers
        //The dictionary key is the prize, and the list is what stops the prize is on
        private void SetupWheelDictionary()
        {
            int iIndex = 0;
            pDictWheelStops.Clear();
            PhantomArrayList<int> progressivePrizeArray = GetArrayList(STR_CONST_CORNERS_WHEEL_LAYOUT);
            foreach (int iPrize in progressivePrizeArray)
            {
                List<int> wheelspots = new List<int>();
                for (iIndex = 0; iIndex < progressivePrizeArray.Size(); iIndex++)
                {
                    if (iPrize == progressivePrizeArray.At(iIndex))
                    {
                        wheelspots.Add(iIndex);
                    }
                }
                if (false == pDictWheelStops.ContainsKey(iPrize))
                {
                    pDictWheelStops.Add(iPrize, wheelspots);
                }
            }
        }

        private void SetWheelStopResult()
        {
            iCurrentWheelStop = GetWeightTable(STR_CONST_CORNERS_WHEEL_POSITION_WEIGHTS).GetRandomID();
        }

        //this is done to format a 2d array of strings, the first dimension
        //is referencing the table #, and the second is refering to the reel
        private void CreateChanceTableReelWeightKeys()
        {
            int iSize = 5;
            int iTable = 0;
            int iReel = 0;
            for(iTable = 0; iTable < iSize; iTable++)
            {
                str_ChanceTableI_ReelJ_WeightKeys[iTable] = new string[5];
                for (iReel = 0; iReel < iSize; iReel++)
                {
                    string sTableId = (iTable + 1).ToString();
                    string sReel = (iReel + 1).ToString() ;
                    str_ChanceTableI_ReelJ_WeightKeys[iTable][iReel] = "Chance_Table_" + sTableId + "_Reel_" + sReel;
                }
            }
        }

        private void AddArrayKeysToMasterList(string[] KeyArray, bool IsWeightTable)
        {
            if(0 == KeyArray.Length)
            {
                // An empty key array is rejected so that a misconfigured key list fails at
                // construction.
                throw new System.Exception("The input array has size zero!");
            }

            int iIndex = 0;

            //Build Master List of Weight Table keys
            for (iIndex = 0; iIndex < KeyArray.Length; iIndex++)
            {
                if (IsWeightTable)
                {
                   sWeightKeys.Add(KeyArray[iIndex]);
                }
                else
                {
                    sValueKeys.Add(KeyArray[iIndex]);
                }
            }
        }

        private void Add2dArrayWeightKeysToMasterList()
        {
            int iRows = 0;
            int iCols = 0;

            for (iRows = 0; iRows < str_ChanceTableI_ReelJ_WeightKeys.Length; iRows++)
            {
                for (iCols = 0; iCols < str_ChanceTableI_ReelJ_WeightKeys[iRows].Length; iCols++)
                {
                    sWeightKeys.Add(str_ChanceTableI_ReelJ_WeightKeys[iRows][iCols]);
                }
            }
        }

        /// <summary>
        /// Reads the list with GetNext, so its reader must be at the start. N must not exceed the
        /// count. The reader is rewound at the end so callers read from the first entry.
        /// </summary>
        private void ShuffleAllButFirstNItems(PhantomPickemPrizeList pppList, int nFirstItemsNotToShuffle)
        {
            int iIndex = 0;

            //Container of the non-randomized items
            PhantomPickemPrizeList nfirstNotShuffledList = new PhantomPickemPrizeList();
            //Container to shuffle the "rest" of the items in the original list
            PhantomPickemPrizeList restOfList            = new PhantomPickemPrizeList();

            int iTotal = pppList.prizes.Count;

            //Copy the first nitems to a list
            for (iIndex = 0; iIndex < nFirstItemsNotToShuffle; iIndex++)
            {
                PhantomPickemPrize pppTemp = pppList.GetNext();
                nfirstNotShuffledList.Add(pppTemp);
            }

            //Copy the rest to a list to shuffle
            for (iIndex = 0; iIndex < iTotal - nFirstItemsNotToShuffle; iIndex++)
            {
                PhantomPickemPrize pppTemp = pppList.GetNext();
                restOfList.Add(pppTemp);
            }

            //shuffle the rest
            restOfList.Shuffle();

            //clear out the original list of values
            pppList.Clear();

            //Add the original data back in
            for (iIndex = 0; iIndex < iTotal; iIndex++)
            {
                if(iIndex < nFirstItemsNotToShuffle)
                {
                    pppList.Add(nfirstNotShuffledList.GetNext());
                }
                else
                {
                    pppList.Add(restOfList.GetNext());
                }
            }

            //Now rewind the pppList Indexer
            pppList.Reset();
        }
    }
}
