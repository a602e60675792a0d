
namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe.WickedBeauty
{
	public class WickedBeautySlotEnums
	{
		// these correspond to the symbol IDs in the sprite sheet...
		public const int SYMBOL_WILD = 0;
		public const int SYMBOL_CAULDRON = 1;
		public const int SYMBOL_OWL = 2;
		public const int SYMBOL_CAT = 3;
		public const int SYMBOL_BOOK = 4;
		public const int SYMBOL_HAT = 5;
		public const int SYMBOL_FEATHER = 6;
		public const int SYMBOL_ACE = 7;
		public const int SYMBOL_KING = 8;
		public const int SYMBOL_QUEEN = 9;
		public const int SYMBOL_JACK = 10;
		public const int SYMBOL_MYSTERY = 11;
		public const int SYMBOL_BONUS = 12;

		/// <summary>
		/// Sizes both per-mode symbol arrays and bounds the symbol loops; it must stay one past the
		/// highest symbol ID above.
		/// </summary>
		public const int SYMBOL_COUNT = 13;

		// These are coordinate spots on the CoordsLoader
		public const int COORDS_Reel1 = 0;
		public const int COORDS_Reel2 = 1;
		public const int COORDS_Reel3 = 2;
		public const int COORDS_Reel4 = 3;
		public const int COORDS_Reel5 = 4;
		public const int COORDS_Symbol = 5;
		/// <summary>
		/// Sizes nothing here; the five reel rects must stay at 0 to 4 so reel N maps to
		/// COORDS_Reel1 + N.
		/// </summary>
		public const int COORDS_COUNT = 6;
		
	}
}

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe.WickedBeauty
{
	/// <summary>
	/// Ranks of the symbols, from the highest (the wild) down.
	/// </summary>
	public enum WickedBeautyRankEnums
	{
		WICKED = 0,
		BEAUTY,
		ONE,
		TWO,
		THREE,
		FOUR,
		FIVE,
		SIX,
	}

	/// <summary>
	/// The reel sets: the base game and the free spins, in the order of the math model's strips.
	/// </summary>
	public enum GameReelSetTypes
	{
		MAIN = 0,
		FREE_SPIN = 1,
	}
}

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe.WickedBeauty
{
	/// <summary>
	/// Reel stops the cheat window lands the free spins on: a stop showing no bonus symbol, or one
	/// showing it (reels 1 and 3). The values are made for this build: the strips they fit hold
	/// the bonus symbol at 10 on reels 1 and 3 and none in their first rows.
	/// </summary>
	public enum WDReelStrips
	{
		NONE_REEL0 = 0,
		BONUS_REEL1 = 10,
		NONE_REEL2 = 0,
		BONUS_START_REEL3 = 10,
		NONE_REEL4 = 0,
	}
}
