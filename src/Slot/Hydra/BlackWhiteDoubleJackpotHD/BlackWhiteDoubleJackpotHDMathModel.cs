/*
 * Maths for a three-reel game that evaluates payouts itself. The constructor registers the keys
 * the base class loads: one reel-probability set, one weight table per reel and four pay tables.
 * Each reel's stop comes from its weight table, and GetPayForPayline picks one pay per payline,
 * with a special rule for combo 0 on the jackpot line.
 */
using System.Collections.Generic;
using System.Linq;
using RENNOTIA.Foundation.Slot;

namespace RENNOTIA.Foundation.Slot.Hydra.BlackWhiteDoubleJackpotHD {
	public class BlackWhiteDoubleJackpotHDMathModel : HydraPhantomMathModel
	{
		private const string STR_CONST_MAIN = "Main";
		private const string STR_CONST_SEVENS_MIXED_PAY = "SevensMixedPay";
		private const string STR_CONST_BAR_MIXED_PAY = "BarMixedPay";
		private const string STR_CONST_BARS_AND_SEVENS_MIXED_PAY = "BarsAndSevensMixedPay";
		private const string STR_CONST_LINE_5_JACKPOT_PAY = "JackpotLine5Pay";

		private const int CONST_INT_JACKPOT_PAYLINE = 4;
		private const int CONST_INT_JACKPOT_PAY_COMBO = 0;

		private static string[] str_WeightedReels = new string[] { "WeightedReel1", "WeightedReel2", "WeightedReel3"};

		public BlackWhiteDoubleJackpotHDMathModel() : base()
		{
			bEvaluatePayoutsInMathModel = true;
			sReelProbKeys.Add(BlackWhiteDoubleJackpotHDMathModel.STR_CONST_MAIN);

			for (int iReel = 0; iReel < 3; ++iReel)
			{
				sWeightKeys.Add(BlackWhiteDoubleJackpotHDMathModel.str_WeightedReels[iReel]);
			}

			sValueKeys.Add(BlackWhiteDoubleJackpotHDMathModel.STR_CONST_SEVENS_MIXED_PAY);
			sValueKeys.Add(BlackWhiteDoubleJackpotHDMathModel.STR_CONST_BAR_MIXED_PAY);
			sValueKeys.Add(BlackWhiteDoubleJackpotHDMathModel.STR_CONST_BARS_AND_SEVENS_MIXED_PAY);
			sValueKeys.Add(BlackWhiteDoubleJackpotHDMathModel.STR_CONST_LINE_5_JACKPOT_PAY);
		}

		/// <summary>
		/// Shifts the weighted ID back three places and wraps it into the reel length: with length
		/// 20, ID 1 gives (1 - 3 + 20) % 20 = 18. Adding the length first keeps C#'s % from
		/// returning a negative stop for IDs below 3.
		/// </summary>
		protected override int GetRandomStopForReel(int iReelSetId, int iReel)
		{
			string key = BlackWhiteDoubleJackpotHDMathModel.str_WeightedReels[iReel];
			int iNumVisible = iReelProbs[iReelSetId][iReel].Length;
			int iStop = GetWeightTable(key).GetRandomID();
			int iNumAbove = 3;
			int iStop2 = ((iStop - iNumAbove) + iNumVisible) % iNumVisible;
			return iStop2;
		}

		protected override long GetPayForPayline(List<int> iPossiblePayCombos, int iPayline, bool bIsPatternPay = false)
		{
			long iPayout = 0;

			if (iPossiblePayCombos.Count == 0)
			{
				return iPayout;
			}

			// Combo 0 ends the search at once: on payline index 4 it pays its own value, on any
			// other line it pays and tracks combo 1 instead, even if an earlier combo paid more.
			// Otherwise the highest pay wins, and iTrackedPayCombination changes only when a pay
			// above the current best is found.
			foreach (int iCombo in iPossiblePayCombos)
			{
				long iCurrentPayout = palLinePayValues.At(iCombo);

				if ((iPayline == CONST_INT_JACKPOT_PAYLINE) && (iCombo == CONST_INT_JACKPOT_PAY_COMBO))
				{
					iPayout = iCurrentPayout;
					iTrackedPayCombination = iCombo;
					break;
				}
				else if ((iPayline != CONST_INT_JACKPOT_PAYLINE) && (iCombo == CONST_INT_JACKPOT_PAY_COMBO))
				{
					iPayout = palLinePayValues.At(iCombo + 1);
					iTrackedPayCombination = iCombo + 1;
					break;
				}
				else if (iCurrentPayout > iPayout)
				{
					iPayout = iCurrentPayout;
					iTrackedPayCombination = iCombo;
				}
			}

			return iPayout;
		}

		public int[] GetSevensMixedPay()
		{
			return GetArrayList(STR_CONST_SEVENS_MIXED_PAY).ToArray();
		}

		public int[] GetBarMixedPay()
		{
			return GetArrayList(STR_CONST_BAR_MIXED_PAY).ToArray();
		}

		public int[] GetBasAndSevensMixedPay()
		{
			return GetArrayList(STR_CONST_BARS_AND_SEVENS_MIXED_PAY).ToArray();
		}

		public int[] GetLine5JackpotMixedPay()
		{
			return GetArrayList(STR_CONST_LINE_5_JACKPOT_PAY).ToArray();
		}
	}
}
