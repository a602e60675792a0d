/*
 * Builds the math model for a reel game that has four reel sets and a pick-em bonus. The
 * constructor registers the key names that the base model loads. InitMathVars must then run before
 * GetPickemPrizeList, because it builds the master prize list from the PickemPrizes counts.
 * GetNextReelStop draws a weighted reel position. GetPickemPrizeList shuffles the prizes, or takes
 * a one-shot list from SetCheatList, and records how many picks it takes for one prize value to
 * appear three times.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.QuickHitsWRFGF
{
	public class QuickHitsWRFGFMathModel : HydraPhantomMathModel
	{
		private const string REEL_WEIGHT_INFIX = "_Reel_Weights_R";
		private const string SCATTER_PAYS = "QuickHitPays";
		private const string MIXED_SEVEN_PAYS = "MixedSevenPays";
		private const string MIXED_BAR_PAYS = "MixedBarPays";
		private const string FREE_GAME_COUNT = "FreeGameCount";
		private const string PICKEM_PRIZE_COUNTS = "PickemPrizes";
		private const int REEL_COUNT = 5;
		private const int MAX_PICKS = 3;
		private string[] sReelSets = new string[]
		{
			"Main",
			"Free",
			"Fever",
			"Locking"
		};
		private PhantomPrizeList<global::PhantomPrize> pplMasterList;
		private PhantomPrizeList<global::PhantomPrize> pplCheatList;
		private bool bIsCheatingPrizeList;
		private int[] iPickedPrizes;
		public int iPicked;
		/// <summary>
		/// Registers one reel-probability key per reel set and five weight keys per set, 20 in all,
		/// such as "Main_Reel_Weights_R0" to "Locking_Reel_Weights_R4". GetNextReelStop rebuilds
		/// these same names, so the two must stay in step.
		/// </summary>
		public QuickHitsWRFGFMathModel()
		{
			int i;
			for (i = 0; i < this.sReelSets.Length; i++)
			{
				string sReelSet;
				this.sReelProbKeys.Add(sReelSet = this.sReelSets[i]);
				for (int j = 0; j < 5; j++)
				{
					this.sWeightKeys.Add(string.Concat(new object[]
					{
						sReelSet,
						"_Reel_Weights_R",
						j
					}));
				}
			}
			this.sValueKeys.Add("QuickHitPays");
			this.sValueKeys.Add("MixedSevenPays");
			this.sValueKeys.Add("MixedBarPays");
			this.sValueKeys.Add("PickemPrizes");
			this.sFSKeys.Add("FreeGameCount");
			this.sFSKeys.Add("FreeGameCount");
		}
		public override void InitMathVars()
		{
			base.InitMathVars();
			this.pplMasterList = new PhantomPrizeList<global::PhantomPrize>();
			// Adds one PhantomPrize per unit of count for each prize value 0 to 3. For example,
			// PickemPrizes of 5,4,3,3 gives a 15-entry list.
			for (int i = 0; i < 4; i++)
			{
				for (int j = 0; j < this.GetArrayListValueAt("PickemPrizes", i); j++)
				{
					this.pplMasterList.Add(new global::PhantomPrize(i));
				}
			}
		}
		public override int GetNextReelStop(int iReelSetId, int iReel)
		{
			int iStripLength = this.iReelProbs[iReelSetId][iReel].Length;
			int iOffset = -2;
			string key = this.sReelSets[iReelSetId] + "_Reel_Weights_R" + iReel;
			int randomID = this.GetWeightTable(key).GetRandomID();
			// Shifts the weighted index back two places and wraps it. With a strip length of 20,
			// id 5 gives 3 and id 0 gives 18.
			return (randomID + iOffset + iStripLength) % iStripLength;
		}
		public int[] GetQuickHitScatterPays()
		{
			return base.GetArrayList("QuickHitPays").ToArray();
		}
		public int[] GetMixedSevenPays()
		{
			return base.GetArrayList("MixedSevenPays").ToArray();
		}
		public int[] GetMixedBarPays()
		{
			return base.GetArrayList("MixedBarPays").ToArray();
		}
		public PhantomPrizeList<global::PhantomPrize> GetPickemPrizeList()
		{
			// Per-value hit counters are indexed by iPrizeValue, so each prize value must lie in 0
			// to 3.
			this.iPickedPrizes = new int[4];
			this.pplMasterList.Shuffle();
			// A cheat list is used for this one call only, because the flag is cleared just below.
			// The walk runs on the Clone result, not on the stored list.
			PhantomPrizeList<global::PhantomPrize> phantomPrizeList = ((!this.bIsCheatingPrizeList) ? this.pplMasterList : this.pplCheatList).Clone();
			this.iPicked = 0;
			this.bIsCheatingPrizeList = false;
			global::PhantomPrize phantomPrize;
			// Counts picks until one value's third hit. For example, values 2,0,2,1,2 give iPicked
			// 5, and the cursor is then Reset so the caller can replay the list from the start. If
			// no value reaches three, the walk ends when GetNext returns null and no Reset
			// happens.
			while ((phantomPrize = phantomPrizeList.GetNext()) != null)
			{
				this.iPicked++;
				if (++this.iPickedPrizes[phantomPrize.iPrizeValue] == 3)
				{
					phantomPrizeList.Reset();
					break;
				}
			}
			return phantomPrizeList;
		}
		public void SetCheatList(PhantomPrizeList<global::PhantomPrize> pplCheatListIn)
		{
			this.bIsCheatingPrizeList = true;
			this.pplCheatList = pplCheatListIn;
		}
		/// <summary>
		/// Ignores nBonusSymbols and always grants 10 spins.
		/// </summary>
		public override int GetNumberOfInitialFreeSpins(int nBonusSymbols)
		{
			return 10;
		}
	}
}
