/*
 * Its constructor registers the names of the weight tables, value arrays and reel set this game
 * reads through the base model. The class then offers draws from them: reel stops, mystery-feature
 * triggers and prizes, the wild-reel end configuration, the bonus jackpot and the scripted bonus
 * pick rounds. SetHydraClumpSymbols picks the jackpot ID before the base work, and
 * GetBonusRoundPickScript pays out that ID if all six pick rounds are passed. The whole bonus
 * outcome is built as lists before any pick is made.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.TreeOfEternalFortune
{
	
	
	public class TreeOfEternalFortuneMathModel : HydraPhantomMathModel
	{
		
		
		
		public bool CheatHighestJackpot
		{
			get
			{
				return this.bCheatHighestJackpot;
			}
			set
			{
				this.bCheatHighestJackpot = value;
			}
		}
		
		/// <summary>
		/// Each name is registered as the kind this class reads it as: GetWeightTable for weight
		/// keys, GetArrayListValueAt for value keys.
		/// </summary>
		public TreeOfEternalFortuneMathModel()
		{
			base.sReelProbKeys.Add("Main");
			base.sWeightKeys.Add("AllWaveLargeAwardNumber");
			base.sWeightKeys.Add("WildReelEndConfigWeight");
			base.sWeightKeys.Add("SmallCreditMysteryAwards");
			base.sWeightKeys.Add("LargeCreditMysteryAwards");
			base.sWeightKeys.Add("MysteryFeatureWeight");
			base.sWeightKeys.Add("BonusJackpotWeight");
			this.AddArrayKeysToMasterList(TreeOfEternalFortuneMathModel.str_WeightedReels, true);
			this.AddArrayKeysToMasterList(TreeOfEternalFortuneMathModel.str_SmallPrizeNumbers, true);
			this.AddArrayKeysToMasterList(TreeOfEternalFortuneMathModel.str_BonusBinPickWeights, true);
			this.AddArrayKeysToMasterList(TreeOfEternalFortuneMathModel.str_BonusPickArrows, true);
			base.sValueKeys.Add("SymbolEFMixedPay");
			base.sValueKeys.Add("MysteryWildFinalConfig");
			base.sValueKeys.Add("NumberOfCollectAllPrizes");
			base.sValueKeys.Add("BonusJackpotValues");
			this.AddArrayKeysToMasterList(TreeOfEternalFortuneMathModel.str_NumBinPrizes, false);
		}
		
		/// <summary>
		/// Chooses the jackpot for a possible bonus on every spin, before the base sets the clump
		/// symbols.
		/// </summary>
		protected override int[][][] SetHydraClumpSymbols(bool bDoingFreeSpins)
		{
			this.SetBonusRoundGrandPrizeID();
			return base.SetHydraClumpSymbols(bDoingFreeSpins);
		}
		
		public override int GetNextReelStop(int iReelSetId, int iReel)
		{
			// The weighted ID is shifted back 3 stops and wrapped on the strip length. For a strip
			// of 20, ID 1 gives (1 - 3 + 20) % 20 = 18. An ID below iOffset - iStripLength would give a
			// negative result.
			int weight = this.GetWeightTable(TreeOfEternalFortuneMathModel.str_WeightedReels[iReel]).GetRandomID();
			int iOffset = -3;
			int iStripLength = this.iReelProbs[iReelSetId][iReel].Length;
			return (weight + iOffset + iStripLength) % iStripLength;
		}
		
		/// <summary>
		/// When bIsWeightTable is true every name goes to sWeightKeys; otherwise every name goes to
		/// sValueKeys.
		/// </summary>
		private void AddArrayKeysToMasterList(string[] strKeys, bool bIsWeightTable)
		{
			for (int i = 0; i < strKeys.Length; i++)
			{
				if (bIsWeightTable)
				{
					base.sWeightKeys.Add(strKeys[i]);
				}
				else
				{
					base.sValueKeys.Add(strKeys[i]);
				}
			}
		}
		
		/// <summary>
		/// Builds the prize list for one pick round, iRound 0 to 5. For this round, each of the
		/// three bins adds as many draws from its pick-weight table as its count. Positive draws
		/// are also summed into the collect-all value. Any collect-all count above 0 adds a single
		/// -1 marker, which later becomes a prize worth that sum. GetBonusRoundPickScript ends the
		/// bonus when a shuffled list's first prize has type 1 or 3.
		/// </summary>
		private PhantomPickemPrizeList GenerateBonusRoundPickemPrizeList(int iRound)
		{
			List<int> iPrizes = new List<int>();
			PhantomPickemPrizeList phantomPickemPrizeList = new PhantomPickemPrizeList();
			long lCollectAllValue = 0L;
			int weight = this.GetWeightTable(TreeOfEternalFortuneMathModel.str_BonusPickArrows[iRound]).GetRandomID();
			int[] iPrizeCounts = new int[]
			{
				this.GetArrayListValueAt(TreeOfEternalFortuneMathModel.str_NumBinPrizes[0], iRound),
				this.GetArrayListValueAt(TreeOfEternalFortuneMathModel.str_NumBinPrizes[1], iRound),
				this.GetArrayListValueAt(TreeOfEternalFortuneMathModel.str_NumBinPrizes[2], iRound),
				this.GetArrayListValueAt("NumberOfCollectAllPrizes", iRound)
			};
			for (int i = 0; i < 3; i++)
			{
				for (int j = 0; j < iPrizeCounts[i]; j++)
				{
					int randomID = this.GetWeightTable(TreeOfEternalFortuneMathModel.str_BonusBinPickWeights[i]).GetRandomID();
					iPrizes.Add(randomID);
					lCollectAllValue += (long)((randomID > 0) ? randomID : 0);
				}
			}
			if (iPrizeCounts[3] > 0)
			{
				iPrizes.Add(-1);
			}
			// Example: bin counts 2, 1 and 1 with a collect-all count of 1 give five entries; with
			// 3 arrows, two indices are dropped.
			List<int> iKeptIndices = new List<int>();
			for (int k = 0; k < iPrizes.Count; k++)
			{
				iKeptIndices.Add(k);
			}
			// Randomly drops Count - arrows indices. The indices left in iKeptIndices get type 0 (or 2
			// for collect-all); the rest get type 1 (or 3). If arrows is at least Count, nothing
			// is dropped.
			for (int l = 0; l < iPrizes.Count - weight; l++)
			{
				int index = UnityEngine.Random.Range(0, iKeptIndices.Count);
				iKeptIndices.RemoveAt(index);
			}
			for (int m = 0; m < iPrizes.Count; m++)
			{
				if (iPrizes[m] != -1)
				{
					phantomPickemPrizeList.AddPrize(iPrizes[m], (!iKeptIndices.Contains(m)) ? 1 : 0);
				}
				else
				{
					// The collect-all prize is worth the sum of this round's positive bin draws,
					// for example 5 + 10 + 3 = 18, cast to int.
					phantomPickemPrizeList.AddPrize((int)lCollectAllValue, (!iKeptIndices.Contains(m)) ? 3 : 2);
				}
			}
			phantomPickemPrizeList.Shuffle();
			return phantomPickemPrizeList;
		}
		
		/// <summary>
		/// Guards iRound against the six entries of str_BonusPickArrows, returning -1 outside 0 to
		/// 5.
		/// </summary>
		private int GetNumberOfBonusPickArrowsForRound(int iRound)
		{
			if (iRound < 0 || iRound > 5)
			{
				return -1;
			}
			return this.GetWeightTable(TreeOfEternalFortuneMathModel.str_BonusPickArrows[iRound]).GetRandomID();
		}
		
		private void SetBonusRoundGrandPrizeID()
		{
			// The cheat flag skips the weighted draw and fixes the ID at 0.
			if (this.bCheatHighestJackpot)
			{
				this.iCurrentJPID = 0;
			}
			else
			{
				this.iCurrentJPID = this.GetWeightTable("BonusJackpotWeight").GetRandomID();
			}
		}
		
		public bool ShouldMysteryFeatureActivate()
		{
			// Any ID other than 0 from the weight table activates the feature.
			return this.GetWeightTable("MysteryFeatureWeight").GetRandomID() != 0;
		}
		
		public List<bool> GetWildReelPrize()
		{
			// The drawn ID indexes MysteryWildFinalConfig, and the base IntToBoolVector expands
			// that integer into three bools.
			return base.IntToBoolVector(this.GetArrayListValueAt("MysteryWildFinalConfig", this.GetWeightTable("WildReelEndConfigWeight").GetRandomID()), 3);
		}
		
		/// <summary>
		/// iWave selects one of three count tables, so it must be 0 to 2. A drawn count of 0
		/// returns an empty list; each prize is a separate draw from SmallCreditMysteryAwards.
		/// </summary>
		public List<long> GetSmallMysteryPrizes(int iWave)
		{
			int iPrizeCount = this.GetWeightTable(TreeOfEternalFortuneMathModel.str_SmallPrizeNumbers[iWave]).GetRandomID();
			List<long> list = new List<long>();
			for (int i = 0; i < iPrizeCount; i++)
			{
				list.Add((long)this.GetWeightTable("SmallCreditMysteryAwards").GetRandomID());
			}
			return list;
		}
		
		/// <summary>
		/// Same pattern as GetSmallMysteryPrizes, but one count table is shared by all waves.
		/// </summary>
		public List<long> GetLargeMysteryPrizes()
		{
			int iPrizeCount = this.GetWeightTable("AllWaveLargeAwardNumber").GetRandomID();
			List<long> list = new List<long>();
			for (int i = 0; i < iPrizeCount; i++)
			{
				list.Add((long)this.GetWeightTable("LargeCreditMysteryAwards").GetRandomID());
			}
			return list;
		}
		
		/// <summary>
		/// Also keeps the looked-up value in lCurrentJPValue.
		/// </summary>
		public long lGetBonusRoundCreditGrandPrize(int iGrandPrizeID)
		{
			this.lCurrentJPValue = this.GetArrayListValueAt("BonusJackpotValues", iGrandPrizeID);
			return this.lCurrentJPValue;
		}
		
		public int iGetBonusRoundGrandPrizeID()
		{
			return this.iCurrentJPID;
		}
		
		/// <summary>
		/// The dummy prize of type -1 only lets the loop start. Rounds 0 to 5 each add a generated
		/// list, and the loop goes on while that list's first prize is neither type 1 nor type 3.
		/// If all six pass, i reaches 6 and a seventh list holds a single type 1 prize worth the
		/// current jackpot, which ends the loop. A script therefore has 1 to 7 lists, and only a
		/// jackpot script has 7. For example, a type 1 first prize in the second round gives two
		/// lists.
		/// </summary>
		public List<PhantomPickemPrizeList> GetBonusRoundPickScript()
		{
			int i = 0;
			List<PhantomPickemPrizeList> list = new List<PhantomPickemPrizeList>();
			PhantomPickemPrize phantomPickemPrize = new PhantomPickemPrize(-1L, -1);
			while (phantomPickemPrize.iPrizeType != 1 && phantomPickemPrize.iPrizeType != 3)
			{
				if (i == 6)
				{
					PhantomPickemPrizeList phantomPickemPrizeList = new PhantomPickemPrizeList();
					phantomPickemPrize = new global::PhantomPickemPrize((int)this.lGetBonusRoundCreditGrandPrize(this.iCurrentJPID), 1);
					phantomPickemPrizeList.Add(phantomPickemPrize);
					list.Add(phantomPickemPrizeList);
				}
				else
				{
					PhantomPickemPrizeList phantomPickemPrizeList2 = this.GenerateBonusRoundPickemPrizeList(i);
					phantomPickemPrize = phantomPickemPrizeList2.prizes[0];
					list.Add(phantomPickemPrizeList2);
					i++;
				}
			}
			return list;
		}
		
		/// <summary>
		/// One table per reel, indexed by iReel in GetNextReelStop; a reel index above 2 is out of
		/// range.
		/// </summary>
		private static string[] str_WeightedReels = new string[]
		{
			"WeightedReel1",
			"WeightedReel2",
			"WeightedReel3"
		};
		
		private static string[] str_SmallPrizeNumbers = new string[]
		{
			"Wave1SmallPrizeNumber",
			"Wave2SmallPrizeNumber",
			"Wave3SmallPrizeNumber"
		};
		
		private static string[] str_BonusBinPickWeights = new string[]
		{
			"Bin1BonusPickWeights",
			"Bin2BonusPickWeights",
			"Bin3BonusPickWeights"
		};
		
		/// <summary>
		/// Six entries, one per pick round, matching the round limits in GetBonusRoundPickScript
		/// and GetNumberOfBonusPickArrowsForRound.
		/// </summary>
		private static string[] str_BonusPickArrows = new string[]
		{
			"BonusPickRound1Arrows",
			"BonusPickRound2Arrows",
			"BonusPickRound3Arrows",
			"BonusPickRound4Arrows",
			"BonusPickRound5Arrows",
			"BonusPickRound6Arrows"
		};
		
		/// <summary>
		/// Value arrays indexed by round, one per bin in GenerateBonusRoundPickemPrizeList.
		/// </summary>
		private static string[] str_NumBinPrizes = new string[]
		{
			"NumberOfBin1Prizes",
			"NumberOfBin2Prizes",
			"NumberOfBin3Prizes"
		};
		
		private const string STR_CONST_MAIN = "Main";
		
		private const string STR_CONST_ALL_WAVE_LARGE_AWARD_NUMBER = "AllWaveLargeAwardNumber";
		
		private const string STR_CONST_WILD_REELS_RESULT_CONFIG = "WildReelEndConfigWeight";
		
		private const string STR_CONST_SMALL_CREDIT_MYST_AWARDS = "SmallCreditMysteryAwards";
		
		private const string STR_CONST_LARGE_CREDIT_MYST_AWARDS = "LargeCreditMysteryAwards";
		
		private const string STR_CONST_MYSTERY_WEIGHT = "MysteryFeatureWeight";
		
		private const string STR_CONST_JP_WEIGHTS = "BonusJackpotWeight";
		
		private const string STR_CONST_SYMBOL_EF_MIXED_PAY = "SymbolEFMixedPay";
		
		private const string STR_CONST_MYST_WILD_FINAL_CONFIG = "MysteryWildFinalConfig";
		
		private const string STR_CONST_NUM_COLLECT_ALL_PRIZES = "NumberOfCollectAllPrizes";
		
		private const string STR_CONST_JP_VALUES = "BonusJackpotValues";
		
		private bool bCheatHighestJackpot;
		
		/// <summary>
		/// Stays -1 until lGetBonusRoundCreditGrandPrize runs.
		/// </summary>
		private long lCurrentJPValue = -1L;
		
		/// <summary>
		/// Jackpot ID 1 until SetBonusRoundGrandPrizeID draws one.
		/// </summary>
		private int iCurrentJPID = 1;
	}
}
