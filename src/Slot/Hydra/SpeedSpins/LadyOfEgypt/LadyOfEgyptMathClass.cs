/*
 * Holds the per-spin math for this game. On each call to SetHydraClumpSymbols it draws a wild-reel
 * bitmask from a weight table. GetHydraClumpSymbol then reports a reel as wild when its bit is set
 * on reel set 1, so the draw must happen before the symbols of that spin are read. The pay lookups
 * read value lists by the keys the constructor registers.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.SpeedSpins.LadyOfEgypt
{
	public class LadyOfEgyptMathClass: HydraSpeedSpinsMathModel
	{
		/// <summary>
		/// Bit n set means reel n is all wild for the current spin.
		/// </summary>
		int iWildReels;
		const string PROG_WEIGHTS = "ProgLevel";
		const string WILD_REELS_BIN_REP = "WildReels";

		const string BONUS_GUARANTEE = "BonusGuarantee";
		const string TRIGGER_PAY = "TriggerPay";
		const string SPIN_MULTIPLIERS = "SpinMultipliers";
		const string PROG_PRIZES = "ProgresivePrizes";
		const string EXPANDED_PAY = "ExpandedPay";

		public LadyOfEgyptMathClass()
		{
			// The keys registered here are the names that GetWeightTable and GetArrayListValueAt
			// look up later.
			sWeightKeys.Add(PROG_WEIGHTS);
			sWeightKeys.Add(WILD_REELS_BIN_REP);

			sValueKeys.Add(TRIGGER_PAY);
			sValueKeys.Add(PROG_PRIZES);
			sValueKeys.Add(EXPANDED_PAY);
		}

		protected override int GetHydraClumpSymbol(int iClumpIndex, int iReelSetId, int iReel)
		{
			//Check for Wild Reels...
			if (((iWildReels >> iReel) & 0x01) == 1
				&& iReelSetId == 1)
				return LadyOfEgyptSlotEnums.SYMBOL_WILD;

			return iClumpIndex;
		}

		protected override int[][][] SetHydraClumpSymbols (bool bDoingFreeSpins)
		{
			iWildReels = GetWeightTable(WILD_REELS_BIN_REP).GetRandomID();
			return null;
		}

		#region Public Methods

		public override int GetScatterPay(int iPayIndex)
		{
			return GetArrayListValueAt(TRIGGER_PAY, iPayIndex);
		}

		public int GetExpandedPay(int iPayType)
		{
			return GetArrayListValueAt(EXPANDED_PAY, iPayType);
		}

		public int GetProgressivePrize()
		{
			// Draws a new tier on every call, so two calls can return different prizes.
			int iProgLevel = GetWeightTable(PROG_WEIGHTS).GetRandomID();
			return GetArrayListValueAt(PROG_PRIZES, iProgLevel);
		}

		public override int GetJackpotPrizeValue(int iJackpotPrizeType)
		{
			switch(iJackpotPrizeType)
			{
				case LadyOfEgyptSlotEnums.JACKPOT_SYMBOL_H: // Jackpot_Tier_1
					return GetArrayListValueAt(PROG_PRIZES, 0);

				case LadyOfEgyptSlotEnums.JACKPOT_SYMBOL_M1: // Jackpot_Tier_2
					return GetArrayListValueAt(PROG_PRIZES, 1);

				case LadyOfEgyptSlotEnums.JACKPOT_SYMBOL_M2: // Jackpot_Tier_3
					return GetArrayListValueAt(PROG_PRIZES, 2);

				// Blank cannot award a jackpot prize.
				default:
					return 0;
			}
		}

		public int GetWildReels()
		{
			return iWildReels;
		}

		#endregion
	}
}
