/*
 * Looks up this slot's weight tables: reel stops for the main and free reel sets, and arrow target
 * choices keyed by which reels are fully wild. The constructor builds the per-reel key names
 * first, then registers reel-set, free-spin and weight-table keys with the base model's lists.
 * GetTarget and GetNextReelStop then draw random IDs from the tables under those keys.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.LadyRobinHood
{
	public class LadyRobinHoodMathModel : HydraPhantomMathModel
	{
		private const string STR_CONST_MAIN = "Main";
		private const string STR_CONST_FREE = "Free";
		private const string STR_CONST_NUM_FREE_SPINS = "NumFreeSpins";

		private const string STR_CONST_FIRST_ARROW_PLACEMENT = "Arrow Placement Summary";
		// Wild reel permucations.
		private string[] STR_WILD_REELS_STATE = { 
													"-----", "----W", "---W-", "---WW",
													"--W--", "--W-W", "--WW-", "--WWW",
													"-W---", "-W--W", "-W-W-", "-W-WW",
													"-WW--", "-WW-W", "-WWW-", "-WWWW"
												};

		//Weighted Reels.

		private string[] STR_MAIN_WEIGHTED_REELS = new string[5];
		private string[] STR_FREE_WEIGHTED_REELS = new string[5];

		public LadyRobinHoodMathModel()
		{
			// This has to run before the loops below, which add the weighted-reel names to
			// sWeightKeys.
			SetupKeysForWeightTables();
			sReelProbKeys.Add(STR_CONST_MAIN);     // Main reel set = 0
			sReelProbKeys.Add(STR_CONST_FREE);     // Free Games reel set = 1

			// Free spins table.
			sFSKeys.Add(STR_CONST_NUM_FREE_SPINS); // Main reel set = 0
			// Both reel sets use the same free-spin key.
			sFSKeys.Add(STR_CONST_NUM_FREE_SPINS); // Free Games reel set = 1

			sWeightKeys.Add(STR_CONST_FIRST_ARROW_PLACEMENT);
			for (int i = 0; i < STR_WILD_REELS_STATE.Length; ++i)
			{
				sWeightKeys.Add(STR_WILD_REELS_STATE[i]);
			}
			
			for (int i = 0; i < STR_MAIN_WEIGHTED_REELS.Length; ++i)
			{
				sWeightKeys.Add(STR_MAIN_WEIGHTED_REELS[i]);
			}
			
			for (int i = 0; i < STR_FREE_WEIGHTED_REELS.Length; ++i)
			{
				sWeightKeys.Add(STR_FREE_WEIGHTED_REELS[i]);
			}
		}

		private void SetupKeysForWeightTables()
		{
			int i;
			const string main_weighted_reel = "MainWeightedReel_";
			const string free_spin_weighted_reel = "FreeSpinWeightedReel_";
			
			for (i = 0; i < STR_MAIN_WEIGHTED_REELS.Length; ++i)
			{
				STR_MAIN_WEIGHTED_REELS[i] = main_weighted_reel + (i + 1).ToString();
			}
			
			for (i = 0; i < STR_FREE_WEIGHTED_REELS.Length; ++i)
			{
				STR_FREE_WEIGHTED_REELS[i] = free_spin_weighted_reel + (i + 1).ToString();
			}
		}


		/// <summary>
		/// With bFirst the arrow placement table decides; otherwise the wild-reel pattern selects
		/// one of the 16 wild-state tables.
		/// </summary>
		public int GetTarget(bool[] bReelsFullyWild, bool bFirst)
		{
			int iSelectedTarget = -1;
			int iBoolArrayToBin = BoolArrayToBinary(bReelsFullyWild);
			if (bFirst)
				iSelectedTarget = GetWeightTable(STR_CONST_FIRST_ARROW_PLACEMENT).GetRandomID();
			else
			{
				string str = GetStringKeyForWildReelsState(iBoolArrayToBin);
				iSelectedTarget = GetWeightTable(str).GetRandomID();
			}

			return iSelectedTarget;
		}

		/// <summary>
		/// The first element becomes the most significant bit; for example {false, true, false,
		/// true, true} gives 01011 = 11, key "-W-WW".
		/// </summary>
		public int BoolArrayToBinary(bool[] bBoolArray)
		{
			int i;
			int number = 0;
			for (i = 0; i < bBoolArray.Length; i++)
			{
				number = (number << 1) + (bBoolArray[i] ? 1 : 0);
			}
			return number;
		}

		/// <summary>
		/// Only values 0 to 15 have a key; for five reels this means the first reel is not flagged
		/// wild.
		/// </summary>
		private string GetStringKeyForWildReelsState(int iBinRepOfWildReels)
		{
			return STR_WILD_REELS_STATE[iBinRepOfWildReels];
		}

		public override int GetNextReelStop(int iReelSetId, int iReel)
		{
			// Adjusting this function to make things a bit more elegant in the new style of using 
			// weight keys.
			
			int iRingSize = iReelProbs[iReelSetId][iReel].Length;
			// Reel set 0 uses the main tables and any other ID uses the free-spin tables.
			string sKeyReference = ((iReelSetId == 0) ? STR_MAIN_WEIGHTED_REELS[iReel] : STR_FREE_WEIGHTED_REELS[iReel]);
			int iReelOrder = GetWeightTable(sKeyReference).GetRandomID();
			int iMagic = 2;
			// Shifts the drawn ID back two positions with wrap-around. With a ring size of 30, ID
			// 5 gives 3 and ID 0 gives 28. Adding iRingSize keeps the sum non-negative before the
			// modulo.
			return ((iReelOrder + iRingSize - iMagic) % iRingSize);
		}
	}
}
