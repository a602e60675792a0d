/*
 * Draws the game's random outcomes from named weight tables and value lists held by the base
 * model. The constructor registers every table and list name this class later looks up: plain
 * names, names with an index suffix from 0 to a per-prefix count, and one reel-strip table per
 * reel for each reel set. Each public method draws an ID from one table. It then returns that ID,
 * uses it to pick a stored list, or uses it to remap a list. Several methods work on clones of the
 * stored lists.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.Titanic
{
	public class TitanicMathModel : HydraPhantomMathModel
	{
		// constant indicies
		const int JACKPOT_CRED_LOW = 0;
		const int JACKPOT_CRED_HIGH = 1;
		const int JACKPOT_CRED_COUNT = 2;
		const int JACKPOT_MINOR = 2;
		const int JACKPOT_MAJOR = 3;
		const int TOTAL_PICKS = 3;
		const int NUM_REEL_SETS = 3;
		const int NUM_JACKPOT_CRED_TABLES = 2;
		const int NUM_REELS = 5;
		const int NUM_UNIQUE_WHEEL_WEIGHT_TABLES = 3;

		const int NUM_JACKPOT_LISTS = 6;
		const int NUM_DRAWING_PICK_LISTS = 15;
		const int NUM_DRAWING_SCRIPTS = 15;
		const int NUM_SAFE_CREDS = 8;
		const int NUM_SAFE_MULTS = 5;
		const int NUM_WHEEL_PICKEM_LEVELS = 6;

		/// <summary>
		/// Holds the list index most recently drawn by SetDrawingPickPrizes.
		/// </summary>
		int iDrawingPickPrizeList;

		string[] sProbNames = new string[] { "Main", "HOTO", "MIC" };
		string[] sProbWeightPrefixes = new string[] { "Base_Reel_", "HOTO_Reel_", "MIC_Reel_" };
		string[] sWeightKeyArrayNonIndx = new string[]
		{
			"Mystery_Feature_Triggers_No_Wheel",
			"Mystery_Feature_Triggers_Wheel",
			"Feature_Random_Wilds",
			"Feature_Stacked_Wilds",
			"Jackpot_Pick_List",
			"Drawing_Pick_List",
			"Drawing_Prize",
			"Safe_Cred_List",
			"Safe_Mult_List",
			"Wheel_Pick_Mult"
		};
		string[] sWeightKeyArrayIndx = new string[] { "Jackpot_Pick_Cred_Vals_", "MIC_Award_R_", "Wheel_Bonus_Spin_" };
		/// <summary>
		/// Parallel to sWeightKeyArrayIndx: it gives the number of suffixed keys for each prefix,
		/// so "Jackpot_Pick_Cred_Vals_" gets suffixes 0 and 1.
		/// </summary>
		int[] iWeightIndexes = new int[] { NUM_JACKPOT_CRED_TABLES, NUM_REELS, NUM_UNIQUE_WHEEL_WEIGHT_TABLES };
		string[] sListKeyNonIndx = new string[] { "Jackpot_Vals", "MIC_Credit_Awards" };
		string[] sListKeyIndx = new string[] { "Jackpot_List_", "Drawing_Pick_List_", "Drawing_Script_", "Safe_Cred_", "Safe_Mult_", "Wheel_Pick_Level_" };
		/// <summary>
		/// Parallel to sListKeyIndx in the same way: "Safe_Mult_" gets suffixes 0 through 4.
		/// </summary>
		int[] iValueIndexes = new int[] { NUM_JACKPOT_LISTS, NUM_DRAWING_PICK_LISTS, NUM_DRAWING_SCRIPTS, NUM_SAFE_CREDS, NUM_SAFE_MULTS, NUM_WHEEL_PICKEM_LEVELS };

		public TitanicMathModel()
		{
			int i;
			for (i = 0; i < NUM_REEL_SETS; i++)
			{
				sReelProbKeys.Add(sProbNames[i]);
			}
			for (i = 0; i < sWeightKeyArrayNonIndx.Length; i++)
			{
				sWeightKeys.Add(sWeightKeyArrayNonIndx[i]);
			}
			for (i = 0; i < sWeightKeyArrayIndx.Length; i++)
			{
				for (int j = 0; j < iWeightIndexes[i]; j++)
				{
					sWeightKeys.Add(sWeightKeyArrayIndx[i] + j);
				}
			}
			for (i = 0; i < sListKeyNonIndx.Length; i++)
			{
				sValueKeys.Add(sListKeyNonIndx[i]);
			}
			for (i = 0; i < sListKeyIndx.Length; i++)
			{
				for (int j = 0; j < iValueIndexes[i]; j++)
				{
					sValueKeys.Add(sListKeyIndx[i] + j);
				}
			}
			// Adds 15 reel-strip keys, such as "HOTO_Reel_0" through "HOTO_Reel_4", which
			// GetNextReelStop looks up by reel set and reel.
			for (i = 0; i < NUM_REEL_SETS; i++)
			{
				for (int j = 0; j < NUM_REELS; j++)
				{
					sWeightKeys.Add(sProbWeightPrefixes[i] + j);
				}
			}
		}

		public override int GetNextReelStop (int iReelSetId, int iReel)
		{
			int iLandingOffset = -2;

			PhantomWeightTable reelTable = this.GetWeightTable(sProbWeightPrefixes[iReelSetId] + iReel);
			int iRandID = reelTable.GetRandomID();
			int iNum = reelTable.GetNumberOfItems();
			// Moves the drawn position two steps back and wraps it around the strip. Adding iNum
			// keeps the left operand non-negative, because C# % keeps the dividend's sign. For
			// example, with 30 items and ID 1: (1 - 2 + 30) % 30 = 29.
			return (iRandID + iLandingOffset + iNum) % iNum;
		}

		public int GetNumberOfRandomWilds ()
		{
			return GetWeightTable("Feature_Random_Wilds").GetRandomID();
		}

		public bool[] GetReelsForFullReelWilds()
		{
			bool[] bOut = new bool[NUM_REELS];

			int iFRW_Result = GetWeightTable("Feature_Stacked_Wilds").GetRandomID();
			for (int i = 0; i < NUM_REELS; i++)
			{
				// Bit i of the drawn mask maps to reel NUM_REELS-1-i. A result of 5 (bits 0 and 2)
				// turns on reels 4 and 2.
				bOut[NUM_REELS-1-i] = ((iFRW_Result >> i) & 1) == 1;
			}

			return bOut;
		}

		public int GetMysteryFeatureTriggeredID (bool bHaveTriggeredWheelBonus)
		{
			return (bHaveTriggeredWheelBonus ? GetWeightTable("Mystery_Feature_Triggers_Wheel").GetRandomID() : GetWeightTable("Mystery_Feature_Triggers_No_Wheel").GetRandomID());
		}

		public PhantomArrayList<int> SetDrawingPickPrizes ()
		{
			iDrawingPickPrizeList = GetWeightTable("Drawing_Pick_List").GetRandomID();
			return GetArrayList("Drawing_Pick_List_" + iDrawingPickPrizeList);
		}

		public PhantomArrayList<int> GetOrderedDrawingPickList ()
		{
			PhantomArrayList<int> idList = new PhantomArrayList<int>();

			int iOrderMask = GetWeightTable("Drawing_Prize").GetRandomID();

			int i;

			int numPick1s = 0;
			int prizesToDraw = 3;
			int[] amountRangeLimits = new int[] { 0, 12, 14, 15 };
			int amountRangeId;
			// Random.Range(int,int) excludes its upper bound. Each index whose mask bit is set
			// goes to a random slot within the front block. Each clear index goes to a random slot
			// after that block. So the set indices fill the first numPick1s slots in random order.
			for (i = 0; i < prizesToDraw; i++)
			{
				if (((iOrderMask >> i) & 1) == 1)
					idList.Insert(UnityEngine.Random.Range(0, ++numPick1s), i);
				else
					idList.Insert(UnityEngine.Random.Range(numPick1s, i + 1), i);
			}

			// Needs at least one of mask bits 0 to 2 set, or the index becomes -1. One set bit
			// draws a script from 0 to 11, two draw 12 or 13, and three draw 14.
			amountRangeId = UnityEngine.Random.Range(amountRangeLimits[numPick1s-1], amountRangeLimits[numPick1s]);

			PhantomArrayList<int> list = GetArrayListClone("Drawing_Script_" + amountRangeId);

			// Sets the last entry aside so it stays last through the shuffle. Afterwards, each
			// entry other than -1 is read as a position in idList and replaced by the prize index
			// stored there.
			int oneToHold = list.PopBack();
			Shuffle(list);
			list.Add(oneToHold);
			for (i = 0; i < list.Size(); i++)
			{
				int pick = list.At(i);
				if (pick != -1)
					list.ReplaceAt(i, idList.At(pick));
			}

			return list;
		}

		public PhantomArrayList<int> GetShuffledJackpotPrizeList()
		{
			PhantomArrayList<int> jackpotPrizes = new PhantomArrayList<int>();

			int idJackpotPrizeList = GetWeightTable("Jackpot_Pick_List").GetRandomID();

			int[] jackpotCredits = new int[NUM_JACKPOT_CRED_TABLES];
			int i;

			for (i = 0; i < NUM_JACKPOT_CRED_TABLES; i++)
			{
				jackpotCredits[i] = GetWeightTable("Jackpot_Pick_Cred_Vals_"+i).GetRandomID();
			}

			jackpotPrizes = GetArrayListClone("Jackpot_List_"+idJackpotPrizeList);

			//now translate the ListID into a real Value from the Value lists
			for (i = 0; i < TOTAL_PICKS; i++)
			{
				int iPrizeID = jackpotPrizes.At(i);
				// IDs 0 and 1 become the ID drawn from that credit table. IDs 2 and 3 become
				// entries 0 and 1 of "Jackpot_Vals". Any other ID returns null. Only the first
				// three entries are converted before the shuffle.
				switch (iPrizeID)
				{
				case JACKPOT_CRED_LOW:
				case JACKPOT_CRED_HIGH:
					jackpotPrizes.ReplaceAt(i, jackpotCredits[iPrizeID]);
					break;

				case JACKPOT_MINOR:
				case JACKPOT_MAJOR:
					jackpotPrizes.ReplaceAt(i, GetArrayList("Jackpot_Vals").At(iPrizeID-JACKPOT_MINOR));
					break;
				
				default:
					return null;	// Couldn't find the prize id
				}
			}

			Shuffle(jackpotPrizes);
			return jackpotPrizes;
		}

		public int GetWheelStop(int iSpin)
		{
			// Spins 0, 1 and 2 each use their own table. Every later spin reuses table 2.
			iSpin = iSpin < 3 ? iSpin : 2;
			return GetWeightTable("Wheel_Bonus_Spin_"+iSpin).GetRandomID();
		}

		public PhantomArrayList<int> GetShuffledSafeCreditList()
		{
			int iListId = GetWeightTable("Safe_Cred_List").GetRandomID();
			return GetShuffledArrayListClone("Safe_Cred_"+iListId);
		}

		public PhantomArrayList<int> GetShuffledSafeMultList()
		{
			int iListId = GetWeightTable("Safe_Mult_List").GetRandomID();
			return GetShuffledArrayListClone("Safe_Mult_"+iListId);
		}

		public PhantomArrayList<int> GetShuffledWheelPickByLevel(int iLevel)
		{
			return GetShuffledArrayListClone("Wheel_Pick_Level_"+iLevel);
		}

		public int GetWheelPickMult()
		{
			return GetWeightTable("Wheel_Pick_Mult").GetRandomID();
		}

		public int GetMICAwardByReel(int iReel)
		{
			int iValue = GetWeightTable("MIC_Award_R_"+iReel).GetRandomID();
			// Drawn IDs 0 to 3 index the credit award list. IDs of 4 or more are returned
			// unchanged.
			if (iValue < 4)
				iValue = GetArrayList("MIC_Credit_Awards").At(iValue);
			return iValue;
		}
	}
}
