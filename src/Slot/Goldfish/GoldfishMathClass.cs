/*
 * Builds the random prize data for a slot game's fish bonuses on top of PhantomMathModel: a
 * 25-cell fish-food pick grid, turtle picks, and gold, red, purple, blue and green fish bonuses,
 * plus one base-game fish-bonus draw. InitWeightTables runs the base class setup and then builds
 * every bonus weight table. InitBonusMathVars then fills the prize lists, and the red and green
 * lists draw from those tables, so the tables must be built first. Results live in fields that Get
 * methods read back by index, and separate Shuffle methods reorder them. Subclasses supply reel
 * probabilities and symbol pays.
 */
using UnityEngine;
using System;

namespace RENNOTIA.Foundation.Slot.Goldfish
{

	public abstract class GoldfishMathClass : PhantomMathModel
	{
	    /// <summary>
	    /// Indexes into iFishFoodValues; GF_FISH_FOOD_MAX (5) is both the array length and the
	    /// number of rounds in the grid-building loop.
	    /// </summary>
	    public enum FishFoodIndex
	    {
	        GF_FISH_FOOD_GOLD_Index = 0,
	        GF_FISH_FOOD_RED_Index,
	        GF_FISH_FOOD_PURPLE_Index,
	        GF_FISH_FOOD_BLUE_Index,
	        GF_FISH_FOOD_GREEN_Index,

	        GF_FISH_FOOD_MAX
	    };

	    /// <summary>
	    /// Kinds of cell in the fish-food grid. The first five share their numbers with
	    /// FishFoodIndex (Gold 0 through Green 4), so a pick value below 5 can index
	    /// iFishFoodValues directly; Turtle is 5 and has no entry there.
	    /// </summary>
	    public enum FishFoodPickType
	    {
	        GF_FISH_FOOD_PICK_TYPE_Gold = 0,
	        GF_FISH_FOOD_PICK_TYPE_Red,
	        GF_FISH_FOOD_PICK_TYPE_Purple,
	        GF_FISH_FOOD_PICK_TYPE_Blue,
	        GF_FISH_FOOD_PICK_TYPE_Green,
	        GF_FISH_FOOD_PICK_TYPE_Turtle,

	        GF_FISH_FOOD_PICK_TYPE_Max
	    };

	    public PhantomWeightTable pWt_GoldFish_Multiplier;

        /// <summary>
        /// Interaction types drawn for the red fish bonus. Green, blue and purple (0 to 2) double
        /// as indexes into pwtRedFishInteractionValues; gold (3) has no value table and is paired
        /// with RED_FISH_GOLD_FISH_TWO_X (-1) as its stored value.
        /// </summary>
        public const int RED_FISH_GOLD_FISH_TWO_X = -1;
        public const int RED_FISH_GREEN_INTERACTION = 0;
        public const int RED_FISH_BLUE_INTERACTION = 1;
        public const int RED_FISH_PURPLE_INTERACTION = 2;
        public const int RED_FISH_GOLD_INTERACTION = 3;
        public PhantomWeightTable pwtRedFishLargeStartingValues;
        public PhantomWeightTable pwtRedFishNumberOfKisses;
        public PhantomWeightTable pwtRedFishInteractionType;
        /// <summary>
        /// Only three tables, one each for the green, blue and purple interactions; the gold
        /// interaction never reads this array.
        /// </summary>
        public PhantomWeightTable[] pwtRedFishInteractionValues = new PhantomWeightTable[3];

	    public PhantomArrayList < int > pListFishFoodPickValues = new PhantomArrayList < int > ();
	    public PhantomArrayList < int > pListTurtlePickValues = new PhantomArrayList < int > ();
	    /// <summary>
	    /// Base currency per fish-food kind, indexed by FishFoodIndex and filled by
	    /// InitFishFoodPrizeValues.
	    /// </summary>
	    public int[] iFishFoodValues = new int[(int)FishFoodIndex.GF_FISH_FOOD_MAX];
	    public PhantomArrayList < int > pList_GoldFish_PrizeValues = new PhantomArrayList < int > ();
	    public PhantomArrayList < int > pListRedFishStartingValues = new PhantomArrayList < int > ();
	    /// <summary>
	    /// Parallel queues built by InitRedFishInteractionList: entry n of the types list and entry
	    /// n of the values list describe the same interaction, so callers pop both fronts together
	    /// to keep them aligned.
	    /// </summary>
	    public PhantomArrayList < int > pListRedFishInteractionTypes = new PhantomArrayList<int>();
        public PhantomArrayList < int > pListRedFishInteractionValues = new PhantomArrayList<int>();

	    /// <summary>
	    /// Cached result of GetPurpleFishBonusValue, returned unchanged until a new value is
	    /// requested.
	    /// </summary>
	    protected int iCurrentPurpleFishValue = 0;
	    /// <summary>
	    /// Six parallel lists for the purple bonus: the three digit lists are indexed by
	    /// pwt_PurpleFishPickNumberIndex (0 to 29), the three multiplier lists by
	    /// pwt_PurpleFishNumberArrangement (0 to 5).
	    /// </summary>
	    protected PhantomArrayList < int > pList_PurpleFishSmallNumber = new PhantomArrayList < int > ();
	    protected PhantomArrayList < int > pList_PurpleFishMediumNumber = new PhantomArrayList < int > ();
	    protected PhantomArrayList < int > pList_PurpleFishLargeNumber = new PhantomArrayList < int > ();
	    protected PhantomArrayList < int > pList_PurpleFishSmallNumberMultiplier = new PhantomArrayList < int > ();
	    protected PhantomArrayList < int > pList_PurpleFishMediumNumberMultiplier = new PhantomArrayList < int > ();
	    protected PhantomArrayList < int > pList_PurpleFishLargeNumberMultiplier = new PhantomArrayList < int > ();
	    protected PhantomWeightTable pwt_PurpleFishNumberArrangement;
	    protected PhantomWeightTable pwt_PurpleFishPickNumberIndex;

	    protected PhantomWeightTable pwtBlueFishNumberOfSpins;

	    protected PhantomWeightTable pwt_GreenFishLargeValueTable;
	    protected PhantomWeightTable pwt_GreenFishSmallValueTable;
	    protected PhantomArrayList < int > pList_GreenFishBonusPrizeValues = new PhantomArrayList < int > ();
	    /// <summary>
	    /// Marks the award-all slot in the green fish prize list; pwtFishBonus also uses this value
	    /// as one of its IDs.
	    /// </summary>
	    private const int GREEN_FISH_AWARD_ALL = -1;

	    protected PhantomWeightTable pwtFishBonus;

	    protected GoldfishMathClass()
	    {
	    }

	    /// <summary>
	    /// Fills every prize list. The red and green steps call GetRandomID on tables built in
	    /// InitBonusWeightTables, so InitWeightTables must have run before this.
	    /// </summary>
	    public void InitBonusMathVars()
	    {
		    InitFishFoodPrizeValues();
		    InitPurpleFishBonusPrizeValues();
		    InitGreenFishBonusPrizeValues();
		    InitRedFishPrizeValues();
		    InitGoldPrizeValues();
	    }

	    public override void InitWeightTables()
	    {
		    // The base tables are built before the bonus tables; nothing in the bonus tables reads
		    // them.
		    base.InitWeightTables();
		    InitBonusWeightTables();
	    }

	    public void InitBonusWeightTables()
	    {
		    InitBaseGameWeightTables();
		    InitBlueFishBonusWeightTables();
		    InitPurpleFishBonusWeightTables();
		    InitGreenFishBonusWeightTables();
		    InitRedFishWeightTables();
		    InitGoldFishBonusWeightTables();
	    }

	    /// <summary>
	    /// Rebuilds the 25-cell pick grid in random order and sets the fixed base value for each
	    /// food kind.
	    /// </summary>
	    public void InitFishFoodPrizeValues()
	    {
		    // We should make sure that sum of these are 25
		    pListFishFoodPickValues.Clear();
		    // Five rounds each add a Turtle, and the first four also add one of each colour, so
		    // the grid holds 5 Turtles plus 4 each of Blue, Green, Gold, Purple and Red: 5 + 4 × 5
		    // = 25 cells.
		    for (int i = 0; i < (int)FishFoodIndex.GF_FISH_FOOD_MAX; ++i)
		    {
			    //Turtle
			    pListFishFoodPickValues.Add((int)FishFoodPickType.GF_FISH_FOOD_PICK_TYPE_Turtle);

			    //Others
			    if(i < (int)FishFoodIndex.GF_FISH_FOOD_MAX - 1)
			    {
				    pListFishFoodPickValues.Add((int)FishFoodPickType.GF_FISH_FOOD_PICK_TYPE_Blue);
				    pListFishFoodPickValues.Add((int)FishFoodPickType.GF_FISH_FOOD_PICK_TYPE_Green);
				    pListFishFoodPickValues.Add((int)FishFoodPickType.GF_FISH_FOOD_PICK_TYPE_Gold);
				    pListFishFoodPickValues.Add((int)FishFoodPickType.GF_FISH_FOOD_PICK_TYPE_Purple);
				    pListFishFoodPickValues.Add((int)FishFoodPickType.GF_FISH_FOOD_PICK_TYPE_Red);
			    }
		    }

		    // The grid is built in a fixed order, so it must be shuffled before any cell is read
		    // through GetFishFoodPickAt.
		    ShuffleFishFoodGrid();

		    // These indicates the amount of currency the player accumulated if the food was picked, assuting the multiplier is 1
		    iFishFoodValues[(int)FishFoodIndex.GF_FISH_FOOD_GOLD_Index] = 12;
		    iFishFoodValues[(int)FishFoodIndex.GF_FISH_FOOD_RED_Index] = 6;
		    iFishFoodValues[(int)FishFoodIndex.GF_FISH_FOOD_PURPLE_Index] = 4;
		    iFishFoodValues[(int)FishFoodIndex.GF_FISH_FOOD_BLUE_Index] = 2;
		    iFishFoodValues[(int)FishFoodIndex.GF_FISH_FOOD_GREEN_Index] = 1;
	    }

	    public void ShuffleFishFoodGrid()
	    {
		    // We shuffle a random number of times because we want to distribute the values more randomly
		    int randomShuffleFactor = UnityEngine.Random.Range(27, 113);
		    // With integer arguments Unity's Random.Range excludes the upper bound, so the list is
		    // shuffled between 27 and 112 times.
		    for (int shuffleCount = 0; shuffleCount < randomShuffleFactor; shuffleCount++)
		    {
			    pListFishFoodPickValues.Shuffle();
		    }
	    }

	    /// <summary>
	    /// Index ranges over the 25 grid cells, 0 to 24.
	    /// </summary>
	    public int GetFishFoodPickAt(int index)
	    {
		    return pListFishFoodPickValues[index];
	    }

		/// <summary>
		/// Character must be 0 to 4; a Turtle pick value (5) is past the end of the five-entry
		/// array.
		/// </summary>
		public int GetFishFoodValueFor(int character)
		{
			return iFishFoodValues[character];
		}

	    /// <summary>
	    /// Fills three turtle prizes, 10, 3 and 2 normally or 50, 30 and 20 when bIsGold is set,
	    /// then shuffles them so their order is random on each call.
	    /// </summary>
	    public void InitTurtlePickPrizes(bool bIsGold)
	    {
		    pListTurtlePickValues.Clear();

		    //TURTLE
		    if(!bIsGold)
		    {
			    pListTurtlePickValues.Add(10);
			    pListTurtlePickValues.Add(3);
			    pListTurtlePickValues.Add(2);
		    }
		    else 
		    {
			    pListTurtlePickValues.Add(50);
			    pListTurtlePickValues.Add(30);
			    pListTurtlePickValues.Add(20);
		    }

		    int i = 0;
		    // Same 27 to 112 shuffle count as the other Shuffle methods.
		    int rand = UnityEngine.Random.Range(27, 113);
		    i = 0;
		    while (i < rand)
		    {
			    pListTurtlePickValues.Shuffle();
			    i++;
		    }
	    }

	    /// <summary>
	    /// Valid indexes are 0 to 2, the three prizes from InitTurtlePickPrizes.
	    /// </summary>
	    public int GetTurtlePickValueFor(int index)
		{
			return pListTurtlePickValues[index];
		}

	    #region GoldFish Bonus Math

	    /// <summary>
	    /// Five multipliers (2, 3, 5, 7 and 10) with second arguments 28, 27, 16, 15 and 16,
	    /// summing to 102.
	    /// </summary>
	    public void InitGoldFishBonusWeightTables()
	    {
		    pWt_GoldFish_Multiplier = new PhantomWeightTable();
		    pWt_GoldFish_Multiplier.Add(2, 28);
		    pWt_GoldFish_Multiplier.Add(3, 27);
		    pWt_GoldFish_Multiplier.Add(5, 16);
		    pWt_GoldFish_Multiplier.Add(7, 15);
		    pWt_GoldFish_Multiplier.Add(10, 16);
	    }

		public int GetGoldFishMultiplierRandomID()
		{
			// Returns one of the multiplier IDs added above, such as 5, not an index into the
			// table.
			return pWt_GoldFish_Multiplier.GetRandomID();
		}

	    /// <summary>
	    /// Sets five gold prizes in ascending order; they stay in that order until
	    /// ShuffleGoldFishPrizes is called.
	    /// </summary>
	    public void InitGoldPrizeValues()
	    {
		    pList_GoldFish_PrizeValues.Clear();

		    pList_GoldFish_PrizeValues.Add(5);
		    pList_GoldFish_PrizeValues.Add(8);
		    pList_GoldFish_PrizeValues.Add(10);
		    pList_GoldFish_PrizeValues.Add(15);
		    pList_GoldFish_PrizeValues.Add(20);
	    }

	    /// <summary>
	    /// Reorders the gold prizes in place; call it after InitGoldPrizeValues and before reading
	    /// picks by index.
	    /// </summary>
	    public void ShuffleGoldFishPrizes()
	    {
		    int randomShuffleFactor = UnityEngine.Random.Range(27, 113);
		    for (int shuffleCount = 0; shuffleCount < randomShuffleFactor; shuffleCount++)
		    {
			    pList_GoldFish_PrizeValues.Shuffle();
		    }
	    }

		public int GetGoldFishBonusPickAt(int index)
		{
			return pList_GoldFish_PrizeValues[index];
		}

	    /// <summary>
	    /// Maps a prize value back to its current position in the shuffled list; the five prizes
	    /// are distinct, so each value matches one position.
	    /// </summary>
	    public int GetGoldFishBubblePicked(int prizeValue)
	    {
		    return pList_GoldFish_PrizeValues.IndexOf(prizeValue);
	    }

	    #endregion // GoldFish Bonus Math

	    #region Red Fish Bonus Math

	    /// <summary>
	    /// Builds a fresh queue of red fish interactions: a length from 2 to 10 is drawn, then each
	    /// entry draws a type and a value for it. For example, length 3 with types 1, 3, 0 might
	    /// give types [1, 3, 0] and values [25, -1, 10].
	    /// </summary>
	    public void InitRedFishInteractionList()
	    {
		    pListRedFishInteractionTypes.Clear();
            pListRedFishInteractionValues.Clear();
		    // Both lists are cleared first, so earlier entries never mix with the new draw.
		    int length = pwtRedFishNumberOfKisses.GetRandomID();
		    int numberOfKisses = 0;
            int interactionValue = 0;
		    for (int i = 0; i < length; ++i)
		    {
			    // NumberOfKisses holds the drawn interaction type (0 to 3) here, not a count.
			    numberOfKisses = pwtRedFishInteractionType.GetRandomID();
			    // The gold type has no value table, so it stores -1 instead of indexing
			    // pwtRedFishInteractionValues, whose three entries cover only types 0 to 2.
			    if (numberOfKisses == RED_FISH_GOLD_INTERACTION)
			    {
				    interactionValue = RED_FISH_GOLD_FISH_TWO_X;
			    }
			    else
			    {
				    interactionValue = pwtRedFishInteractionValues[numberOfKisses].GetRandomID();
			    }
			    
				// Both lists grow by one entry per round, which keeps them the same length.
				pListRedFishInteractionTypes.Add(numberOfKisses);
				pListRedFishInteractionValues.Add(interactionValue);
			}
	    }

		public int GetInteractionTypeSize()
		{
			return pListRedFishInteractionTypes.Size();
		}

	    /// <summary>
	    /// Reads the oldest queued interaction type; PopInteractionTypeFront removes it, and the
	    /// value queue needs its own pop.
	    /// </summary>
	    public int GetInteractionTypeFront()
	    {
		    return pListRedFishInteractionTypes.First();
	    }

	    public void PopInteractionTypeFront()
	    {
		    pListRedFishInteractionTypes.PopFront();
	    }

        public int GetInteractionValueFront()
        {
            return pListRedFishInteractionValues.First();
        }

        public void PopInteractionValueFront()
        {
            pListRedFishInteractionValues.PopFront();
        }

	    /// <summary>
	    /// Builds the red fish tables; pwtRedFishLargeStartingValues must exist before
	    /// InitRedFishPrizeValues draws from it.
	    /// </summary>
	    private void InitRedFishWeightTables()
	    {
		    // Weight tables for initialization
		    pwtRedFishLargeStartingValues = new PhantomWeightTable();
		    pwtRedFishLargeStartingValues.Add(20, 2);
		    pwtRedFishLargeStartingValues.Add(25, 2);
		    pwtRedFishLargeStartingValues.Add(30, 2);
		    pwtRedFishLargeStartingValues.Add(40, 1);
		    pwtRedFishLargeStartingValues.Add(50, 1);

		    pwtRedFishNumberOfKisses = new PhantomWeightTable();
		    // Kiss-count IDs run from 2 to 10, and their second arguments peak at 5 for ID 5.
		    pwtRedFishNumberOfKisses.Add(2, 1);
		    pwtRedFishNumberOfKisses.Add(3, 2);
		    pwtRedFishNumberOfKisses.Add(4, 3);
		    pwtRedFishNumberOfKisses.Add(5, 5);
		    pwtRedFishNumberOfKisses.Add(6, 4);
		    pwtRedFishNumberOfKisses.Add(7, 4);
		    pwtRedFishNumberOfKisses.Add(8, 3);
		    pwtRedFishNumberOfKisses.Add(9, 2);
		    pwtRedFishNumberOfKisses.Add(10, 1);

		    // All four interaction types share the same second argument of 1.
		    pwtRedFishInteractionType = new PhantomWeightTable();
		    pwtRedFishInteractionType.Add(RED_FISH_GOLD_INTERACTION, 1);
		    pwtRedFishInteractionType.Add(RED_FISH_GREEN_INTERACTION, 1);
		    pwtRedFishInteractionType.Add(RED_FISH_BLUE_INTERACTION, 1);
            pwtRedFishInteractionType.Add(RED_FISH_PURPLE_INTERACTION, 1);

            // Allocates a table for each of types 0, 1 and 2 before they are filled below.
            for (int index = 0; index < 3; ++index)
		    {
				pwtRedFishInteractionValues[index] = new PhantomWeightTable();
		    }

		    // RED_FISH_GREEN_INTERACTION
		    pwtRedFishInteractionValues[RED_FISH_GREEN_INTERACTION].Add(5, 3);
		    pwtRedFishInteractionValues[RED_FISH_GREEN_INTERACTION].Add(10, 3);
		    pwtRedFishInteractionValues[RED_FISH_GREEN_INTERACTION].Add(15, 2);
		    pwtRedFishInteractionValues[RED_FISH_GREEN_INTERACTION].Add(20, 2);
		    pwtRedFishInteractionValues[RED_FISH_GREEN_INTERACTION].Add(25, 1);
		    pwtRedFishInteractionValues[RED_FISH_GREEN_INTERACTION].Add(50, 1);

		    // RED_FISH_BLUE_INTERACTION
            pwtRedFishInteractionValues[RED_FISH_BLUE_INTERACTION].Add(20, 3);
		    pwtRedFishInteractionValues[RED_FISH_BLUE_INTERACTION].Add(25, 3);
		    pwtRedFishInteractionValues[RED_FISH_BLUE_INTERACTION].Add(30, 2);
		    pwtRedFishInteractionValues[RED_FISH_BLUE_INTERACTION].Add(40, 2);
		    pwtRedFishInteractionValues[RED_FISH_BLUE_INTERACTION].Add(50, 1);
		    pwtRedFishInteractionValues[RED_FISH_BLUE_INTERACTION].Add(100, 1);

		    // RED_FISH_PURPLE_INTERACTION
            pwtRedFishInteractionValues[RED_FISH_PURPLE_INTERACTION].Add(25, 3);
		    pwtRedFishInteractionValues[RED_FISH_PURPLE_INTERACTION].Add(50, 3);
		    pwtRedFishInteractionValues[RED_FISH_PURPLE_INTERACTION].Add(75, 2);
		    pwtRedFishInteractionValues[RED_FISH_PURPLE_INTERACTION].Add(100, 2);
		    pwtRedFishInteractionValues[RED_FISH_PURPLE_INTERACTION].Add(150, 1);
		    pwtRedFishInteractionValues[RED_FISH_PURPLE_INTERACTION].Add(200, 1);
	    }

		/// <summary>
		/// Index is 0 to 2, a position in pListRedFishStartingValues.
		/// </summary>
		public int GetStartingValue(int index)
		{
			return pListRedFishStartingValues[index];
		}

	    /// <summary>
	    /// Sets three starting values: 10, 15 and one large value from 20 to 50. It also rebuilds
	    /// the interaction queue, so calling it discards any interactions still queued.
	    /// </summary>
	    public void InitRedFishPrizeValues()
	    {
		    pListRedFishStartingValues.Clear();
		    pListRedFishStartingValues.Add(10);
		    pListRedFishStartingValues.Add(15);
		    // Only this third value is random; it lands last until ShuffleRedFishPrizeValues
		    // reorders the list.
		    pListRedFishStartingValues.Add(pwtRedFishLargeStartingValues.GetRandomID());
            InitRedFishInteractionList();
        }

	    public void ShuffleRedFishPrizeValues()
	    {
		    int randomShuffleFactor = UnityEngine.Random.Range(27, 113);
		    for (int shuffleCount = 0; shuffleCount < randomShuffleFactor; shuffleCount++)
		    {
			    pListRedFishStartingValues.Shuffle();
		    }
	    }

	    #endregion // Red Fish Bonus Math
		

	    #region Purple Fish Bonus Math

	    /// <summary>
	    /// Builds a value of up to three digits by drawing one digit set and one arrangement of
	    /// place values. With bNeedNewValue false it returns the cached value, which is 0 after
	    /// InitPurpleFishBonusPrizeValues and before any draw.
	    /// </summary>
	    public int GetPurpleFishBonusValue(bool bNeedNewValue)
	    {
		    if (bNeedNewValue)
		    {
			    // Picks a row 0 to 29 that supplies a small, medium and large digit.
			    int pickNumberIndex = pwt_PurpleFishPickNumberIndex.GetRandomID();
			    int smallNumber = pList_PurpleFishSmallNumber[pickNumberIndex];
			    int mediumNumber = pList_PurpleFishMediumNumber[pickNumberIndex];
			    int largeNumber = pList_PurpleFishLargeNumber[pickNumberIndex];

			    // Each of the six arrangements gives the three digits a different order of place
			    // values 100, 10 and 1.
			    int numberArrangement = pwt_PurpleFishNumberArrangement.GetRandomID();
			    int smallNumberMultiplier = pList_PurpleFishSmallNumberMultiplier[numberArrangement];
			    int mediumNumberMultiplier = pList_PurpleFishMediumNumberMultiplier[numberArrangement];
			    int largeNumberMultiplier = pList_PurpleFishLargeNumberMultiplier[numberArrangement];

			    // Example: row 9 gives digits 1, 2 and 5; arrangement 0 (100, 10, 1) yields 100 +
			    // 20 + 5 = 125, while arrangement 4 (10, 1, 100) yields 10 + 2 + 500 = 512.
			    iCurrentPurpleFishValue = smallNumber * smallNumberMultiplier + mediumNumber * mediumNumberMultiplier + largeNumber * largeNumberMultiplier;
		    }
		    return iCurrentPurpleFishValue;
	    }

	    /// <summary>
	    /// Creates both purple tables; the arrangement table is created first but filled after the
	    /// pick-index table.
	    /// </summary>
	    private void InitPurpleFishBonusWeightTables()
	    {
		    pwt_PurpleFishNumberArrangement = new PhantomWeightTable();

		    pwt_PurpleFishPickNumberIndex = new PhantomWeightTable();
		    // IDs 0 to 29 match the 30 entries in each purple digit list, so every drawn ID is a
		    // valid row.
		    pwt_PurpleFishPickNumberIndex.Add(0, 4);
		    pwt_PurpleFishPickNumberIndex.Add(1 , 3);
		    pwt_PurpleFishPickNumberIndex.Add(2 , 4);
		    pwt_PurpleFishPickNumberIndex.Add(3 , 3);
		    pwt_PurpleFishPickNumberIndex.Add(4 , 2);
		    pwt_PurpleFishPickNumberIndex.Add(5 , 2);
		    pwt_PurpleFishPickNumberIndex.Add(6 , 2);
		    pwt_PurpleFishPickNumberIndex.Add(7 , 1);
		    pwt_PurpleFishPickNumberIndex.Add(8 , 1);
		    pwt_PurpleFishPickNumberIndex.Add(9 , 2);
		    pwt_PurpleFishPickNumberIndex.Add(10 , 1);
		    pwt_PurpleFishPickNumberIndex.Add(11 , 2);
		    pwt_PurpleFishPickNumberIndex.Add(12 , 2);
		    pwt_PurpleFishPickNumberIndex.Add(13 , 2);
		    pwt_PurpleFishPickNumberIndex.Add(14 , 1);
		    pwt_PurpleFishPickNumberIndex.Add(15 , 1);
		    pwt_PurpleFishPickNumberIndex.Add(16 , 1);
		    pwt_PurpleFishPickNumberIndex.Add(17 , 1);
		    pwt_PurpleFishPickNumberIndex.Add(18 , 2);
		    pwt_PurpleFishPickNumberIndex.Add(19 , 1);
		    pwt_PurpleFishPickNumberIndex.Add(20 , 1);
		    pwt_PurpleFishPickNumberIndex.Add(21 , 1);
		    pwt_PurpleFishPickNumberIndex.Add(22 , 1);
		    pwt_PurpleFishPickNumberIndex.Add(23 , 1);
		    pwt_PurpleFishPickNumberIndex.Add(24 , 1);
		    pwt_PurpleFishPickNumberIndex.Add(25 , 1);
		    pwt_PurpleFishPickNumberIndex.Add(26 , 1);
		    pwt_PurpleFishPickNumberIndex.Add(27 , 1);
		    pwt_PurpleFishPickNumberIndex.Add(28 , 1);
		    pwt_PurpleFishPickNumberIndex.Add(29 , 1);

		    
		    // IDs 0 to 5 match the six entries in each multiplier list.
		    pwt_PurpleFishNumberArrangement.Add(0, 3);
		    pwt_PurpleFishNumberArrangement.Add(1, 3);
		    pwt_PurpleFishNumberArrangement.Add(2, 2);
		    pwt_PurpleFishNumberArrangement.Add(3, 2);
		    pwt_PurpleFishNumberArrangement.Add(4, 1);
		    pwt_PurpleFishNumberArrangement.Add(5, 1);
	    }
	    /// <summary>
	    /// Loads the purple digit and multiplier lists by appending to them, which leaves them with
	    /// 30 and 6 entries when they start empty.
	    /// </summary>
	    public void InitPurpleFishBonusPrizeValues()
	    {
		    // Resets the cached value, so a read without a new draw returns 0.
		    iCurrentPurpleFishValue = 0;

		    // Small digits are 0 to 5, and each row's small digit is below its medium and large
		    // digits.
		    pList_PurpleFishSmallNumber.Add(0);
		    pList_PurpleFishSmallNumber.Add(0);
		    pList_PurpleFishSmallNumber.Add(0);
		    pList_PurpleFishSmallNumber.Add(0);
		    pList_PurpleFishSmallNumber.Add(0);
		    pList_PurpleFishSmallNumber.Add(0);
		    pList_PurpleFishSmallNumber.Add(0);
		    pList_PurpleFishSmallNumber.Add(0);
		    pList_PurpleFishSmallNumber.Add(0);
		    pList_PurpleFishSmallNumber.Add(1);
		    pList_PurpleFishSmallNumber.Add(1);
		    pList_PurpleFishSmallNumber.Add(1);
		    pList_PurpleFishSmallNumber.Add(1);
		    pList_PurpleFishSmallNumber.Add(1);
		    pList_PurpleFishSmallNumber.Add(1);
		    pList_PurpleFishSmallNumber.Add(1);
		    pList_PurpleFishSmallNumber.Add(2);
		    pList_PurpleFishSmallNumber.Add(2);
		    pList_PurpleFishSmallNumber.Add(2);
		    pList_PurpleFishSmallNumber.Add(2);
		    pList_PurpleFishSmallNumber.Add(2);
		    pList_PurpleFishSmallNumber.Add(3);
		    pList_PurpleFishSmallNumber.Add(3);
		    pList_PurpleFishSmallNumber.Add(3);
		    pList_PurpleFishSmallNumber.Add(3);
		    pList_PurpleFishSmallNumber.Add(4);
		    pList_PurpleFishSmallNumber.Add(4);
		    pList_PurpleFishSmallNumber.Add(5);
		    pList_PurpleFishSmallNumber.Add(5);
		    pList_PurpleFishSmallNumber.Add(5);

		    pList_PurpleFishMediumNumber.Add(1);
		    pList_PurpleFishMediumNumber.Add(1);
		    pList_PurpleFishMediumNumber.Add(2);
		    pList_PurpleFishMediumNumber.Add(2);
		    pList_PurpleFishMediumNumber.Add(3);
		    pList_PurpleFishMediumNumber.Add(4);
		    pList_PurpleFishMediumNumber.Add(4);
		    pList_PurpleFishMediumNumber.Add(5);
		    pList_PurpleFishMediumNumber.Add(7);
		    pList_PurpleFishMediumNumber.Add(2);
		    pList_PurpleFishMediumNumber.Add(2);
		    pList_PurpleFishMediumNumber.Add(3);
		    pList_PurpleFishMediumNumber.Add(3);
		    pList_PurpleFishMediumNumber.Add(4);
		    pList_PurpleFishMediumNumber.Add(6);
		    pList_PurpleFishMediumNumber.Add(7);
		    pList_PurpleFishMediumNumber.Add(3);
		    pList_PurpleFishMediumNumber.Add(4);
		    pList_PurpleFishMediumNumber.Add(4);
		    pList_PurpleFishMediumNumber.Add(8);
		    pList_PurpleFishMediumNumber.Add(6);
		    pList_PurpleFishMediumNumber.Add(4);
		    pList_PurpleFishMediumNumber.Add(5);
		    pList_PurpleFishMediumNumber.Add(6);
		    pList_PurpleFishMediumNumber.Add(6);
		    pList_PurpleFishMediumNumber.Add(7);
		    pList_PurpleFishMediumNumber.Add(8);
		    pList_PurpleFishMediumNumber.Add(6);
		    pList_PurpleFishMediumNumber.Add(6);
		    pList_PurpleFishMediumNumber.Add(7);

		    pList_PurpleFishLargeNumber.Add(5);
		    pList_PurpleFishLargeNumber.Add(8);
		    pList_PurpleFishLargeNumber.Add(3);
		    pList_PurpleFishLargeNumber.Add(6);
		    pList_PurpleFishLargeNumber.Add(9);
		    pList_PurpleFishLargeNumber.Add(7);
		    pList_PurpleFishLargeNumber.Add(6);
		    pList_PurpleFishLargeNumber.Add(9);
		    pList_PurpleFishLargeNumber.Add(8);
		    pList_PurpleFishLargeNumber.Add(5);
		    pList_PurpleFishLargeNumber.Add(9);
		    pList_PurpleFishLargeNumber.Add(4);
		    pList_PurpleFishLargeNumber.Add(7);
		    pList_PurpleFishLargeNumber.Add(6);
		    pList_PurpleFishLargeNumber.Add(8);
		    pList_PurpleFishLargeNumber.Add(9);
		    pList_PurpleFishLargeNumber.Add(7);
		    pList_PurpleFishLargeNumber.Add(8);
		    pList_PurpleFishLargeNumber.Add(5);
		    pList_PurpleFishLargeNumber.Add(9);
		    pList_PurpleFishLargeNumber.Add(7);
		    pList_PurpleFishLargeNumber.Add(5);
		    pList_PurpleFishLargeNumber.Add(8);
		    pList_PurpleFishLargeNumber.Add(8);
		    pList_PurpleFishLargeNumber.Add(9);
		    pList_PurpleFishLargeNumber.Add(9);
		    pList_PurpleFishLargeNumber.Add(9);
		    pList_PurpleFishLargeNumber.Add(7);
		    pList_PurpleFishLargeNumber.Add(9);
		    pList_PurpleFishLargeNumber.Add(8);

		    // Read across all three multiplier lists, each arrangement uses 100, 10 and 1 exactly
		    // once, so the six arrangements are every possible ordering.
		    pList_PurpleFishSmallNumberMultiplier.Add(100);
		    pList_PurpleFishSmallNumberMultiplier.Add(100);
		    pList_PurpleFishSmallNumberMultiplier.Add(10);
		    pList_PurpleFishSmallNumberMultiplier.Add(1);
		    pList_PurpleFishSmallNumberMultiplier.Add(10);
		    pList_PurpleFishSmallNumberMultiplier.Add(1);

		    pList_PurpleFishMediumNumberMultiplier.Add(10);
		    pList_PurpleFishMediumNumberMultiplier.Add(1);
		    pList_PurpleFishMediumNumberMultiplier.Add(100);
		    pList_PurpleFishMediumNumberMultiplier.Add(100);
		    pList_PurpleFishMediumNumberMultiplier.Add(1);
		    pList_PurpleFishMediumNumberMultiplier.Add(10);

		    pList_PurpleFishLargeNumberMultiplier.Add(1);
		    pList_PurpleFishLargeNumberMultiplier.Add(10);
		    pList_PurpleFishLargeNumberMultiplier.Add(1);
		    pList_PurpleFishLargeNumberMultiplier.Add(10);
		    pList_PurpleFishLargeNumberMultiplier.Add(100);
		    pList_PurpleFishLargeNumberMultiplier.Add(100);
	    }

	    #endregion // Purple Fish Bonus Math

	    #region Blue Fish Bonus Math
	    /// <summary>
	    /// One, two or three spins, all with the same second argument.
	    /// </summary>
	    public void InitBlueFishBonusWeightTables()
	    {
		    pwtBlueFishNumberOfSpins = new PhantomWeightTable();
		    pwtBlueFishNumberOfSpins.Add(1, 1);
		    pwtBlueFishNumberOfSpins.Add(2, 1);
		    pwtBlueFishNumberOfSpins.Add(3, 1);
	    }

		public int GetBlueFishNumberOfSpins()
		{
			return pwtBlueFishNumberOfSpins.GetRandomID();
		}
		
	    #endregion // Blue Fish Bonus Math

	    #region Green Fish Bonus Math

	    /// <summary>
	    /// Builds ten large IDs (50 to 500) and ten small IDs (10 to 75); in each table one entry
	    /// (300 and 45) has a second argument of 2 instead of 1.
	    /// </summary>
	    private void InitGreenFishBonusWeightTables()
	    {
		    pwt_GreenFishLargeValueTable = new PhantomWeightTable();
		    pwt_GreenFishSmallValueTable = new PhantomWeightTable();

		    pwt_GreenFishLargeValueTable.Add(50, 1);
		    pwt_GreenFishLargeValueTable.Add(70, 1);
		    pwt_GreenFishLargeValueTable.Add(80, 1);
		    pwt_GreenFishLargeValueTable.Add(90, 1);
		    pwt_GreenFishLargeValueTable.Add(100, 1);
		    pwt_GreenFishLargeValueTable.Add(150, 1);
		    pwt_GreenFishLargeValueTable.Add(200, 1);
		    pwt_GreenFishLargeValueTable.Add(300, 2);
		    pwt_GreenFishLargeValueTable.Add(400, 1);
		    pwt_GreenFishLargeValueTable.Add(500, 1);

		    pwt_GreenFishSmallValueTable.Add(10, 1);
		    pwt_GreenFishSmallValueTable.Add(15, 1);
		    pwt_GreenFishSmallValueTable.Add(20, 1);
		    pwt_GreenFishSmallValueTable.Add(25, 1);
		    pwt_GreenFishSmallValueTable.Add(30, 1);
		    pwt_GreenFishSmallValueTable.Add(35, 1);
		    pwt_GreenFishSmallValueTable.Add(40, 1);
		    pwt_GreenFishSmallValueTable.Add(45, 2);
		    pwt_GreenFishSmallValueTable.Add(50, 1);
		    pwt_GreenFishSmallValueTable.Add(75, 1);
	    }

	    /// <summary>
	    /// Reorders the nine green prizes in place, moving the award-all slot away from the end.
	    /// </summary>
	    public void ShuffleGreenFishPrizeValues()
	    {
		    int randomShuffleFactor = UnityEngine.Random.Range(27, 113);
		    for (int shuffleCount = 0; shuffleCount < randomShuffleFactor; shuffleCount++)
		    {
			    pList_GreenFishBonusPrizeValues.Shuffle();
		    }
	    }

	    /// <summary>
	    /// Builds nine green prize slots: three large draws, five small draws, then the award-all
	    /// marker.
	    /// </summary>
	    public void InitGreenFishBonusPrizeValues()
	    {
		    pList_GreenFishBonusPrizeValues.Clear();

		    // Each slot is a separate GetRandomID call, so nothing here keeps the drawn values
		    // distinct.
		    for (int i = 0; i < 3; ++i)
		    {
			    //Add 3 values of the 10 large values
			    pList_GreenFishBonusPrizeValues.Add(pwt_GreenFishLargeValueTable.GetRandomID());
		    }

		    for (int i = 0; i < 5; ++i)
		    {
			    //Add 5 values of the 10 small values
			    pList_GreenFishBonusPrizeValues.Add(pwt_GreenFishSmallValueTable.GetRandomID());
		    }

		    //Add negative one for the award all
		    pList_GreenFishBonusPrizeValues.Add(GREEN_FISH_AWARD_ALL);
	    }

		/// <summary>
		/// Index is 0 to 8; a result of -1 means the award-all slot rather than a prize amount.
		/// </summary>
		public int GetGreenFishBonusPrizeValueAt(int index)
		{
			return pList_GreenFishBonusPrizeValues[index];
		}

	    /// <summary>
	    /// Lets callers compare against the private award-all marker (-1) without duplicating it.
	    /// </summary>
	    public int GetGreenFishBonusAwardAll()
		{
			return GREEN_FISH_AWARD_ALL;
		}
	    #endregion // Green Fish Bonus Math
		

	    /// <summary>
	    /// Base-game fish bonus table: ID -1 has a second argument of 475, and IDs 0, 6, 9, 12 and
	    /// 14 have 1, 2, 3, 4 and 7, for a total of 492.
	    /// </summary>
	    private void InitBaseGameWeightTables()
	    {
		    pwtFishBonus = new PhantomWeightTable();
		    pwtFishBonus.Add(GREEN_FISH_AWARD_ALL, 475);
		    pwtFishBonus.Add(0, 1);
		    pwtFishBonus.Add(6, 2);
		    pwtFishBonus.Add(9, 3);
		    pwtFishBonus.Add(12, 4);
		    pwtFishBonus.Add(14, 7);
	    }

		/// <summary>
		/// Returns one of the IDs from pwtFishBonus, usually -1 given its 475 of 492.
		/// </summary>
		public int GetRandomFishBonus()
		{
			return pwtFishBonus.GetRandomID();
		}
		
		/// <summary>
		/// Subclasses set up the reel data for the given slot reels.
		/// </summary>
		public abstract void InitReelProbs(SlotReel[] slotReels);

		/// <summary>
		/// Subclasses fill the pay table passed in.
		/// </summary>
		public abstract void InitSymbolPays(int[,] symbolPays);
	}

}
