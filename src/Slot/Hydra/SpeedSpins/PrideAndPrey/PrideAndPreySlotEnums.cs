/*
 * Integer constants for symbol indices and jackpot prize types. SYMBOL_COUNT and SYMBOL_TIER1
 * share the value 12, so the tier values sit just past the twelve regular symbols.
 * PrideAndPreyMathClass.GetJackpotPrizeValue uses the first three jackpot constants.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.SpeedSpins.PrideAndPrey
{
	public class PrideAndPreySlotEnums
	{
		public const int SYMBOL_WILD = 0,
						 SYMBOL_LION = 1,
						 SYMBOL_LIONESS = 2,
						 SYMBOL_LIONCUB = 3,
						 SYMBOL_IMPALA = 4,
						 SYMBOL_KUDU = 5,
						 SYMBOL_ZEBRA = 6,
						 SYMBOL_ACE = 7,
						 SYMBOL_KING = 8,
		 				 SYMBOL_QUEEN = 9,
						 SYMBOL_JACK = 10,
						 SYMBOL_BONUS = 11,
						 SYMBOL_COUNT = 12,
						 SYMBOL_TIER1 = 12,
						 SYMBOL_TIER2 = 13,
						 SYMBOL_TIER3 = 14;

						 
		public const int JACKPOT_SYMBOL_H = 0,
						 JACKPOT_SYMBOL_M1 = 1,
						 JACKPOT_SYMBOL_M2 = 2,
						 JACKPOT_SYMBOL_L = 3,
						 JACKPOT_SYMBOL_JACKPOT = 4,
						 JACKPOT_SYMBOL_BLANK = 5,
						 JACKPOT_SYMBOL_COUNT = 6;					 
	}
}
