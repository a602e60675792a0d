/*
 * Adds PrideAndPrey math on top of the shared speed-spins model. It registers its weight and value
 * table keys, draws a wild-reel bitmask whenever clump symbols are set up, and looks up scatter,
 * expanded, progressive and jackpot prizes by index in the loaded value tables.
 * SetHydraClumpSymbols stores the mask and GetHydraClumpSymbol reads it.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.SpeedSpins.PrideAndPrey
{
	public class PrideAndPreyMathClass : global::HydraSpeedSpinsMathModel
	{
		//Nested tables.
		private const string PROG_WEIGHTS = "ProgLevel";
		/// <summary>
		/// Bitmask of wild reels: bit n set means reel n shows wild on reel set 1. It stays 0 until
		/// SetHydraClumpSymbols first runs.
		/// </summary>
		private int iWildReels = 0;
		private const string WILD_REELS_BIN_REP = "WildReels";
		private const string BONUS_GUARANTEE = "BonusGuarantee";
		
		//Single values.
		private const string TRIGGER_PAY = "TriggerPay";
		private const string SPIN_MULTIPLIERS = "SpinMultipliers";
		private const string PROG_PRIZES = "ProgresivePrizes";
		private const string EXPANDED_PAY = "ExpandedPay";

		public PrideAndPreyMathClass()
		{
			//Create all weight keys.
			sWeightKeys.Add(PROG_WEIGHTS);
			sWeightKeys.Add(WILD_REELS_BIN_REP);
			
			//Create all Value keys.
			sValueKeys.Add(TRIGGER_PAY);
			sValueKeys.Add(PROG_PRIZES);
			sValueKeys.Add(EXPANDED_PAY);
		}

		protected override int GetHydraClumpSymbol(int iClumpIndex, int iReelSetId, int iReel)
		{
			// Example: mask 5 is binary 101, so reels 0 and 2 of reel set 1 return SYMBOL_WILD
			// while reel 1 keeps its clump index. Other reel sets ignore the mask.
			if (((iWildReels >> iReel) & 1 )  == 1  && iReelSetId == 1) //Spin reels.
			{
				//Wild reels replace the clump symbol.
				return PrideAndPreySlotEnums.SYMBOL_WILD;
			}
			
			return iClumpIndex;
		}

		protected override int[][][] SetHydraClumpSymbols(bool bDoingFreeSpins)
		{
			//Get the binary reps for the wild reels.
			iWildReels = GetWeightTable(WILD_REELS_BIN_REP).GetRandomID();
			// Returns null; the only effect is the new draw into iWildReels.
			return null;
		}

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
			// A random ID from the ProgLevel weight table becomes the index into the progressive
			// prize list.
			int iProgIndex = GetWeightTable(PROG_WEIGHTS).GetRandomID();
			return GetArrayListValueAt(PROG_PRIZES, iProgIndex);
		}

		public override int GetJackpotPrizeValue(int iJackpotPrizeType)
		{
			// Only H, M1 and M2 map to prize indices 0, 1 and 2. Every other type, including L,
			// JACKPOT and BLANK, returns 0.
			switch (iJackpotPrizeType)
			{
				case PrideAndPreySlotEnums.JACKPOT_SYMBOL_H:
				{
					return GetArrayListValueAt(PROG_PRIZES, 0);
				}
				case PrideAndPreySlotEnums.JACKPOT_SYMBOL_M1:
				{
					return GetArrayListValueAt(PROG_PRIZES, 1);
				}
				case PrideAndPreySlotEnums.JACKPOT_SYMBOL_M2:
				{
					return GetArrayListValueAt(PROG_PRIZES, 2);
				}
				default:
				{
					return 0;
				}
			}
		}

		public int GetWildReels()
		{
			return iWildReels;
		}
	}
}
