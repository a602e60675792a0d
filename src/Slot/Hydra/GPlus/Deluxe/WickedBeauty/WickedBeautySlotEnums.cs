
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
