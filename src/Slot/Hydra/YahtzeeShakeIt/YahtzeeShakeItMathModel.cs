namespace RENNOTIA.Foundation.Slot.Hydra.YahtzeeShakeIt
{
    using System;

//-----------------------------------------------------------------------------
/// <summary>
/// Math model for Yahtzee Shake It!
/// </summary>
public class YahtzeeShakeItMathModel : HydraPhantomMathModel
{
    /// <summary>
    /// These key strings must match the names in the loaded odds data exactly; a mismatch means the
    /// table or value is not found.
    /// </summary>
    private const string _STR_REEL_MAIN          = "Main";              //!< Main reels spin key
    private const string _STR_REEL_FREE          = "Free";              //!< Free spin reels spin key

    /// <summary>
    /// Each entry added to sWeightKeys below is looked up by this exact string in GetWeightTable.
    /// </summary>
    private const string _STR_WEIGHT_DICE        = "Dice_Value";        //!< Key for the die value weight table

    private const string _STR_WEIGHT_WILD_FEATURE_MAIN = "Wild_Feature_Num_Dice_Main";  //!< Key for the main spin wild feature weight table
    private const string _STR_WEIGHT_ADD_MULTIPLY_MAIN = "Add_Or_Multiply_Main";        //!< Key for the main spin add/multiply weight table
    private const string _STR_WEIGHT_WILD_FEATURE_FREE = "Wild_Feature_Num_Dice_FS";    //!< Key for the free spin wild feature weight table
    private const string _STR_WEIGHT_ADD_MULTIPLY_FREE = "Add_Or_Multiply_FS";          //!< Key for the free spin add/multiply weight table

    private const string _STR_VALUE_PROGRESSIVE           = "Progressive_Bonus_Credits";
    private const string _STR_VALUE_GOLD_DICE_PRIZE       = "Progressive_Gold_Dice_Prize";
    private const string _STR_VALUE_YAHTZEE_EXTRA         = "ScoreCard_Yahtzee_Extra";
    private const string _STR_VALUE_SPINS_YAHTZEE_FIRST_ROLL = "ScoreCard_Yahtzee_First_Roll_Num_Spins";
    private const string _STR_VALUE_SPINS_YAHTZEE         = "ScoreCard_Yahtzee_Num_Spins";
    private const string _STR_VALUE_SPINS_FOUR            = "ScoreCard_Four_Of_A_Kind_Num_Spins";
    private const string _STR_VALUE_SPINS_THREE           = "ScoreCard_Three_Of_A_Kind_Num_Spins";
    private const string _STR_VALUE_SPINS_TWO             = "ScoreCard_Two_Of_A_Kind_Num_Spins";
    private const string _STR_VALUE_CHANCE                = "ScoreCard_Chance_Award";

    private const int _INT_VALUE_PRIZE = 0; //!< Index of the prize value

    /// <summary>
    /// ShouldWeDoMultiplierBonus is true only when the wild feature table returns this ID, so the
    /// table's ID order must keep the third die at index 2.
    /// </summary>
    private const int _INT_DICE_TO_ROLL_FOR_MULTIPLIER = 2;   //!< 2 zero-indexed represents the third forced die (to represent the Wild trigger)
    /// <summary>
    /// A match of this many dice counts as a Yahtzee in GetFreeSpinCount.
    /// </summary>
    private const int _INT_YAHTZEE_DICE_COUNT = 5;            //!< The number of dice in a Yahtzee!

    /// <summary>
    /// default constructor
    /// </summary>
    public YahtzeeShakeItMathModel()
    {
        // Add reel probability keys
        sReelProbKeys.Add(_STR_REEL_MAIN);
        sReelProbKeys.Add(_STR_REEL_FREE);

        // Add weight keys
        sWeightKeys.Add(_STR_WEIGHT_DICE);
        sWeightKeys.Add(_STR_WEIGHT_WILD_FEATURE_MAIN);
        sWeightKeys.Add(_STR_WEIGHT_ADD_MULTIPLY_MAIN);
        sWeightKeys.Add(_STR_WEIGHT_WILD_FEATURE_FREE);
        sWeightKeys.Add(_STR_WEIGHT_ADD_MULTIPLY_FREE);

        // Add value keys
        sValueKeys.Add(_STR_VALUE_PROGRESSIVE);
        sValueKeys.Add(_STR_VALUE_GOLD_DICE_PRIZE);
        sValueKeys.Add(_STR_VALUE_YAHTZEE_EXTRA);
        sValueKeys.Add(_STR_VALUE_SPINS_YAHTZEE_FIRST_ROLL);
        sValueKeys.Add(_STR_VALUE_SPINS_YAHTZEE);
        sValueKeys.Add(_STR_VALUE_SPINS_FOUR);
        sValueKeys.Add(_STR_VALUE_SPINS_THREE);
        sValueKeys.Add(_STR_VALUE_SPINS_TWO);
        sValueKeys.Add(_STR_VALUE_CHANCE);
    }


    /// <summary>
    /// Get one die-roll from the dice weight table
    /// </summary>
    public int GetRollOfDie()
    {
        // The returned ID is whatever the dice table's entries are numbered as; callers treat it
        // as the die face.
        return GetWeightTable(_STR_WEIGHT_DICE).GetRandomID();
    }
    

    /// <summary>
    /// Get whether we are doing an add-multiply or a multiply-add order
    /// </summary>
    /// <returns>true when the weight table picks the first entry, false otherwise</returns>
    public bool GetAddOrMultiply(bool bDoingFreeSpins)
    {
        // Only ID 0 means true, so every other entry in the add/multiply table reads as false.
        return bDoingFreeSpins
            ? GetWeightTable(_STR_WEIGHT_ADD_MULTIPLY_FREE).GetRandomID() == 0
            : GetWeightTable(_STR_WEIGHT_ADD_MULTIPLY_MAIN).GetRandomID() == 0;
    }


    /// <summary>
    /// Calculate whether we need to force a 3rd die and add/multiply since the Wild has shown
    /// </summary>
    /// <param name="bDoingFreeSpins">whether we are doing free spins, which determines the probability table to use</param>
    public bool ShouldWeDoMultiplierBonus(bool bDoingFreeSpins)
    {
        // Any ID other than 2, including 0 and 1, means no forced third die.
        return bDoingFreeSpins
            ? GetWeightTable(_STR_WEIGHT_WILD_FEATURE_FREE).GetRandomID() == _INT_DICE_TO_ROLL_FOR_MULTIPLIER
            : GetWeightTable(_STR_WEIGHT_WILD_FEATURE_MAIN).GetRandomID() == _INT_DICE_TO_ROLL_FOR_MULTIPLIER;
    }

    /// <summary>
    /// Get the progressive win amount, if any, for this game
    /// </summary>
    public int GetProgressiveWinAmount()
    {
        // Every value lookup reads only the first element of its list.
        return GetArrayListValueAt(_STR_VALUE_PROGRESSIVE, _INT_VALUE_PRIZE);        
    }

     /// <summary>
    /// Get the win amount for matching the gold dice!
    /// </summary>
    public int GetGoldDiceWinAmount()
    {
        return GetArrayListValueAt(_STR_VALUE_GOLD_DICE_PRIZE, _INT_VALUE_PRIZE);
    }

    /// <summary>
    /// Get the free spin count for the specified match and number of rolls done
    /// </summary>
    public int GetFreeSpinCount(int iMatched, int iRollCount)
    {
        // A Yahtzee on the first roll pays from its own key. With iMatched 5 and iRollCount 1 the
        // first-roll spin count is used; with iMatched 5 and iRollCount 3 the plain Yahtzee count
        // is used.
        if (iMatched == _INT_YAHTZEE_DICE_COUNT && iRollCount == 1)
        {
            return GetArrayListValueAt(_STR_VALUE_SPINS_YAHTZEE_FIRST_ROLL, _INT_VALUE_PRIZE);
        }
        else if (iMatched == _INT_YAHTZEE_DICE_COUNT && iRollCount != 1)
        {
            return GetArrayListValueAt(_STR_VALUE_SPINS_YAHTZEE, _INT_VALUE_PRIZE);
        }
        else if (iMatched == 4)
        {
            return GetArrayListValueAt(_STR_VALUE_SPINS_FOUR, _INT_VALUE_PRIZE);
        }
        else if (iMatched == 3)
        {
            return GetArrayListValueAt(_STR_VALUE_SPINS_THREE, _INT_VALUE_PRIZE);
        }
        else if (iMatched == 2)
        {
            return GetArrayListValueAt(_STR_VALUE_SPINS_TWO, _INT_VALUE_PRIZE);
        }
        else
        {
            // Matches of 0, 1, or above 5 give no free spins.
            return 0;
        }
    }

    /// <summary>
    /// Get the chance award for choosing a self-play Chance card
    /// </summary>
    public int GetChanceAward()
    {
        return GetArrayListValueAt(_STR_VALUE_CHANCE, _INT_VALUE_PRIZE);
    }

}

}
