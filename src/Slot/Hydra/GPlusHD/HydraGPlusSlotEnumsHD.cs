/*
 * Integer constants: two reel-set indices with their count of 2, and a block of bonus state codes
 * numbered 92 to 99.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlusHD
{
	public class HydraGPlusSlotEnumsHD
	{
		public const int REEL_SET_MAIN = 0;
		public const int REEL_SET_FREE = 1;
		public const int REEL_SET_COUNT = 2;
		public const int BONUS_FREE_SPINS = 92;
		public const int BONUS_TRANS_IN = 93;
		public const int BONUS_TRANS_OUT = 94;
		public const int BONUS_RETRIGGER = 95;
		public const int BONUS_TALLY = 96;
		public const int BONUS_CLICK_TO_CONTINUE = 97;
		public const int BONUS_FIVE_OF_A_KIND = 98;
		public const int BONUS_AFTER_TRANSITION = 99;
	}
}
