/*
 * Supplies the random outcomes for an Epic Monopoly slot: the mid-spin feature (wild reels or
 * per-set multipliers), the wheel bonus, the Epic Chance pick list and the Around The Board prize
 * lists. Each draw reads a weight table or value list through a key, and the constructor registers
 * the keys of all those tables with the base model. SetupMidSpinBonus clears and then refills the
 * wild and multiplier arrays that callers read through their getters. Board prize lists hold pairs
 * of prize and modifier. Several builders read iTimesAroundBoard, which ResetTimesAroundTheBoard
 * seeds and each GO landing decrements.
 */
using UnityEngine;
using System;

namespace RENNOTIA.Foundation.Slot.Hydra.EpicMonopoly
{
    public class EpicMonopolyMathModel : HydraPhantomMathModel
    {
        /* LOCAL CONSTANTS */
        private const int REEL_COUNT = 5;
        private const int CHANCE_PICK_COUNT = 5;
        private const int CHANCE_MULT = 3;
        private const int CHANCE_SPECIAL = 4;
        private const int CHANCE_ROLLS = 0;

        private const int BOARD_PROPERTY_MULT_LOCATION = 5;
        private const int MULTIPLIER_CODE = -1;
        private const int PRIZE = 0;
        private const int MODIFIER = 1;

        private const int CARD_MULTIPLIER_VALUE = 0;

        /* LOCAL VARIABLES */
        private string[] sCreditsOnlyLocationIds = { string.Empty, string.Empty, "BoardTaxValue", string.Empty, string.Empty, "JustVisitingVal", "ECVal" };
        private string[] sCommunityChestCardIds = { "CC_LowVal", "CC_MidVal", "CC_AwardAllVal" };
        /// <summary>
        /// Modifier for each community chest card, in the same order as sCommunityChestCardIds.
        /// Entry 0 is never read, because card 0 takes GetExtraRollModifier instead.
        /// </summary>
        private int[] iCommunityChestModifiers = { -3, 0, -1 };

        /// <summary>
        /// Property tables are keyed as prefix plus ID, from 1 through iPropertyCount; for example,
        /// property 4 uses PropertyVals_4 and PropertyValMultiplier_4.
        /// </summary>
        private string sPropertyMultPrefix = "PropertyValMultiplier_";
        private string sPropertyValsPrefix = "PropertyVals_";
        private int iPropertyCount = 9;

        /// <summary>
        /// The constructor registers property 1 before its loop, so the loop starts here at 2.
        /// </summary>
        private int iPropertyMultStart = 2;

        /// <summary>
        /// 0 means no mid-spin feature, 1 the wild-reel draw and 2 the set multiplier draw;
        /// SetupMidSpinBonus sets it.
        /// </summary>
        private int iFeatureState;

        /// <summary>
        /// One row per reel set and one flag per reel. Row 1, the free game set, is always left all
        /// false.
        /// </summary>
        private bool[][] bEpicWildReelArray = { new bool[REEL_COUNT], new bool[REEL_COUNT], new bool[REEL_COUNT], new bool[REEL_COUNT], new bool[REEL_COUNT] };
        /// <summary>
        /// Multiplier for each reel set. ResetMidSpinVariables sets every entry to 1, and set 1
        /// keeps that value.
        /// </summary>
        private int[] iEpicMult = new int[REEL_COUNT];
        private int iEpicWildBinRep;

        /// <summary>
        /// The loop counters and the table key are fields shared by the methods that loop over sets
        /// and reels. None of those methods calls another inside its loop, so the counters are not
        /// overwritten mid-loop.
        /// </summary>
        private int iReelSet;
        private int iReel;
        private string sRelevantAccessor;

        /// <summary>
        /// Remaining trips around the board. GetExtraRollModifier hands out the extra-roll modifier
        /// only while this is above 0.
        /// </summary>
        private int iTimesAroundBoard;

        /// <summary>
        /// Working copy of the wheel stop values. It is null until ResetWheel runs, and
        /// GetPrizeForWheelStop rewrites entries in it.
        /// </summary>
        private PhantomArrayList<int> palWheelStopValues;

        private PhantomArrayList<int> palChancePickList;
        /// <summary>
        /// Reassigned to a new array before each fill, so every pair added to a list is its own
        /// array.
        /// </summary>
        private int[] iPrizeModifierPair = new int[2]; //Prize ID & Modifier ID

        /// <summary>
        /// Holds the latest list built by GetPickListFromBoardLocation.
        /// </summary>
        private PhantomArrayList<int[]> palBoardPrizePickList;

        private PhantomArrayList<int[]> palCurPrizeList;

        /* CONSTRUCTOR */
        public EpicMonopolyMathModel() : base()
        {
            //Ordered Map Keys
            sReelProbKeys.Add("Main");      //Set 1 (Main Game)
            // Reel set probability keys are taken in order, so the three mini sets all share the
            // Small key.
            sReelProbKeys.Add("Free");      //Set 2 (Free Game - SideEffect)
            sReelProbKeys.Add("Small");     //Set 3 (Mini)
            sReelProbKeys.Add("Small");     //Set 4 (Mini)
            sReelProbKeys.Add("Small");     //Set 5 (Mini)

            //Value maps
            sValueKeys.Add(sPropertyValsPrefix + 1);
            sWeightKeys.Add(sPropertyMultPrefix + 1);

            for (int i = iPropertyMultStart; i <= iPropertyCount; i++)
            { //Properties
                sWeightKeys.Add(sPropertyMultPrefix + i);
                sValueKeys.Add(sPropertyValsPrefix + i);
            }

            sWeightKeys.Add("WW_RollAgain");   //Water Works
            sWeightKeys.Add("FreeParkingValue");   //Free Parking
            sWeightKeys.Add("RR_RollAgain"); //UtilitiesOrRailRoads
            sWeightKeys.Add("RRMultiplier"); //UtilitiesOrRailRoads
            sWeightKeys.Add("GO_Val");  //GO!
            sWeightKeys.Add("JustVisitingVal");
            sWeightKeys.Add("BoardChance_RollAgain");  //Board Chance
            sWeightKeys.Add("BoardChance_PickChoice");  //Board Chance
            sWeightKeys.Add(sCommunityChestCardIds[0]);  //Community Chest
            sWeightKeys.Add(sCommunityChestCardIds[1]);
            sWeightKeys.Add(sCommunityChestCardIds[2]);
            sWeightKeys.Add("BoardTaxValue");  //Take Income Test
            sWeightKeys.Add("ECVal"); //EmergencyContainment

            sWeightKeys.Add("EpicChanceMajorPrize"); //EpicChance
            sWeightKeys.Add("FeatureChoice"); //Epic Chance

            sWeightKeys.Add("EpicChanceMultiplier"); //EpicBonus
            sWeightKeys.Add("EpicMultiplierMain"); //EpicBonusMain
            sWeightKeys.Add("EpicMultiplierMini"); //EpicBonusMini

            sWeightKeys.Add("EpicReelsMainIndex"); //Epic Reels Main
            sWeightKeys.Add("EpicReelsMini_Index"); //Epic Reels Minis

            sWeightKeys.Add("WheelBonusStop"); //WheelBonus

            sValueKeys.Add("BoardValues");

            sValueKeys.Add("WW_Vals");
            sValueKeys.Add("RR_Vals");
            sValueKeys.Add("BoardChance_RollAgainValue");
            sValueKeys.Add("BoardChanceVals");
            sValueKeys.Add("RollAgainLimit"); //Around The Board

            sValueKeys.Add("WheelBonusValue");
            sValueKeys.Add("Wheel_201_ReplacementValue");
            sValueKeys.Add("Wheel_202_ReplacementValue");
            sValueKeys.Add("FreeSpinRetriggers");

            sValueKeys.Add("ChanceShuffleTable"); //Epic Chance

            sValueKeys.Add("EpicChancePick"); //EpicBonus

            sValueKeys.Add("CommunityChestShuffleTable");
            sValueKeys.Add("PropertyShuffleTable");
        }

        public int GetFeatureState()
        {
            return iFeatureState;
        }

        /// <summary>
        /// Clears all five rows of wild flags and sets every multiplier to 1. A draw that later
        /// skips a set therefore leaves that set with no wilds and a multiplier of 1.
        /// </summary>
        public void ResetMidSpinVariables()
        {
            for (iReelSet = 0; iReelSet < REEL_COUNT; iReelSet++)
            {
                for (iReel = 0; iReel < REEL_COUNT; iReel++)
                {
                    bEpicWildReelArray[iReelSet][iReel] = false;
                }

                iEpicMult[iReelSet] = 1;
            }
        }

        /// <summary>
        /// An iBonusToForce of 3 draws the feature from FeatureChoice; any other value is used as
        /// given. State 1 falls back to 0 when no set drew a nonzero wild ID.
        /// </summary>
        public void SetupMidSpinBonus(int iBonusToForce)
        {
            ResetMidSpinVariables();
            SetFeatureState(iBonusToForce);

            switch (iFeatureState)
            {
                case 0:
                    break;
                case 1:
                    iFeatureState = SetEpicWildArrays() ? 1 : 0;
                    break;
                case 2:
                    SetMultipliersForSets();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Returns the internal array itself, so its values change on the next SetupMidSpinBonus.
        /// </summary>
        public int[] GetMultipliersForSets()
        {
            return iEpicMult;
        }

        /// <summary>
        /// Rows are indexed by reel set and columns by reel, the same array that SetEpicWildArrays
        /// fills.
        /// </summary>
        public bool[][] GetEpicWildArrays()
        {
            return bEpicWildReelArray;
        }

        /// <summary>
        /// Stores the chosen state in iFeatureState and also returns it.
        /// </summary>
        private int SetFeatureState(int iBonusToForce)
        {
            return (iFeatureState = (iBonusToForce == 3 ? GetWeightTable("FeatureChoice").GetRandomID() : iBonusToForce));
        }

        /*
            EpicWildArrays
                - Does not set a value for the Free Game Reel (SET 2 / INDEX 1)
                - Populates the Main Game (INDEX 0) and the Mini Games (INDEX 2 - 4)
                - Reads the wild reels from the bits of iEpicWildBinRep

                - Returns if there is a wild for this spin or not

            @return ifWildSet - boolean
         */
        public bool SetEpicWildArrays()
        {
            bool ifWildSet = false;

            for (iReelSet = 0; iReelSet < REEL_COUNT; iReelSet++)
            {
                if (iReelSet == 1)
                {
                    for (iReel = 0; iReel < REEL_COUNT; iReel++)
                    {
                        bEpicWildReelArray[iReelSet][iReel] = false;
                    }
                }
                else
                {
                    // Set 0 draws from the main table; sets 2 to 4 each make a separate draw from
                    // the mini table.
                    sRelevantAccessor = iReelSet == 0 ? "EpicReelsMainIndex" : "EpicReelsMini_Index";

                    // No wild in this reel set.
                    if ((iEpicWildBinRep = GetWeightTable(sRelevantAccessor).GetRandomID()) == 0)
                    {
                        // A zero ID skips the set and leaves its flags as they were, which is why
                        // SetupMidSpinBonus clears them first.
                        continue;
                    }

                    for (iReel = 0; iReel < REEL_COUNT; iReel++)
                    {
                        ifWildSet = true;

                        // Bit n of the drawn ID marks reel n as wild. For example, ID 5 (binary
                        // 00101) flags reels 0 and 2; bits above bit 4 are not read.
                        bEpicWildReelArray[iReelSet][iReel] = ((iEpicWildBinRep & (1 << iReel)) != 0);
                    }
                }
            }

            return ifWildSet;
        }

        /// <summary>
        /// Returns false and changes nothing unless the feature state is 2.
        /// </summary>
        private bool SetMultipliersForSets()
        {
            if (iFeatureState == 2)
            {
                for (iReelSet = 0; iReelSet < REEL_COUNT; iReelSet++)
                {
                    // there is no multi in the 2nd reel set (free spin set)
                    if (iReelSet == 1)
                    {
                        iEpicMult[iReelSet] = 1;
                    }
                    else
                    {
                        sRelevantAccessor = iReelSet == 0 ? "EpicMultiplierMain" : "EpicMultiplierMini";

                        // The drawn ID is used directly as the multiplier for that set.
                        iEpicMult[iReelSet] = GetWeightTable(sRelevantAccessor).GetRandomID();
                    }


                }
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns an index into the wheel stop list, for use with GetPrizeForWheelStop.
        /// </summary>
        public int GetNextWheelStopID()
        {
            return GetWeightTable("WheelBonusStop").GetRandomID();
        }

        /// <summary>
        /// Returns the value stored at the stop before this call. A -201 or -202 entry is then
        /// replaced by the first value of its replacement list, so landing there again yields the
        /// replacement; other entries are written back unchanged. Example: a stop holding -201
        /// returns -201 now and the Wheel_201 replacement value on the next landing. ResetWheel
        /// must have run before this.
        /// </summary>
        public int GetPrizeForWheelStop(int iStop)
        {
            int iWheelStopValue = palWheelStopValues.At(iStop);

            int iUniqueCode = iWheelStopValue;

            if (iWheelStopValue == -201)
            {
                iUniqueCode = GetArrayList("Wheel_201_ReplacementValue").At(0);
            }
            else if (iWheelStopValue == -202)
            {
                iUniqueCode = GetArrayList("Wheel_202_ReplacementValue").At(0);
            }

            palWheelStopValues.ReplaceAt(iStop, iUniqueCode);

            return iWheelStopValue;
        }

        /// <summary>
        /// Rebuilds the working wheel list from WheelBonusValue, discarding any replacements made
        /// by GetPrizeForWheelStop.
        /// </summary>
        public void ResetWheel()
        {
            palWheelStopValues = GetArrayListClone("WheelBonusValue");
        }

        public int GetFreeSpinRetriggers()
        {
            // Only the first entry of the FreeSpinRetriggers list is used.
            return GetArrayListValueAt("FreeSpinRetriggers", 0);
        }

        /// <summary>
        /// Starts from the EpicChancePick list and overwrites two slots. Slot 3 gets the drawn
        /// multiplier ID; slot 4 gets -110 when the major prize draw is 0, and -25 otherwise. The
        /// list is then shuffled, stored in palChancePickList and returned.
        /// </summary>
        public PhantomArrayList<int> GetChancePickList()
        {
            int iMultPick = GetWeightTable("EpicChanceMultiplier").GetRandomID();
            int iMajorSpecialPickValue = GetWeightTable("EpicChanceMajorPrize").GetRandomID();

            palChancePickList = GetArrayListClone("EpicChancePick");
            iMajorSpecialPickValue = iMajorSpecialPickValue == 0 ? -110 : -25;
            palChancePickList.ReplaceAt(CHANCE_MULT, iMultPick);
            palChancePickList.ReplaceAt(CHANCE_SPECIAL, iMajorSpecialPickValue);

            Shuffle(palChancePickList);

            return palChancePickList;
        }

        /// <summary>
        /// This type code drives GetPickListFromBoardLocation: 0 is GO, positive values are
        /// property IDs, and negative values select a special location.
        /// </summary>
        public int GetLocationTypeFromBoardLocation(int iLocation)
        {
            return GetArrayList("BoardValues").At(iLocation); ;
        }

        public bool GetIsBoardLocationAProperty(int iLocation)
        {
            return (0 < GetArrayList("BoardValues").At(iLocation));
        }

        /// <summary>
        /// UnityEngine.Random.Range with int bounds excludes the upper bound, so each die gives 1
        /// to 6.
        /// </summary>
        public int[] GetRollOfDice()
        {
            int[] iRolls = {
                  UnityEngine.Random.Range(1, 7)
                , UnityEngine.Random.Range(1, 7)
                            };

            return iRolls;
        }

        public int ResetTimesAroundTheBoard()
        {
            // Seeds three trips around the board; each GO landing then decrements the count
            // through GetValueForGo.
            return iTimesAroundBoard = 3;
        }

        public int DecrementExtraTimesAroundBoard()
        {
            return --iTimesAroundBoard;
        }

        /* AROUND THE BOARD */
        public PhantomArrayList<int[]> GetPickListFromBoardLocation(int iLocation)
        {
            // Builds the prize pairs for the location, with prize at index 0 and modifier at index
            // 1. The pairs are shuffled and returned in a new list.
            int iLocationType = GetLocationTypeFromBoardLocation(iLocation);

            //0 is GO!
            if (iLocationType == 0)
            {
                palBoardPrizePickList = GetValueForGo();
            }
            //Property
            else if (iLocationType > 0)
            {
                palBoardPrizePickList = GetPropertyPickList(iLocationType);
            }
            //Else specials
            else if (0 > iLocationType)
            {
                // Special types are negative, and their absolute value selects the builder. Types
                // 2, 5 and 6 share GetCreditsOnlyValue, which uses the same absolute value to
                // index sCreditsOnlyLocationIds.
                switch (Mathf.Abs(iLocationType))
                {
                    case 1: palBoardPrizePickList = GetCommunityChestPickList(); break;
                    case 2:
                    case 5: //Just Visiting
                    case 6: palBoardPrizePickList = GetCreditsOnlyValue(Mathf.Abs(iLocationType)); break;  //Emergency Containment (Jail)

                    case 3: palBoardPrizePickList = GetRailRoadPickList(); break; //Utilities / Rails;
                    case 4: palBoardPrizePickList = GetBoardChancePickList(); break; //Board Chance
                    case 7: palBoardPrizePickList = GetFreeParkingValue(); break; //Free Parking
                    case 8: palBoardPrizePickList = GetWaterWorksValue(); break; //Water Works
                    case 9: palBoardPrizePickList = GetGoToJail(); break; //Go To Jail
                    // A value outside 1 to 9 assigns nothing, so the list from the previous call
                    // is shuffled and returned again.
                    default: break;
                }
            }

            // The shuffle happens before cloning, so the stored list and the returned one are in
            // the same order.
            ShufflePrizeList(palBoardPrizePickList);
            return ClonePrizeList(palBoardPrizePickList);
        }

        /// <summary>
        /// Each entry of PropertyVals_N becomes one pair. A nonzero value gives {value, 0}; a zero
        /// gives {multiplier, -2}, using one multiplier drawn from PropertyValMultiplier_N and
        /// shared by every zero entry. Example: values 50, 0, 100 with a drawn multiplier of 3 give
        /// {50,0}, {3,-2}, {100,0}.
        /// </summary>
        private PhantomArrayList<int[]> GetPropertyPickList(int iPropertyID)
        {
            PhantomArrayList<int[]> palList = new PhantomArrayList<int[]>();

            PhantomArrayList<int> palPropertyValues = GetArrayList(sPropertyValsPrefix + iPropertyID);

            int iPropertyListSize = palPropertyValues.Size();

            int iPropertyMultiplier = GetWeightTable(sPropertyMultPrefix + iPropertyID).GetRandomID();

            int iPropertyValue;
            for (int i = 0; i < iPropertyListSize; i++)
            {
                iPrizeModifierPair = new int[2];
                iPropertyValue = palPropertyValues.At(i);

                iPrizeModifierPair[PRIZE] = (iPropertyValue == 0 ? iPropertyMultiplier : iPropertyValue);
                iPrizeModifierPair[MODIFIER] = (iPropertyValue != 0 ? 0 : -2);

                palList.Add(iPrizeModifierPair);
            }

            return palList;
        }

        /// <summary>
        /// Returns a single pair drawn from GO_Val with modifier -5. Landing on GO also uses up one
        /// trip around the board, which can turn later extra-roll modifiers into 0.
        /// </summary>
        private PhantomArrayList<int[]> GetValueForGo()
        {
            PhantomArrayList<int[]> palList = new PhantomArrayList<int[]>();

            iPrizeModifierPair = new int[2];
            iPrizeModifierPair[PRIZE] = GetWeightTable("GO_Val").GetRandomID();
            iPrizeModifierPair[MODIFIER] = -5;

            palList.Add(iPrizeModifierPair);

            DecrementExtraTimesAroundBoard();

            return palList;
        }

        /// <summary>
        /// Builds one pair per card key, three in all. Card 0 takes the extra-roll modifier; cards
        /// 1 and 2 take 0 and -1.
        /// </summary>
        private PhantomArrayList<int[]> GetCommunityChestPickList()
        {
            PhantomArrayList<int[]> palList = new PhantomArrayList<int[]>();

            for (int i = 0; i < sCommunityChestCardIds.Length; i++)
            {
                iPrizeModifierPair = new int[2];
                iPrizeModifierPair[PRIZE] = GetWeightTable(sCommunityChestCardIds[i]).GetRandomID();
                iPrizeModifierPair[MODIFIER] = i == 0 ? GetExtraRollModifier() : iCommunityChestModifiers[i];

                palList.Add(iPrizeModifierPair);
            }
            return palList;
        }

        /// <summary>
        /// Returns a single credits-only pair with modifier 0. iCreditsLocation must be 2, 5 or 6
        /// to reach a non-empty key.
        /// </summary>
        private PhantomArrayList<int[]> GetCreditsOnlyValue(int iCreditsLocation)
        {
            PhantomArrayList<int[]> palList = new PhantomArrayList<int[]>();

            iPrizeModifierPair = new int[2];
            iPrizeModifierPair[PRIZE] = GetWeightTable(sCreditsOnlyLocationIds[iCreditsLocation]).GetRandomID();
            iPrizeModifierPair[MODIFIER] = CARD_MULTIPLIER_VALUE;

            palList.Add(iPrizeModifierPair);

            return palList;
        }

        /// <summary>
        /// Builds four pairs. Slots 0 to 2 carry RR_Vals credits with modifier 0, except the slot
        /// whose index RR_RollAgain draws, which carries the extra-roll modifier. Slot 3 carries
        /// the RRMultiplier ID with modifier -2. A drawn index of 3 or more marks no credit slot.
        /// </summary>
        private PhantomArrayList<int[]> GetRailRoadPickList()
        {
            PhantomArrayList<int[]> palList = new PhantomArrayList<int[]>();

            PhantomArrayList<int> palRailValues = GetArrayList("RR_Vals");

            iPrizeModifierPair = new int[2];

            int iSpecialIndex = GetWeightTable("RR_RollAgain").GetRandomID();
            int iRailValue = GetWeightTable("RRMultiplier").GetRandomID();

            for (int i = 0; i < 4; i++)
            {
                iPrizeModifierPair = new int[2];
                iPrizeModifierPair[PRIZE] = (i == 3 ? iRailValue : palRailValues.At(i));
                iPrizeModifierPair[MODIFIER] = (i == 3 ? -2 : (iSpecialIndex == i ? GetExtraRollModifier() : 0));

                palList.Add(iPrizeModifierPair);
            }

            return palList;
        }

        /// <summary>
        /// Builds two credit pairs from BoardChanceVals, then one special pair. When
        /// BoardChance_RollAgain draws 0, the special pair is {PickChoice ID, -4}; an ID outside 0
        /// to 2 leaves the prize at the array default of 0. Otherwise the special pair is {first
        /// BoardChance_RollAgainValue, extra-roll modifier}.
        /// </summary>
        private PhantomArrayList<int[]> GetBoardChancePickList()
        {
            PhantomArrayList<int[]> palList = new PhantomArrayList<int[]>();

            PhantomArrayList<int> palBoardChanceValue = GetArrayList("BoardChanceVals");

            int i;
            for (i = 0; i < 2; i++)
            { //Credits (2)
                iPrizeModifierPair = new int[2];
                iPrizeModifierPair[PRIZE] = palBoardChanceValue.At(i);
                iPrizeModifierPair[MODIFIER] = CARD_MULTIPLIER_VALUE;

                palList.Add(iPrizeModifierPair);
            }

            int iSpecialIndex = GetWeightTable("BoardChance_RollAgain").GetRandomID();

            int iMultiplierIndex;
            int[] clSpecial = new int[2];

            if (iSpecialIndex == 0)
            {//Multiplier
                iMultiplierIndex = GetWeightTable("BoardChance_PickChoice").GetRandomID();

                switch (iMultiplierIndex)
                {
                    case 0:
                    case 1:
                    case 2: clSpecial[PRIZE] = iMultiplierIndex; break;
                }

                clSpecial[MODIFIER] = -4;
            }
            else
            { //Values
                clSpecial[PRIZE] = GetArrayList("BoardChance_RollAgainValue").At(0);
                clSpecial[MODIFIER] = GetExtraRollModifier();
            }

            palList.Add(clSpecial);

            return palList;
        }

        private PhantomArrayList<int[]> GetFreeParkingValue()
        {

            // Returns a single pair drawn from FreeParkingValue with modifier -3.
            PhantomArrayList<int[]> palList = new PhantomArrayList<int[]>();

            iPrizeModifierPair = new int[2];

            iPrizeModifierPair[PRIZE] = GetWeightTable("FreeParkingValue").GetRandomID();
            iPrizeModifierPair[MODIFIER] = -3;

            palList.Add(iPrizeModifierPair);

            return palList;
        }

        private PhantomArrayList<int[]> GetWaterWorksValue()
        {

            // Builds three pairs from WW_Vals; only the index drawn from WW_RollAgain takes the
            // extra-roll modifier.
            PhantomArrayList<int[]> palList = new PhantomArrayList<int[]>();

            iPrizeModifierPair = new int[2];

            int i, iRollAgainIndex = GetWeightTable("WW_RollAgain").GetRandomID();

            for (i = 0; i < 3; i++)
            {
                iPrizeModifierPair = new int[2];
                iPrizeModifierPair[PRIZE] = GetArrayList("WW_Vals").At(i);
                iPrizeModifierPair[MODIFIER] = (i == iRollAgainIndex ? GetExtraRollModifier() : 0);

                palList.Add(iPrizeModifierPair);
            }

            return palList;
        }

        private PhantomArrayList<int[]> GetGoToJail()
        { //Always Returns 0 Value and Go To Emergency Containment

            // Returns the fixed pair {0, -6} whatever the table state.
            PhantomArrayList<int[]> palList = new PhantomArrayList<int[]>();

            iPrizeModifierPair = new int[2];
            iPrizeModifierPair[PRIZE] = 0;
            iPrizeModifierPair[MODIFIER] = -6;

            palList.Add(iPrizeModifierPair);

            return palList;
        }

        //Helpers
        private int GetExtraRollModifier()
        {
            // Returns -3 while trips remain. After ResetTimesAroundTheBoard sets the count to 3,
            // this stays -3 until the third GO landing brings the count to 0.
            return (iTimesAroundBoard <= 0 ? 0 : -3);
        }

        private PhantomArrayList<int[]> ClonePrizeList(PhantomArrayList<int[]> palListToClone)
        {
            // Builds a new list with the same entries in the same order.
            PhantomArrayList<int[]> palClonedList = new PhantomArrayList<int[]>();

            for (int i = 0, c = palListToClone.Count; i < c; i++)
            {
                palClonedList.Add(palListToClone.At(i));
            }

            return palClonedList;
        }

        private void ShufflePrizeList(PhantomArrayList<int[]> palListToShuffle)
        {
            // 1000 / 25 gives 40 passes of the list's Shuffle.
            for (int i = 0, c = 1000 / 25; i < c; i++)
            {
                palListToShuffle.Shuffle();
            }
        }
    }
}
