/*
 * Integer ids shared by the HD game's code: reel-set indices, the reel count and symbol ids. Each
 * COUNT value is one past the highest id and sizes the arrays indexed by those ids.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.GPlusDeluxe.JungleWildIIIHD {
	using UnityEngine;

	/// <summary>
	/// JungleWildIII Slot enums.
	/// </summary>
	public class JungleWildIIIHDSlotEnums {
		// Reel sets
		public const int REEL_SET_MAIN = 0;
		public const int REEL_SET_FREE = 1;
		public const int REEL_SET_WILD = 2;
		public const int REEL_SET_COUNT = 3;

		// Reels
		public const int NUM_REELS = 5;

		// Symbols
		public const int SYMBOL_WILD = 0;
		/// <summary>
		/// Symbol ids run 0 to 11 with no gaps, and the asset map uses them directly as array
		/// indices.
		/// </summary>
		public const int SYMBOL_WILD_X2 = 1;
		public const int SYMBOL_ARTIFACT = 2;
		public const int SYMBOL_HEAD = 3;
		public const int SYMBOL_MONKEY = 4;
		public const int SYMBOL_BERRIES = 5;
		public const int SYMBOL_FLOWER = 6;
		public const int SYMBOL_SPADE = 7;
		public const int SYMBOL_HEART = 8;
		public const int SYMBOL_CLUB = 9;
		public const int SYMBOL_DIAMOND = 10;
		public const int SYMBOL_BONUS = 11;
		public const int SYMBOL_COUNT = 12;
	}
}
