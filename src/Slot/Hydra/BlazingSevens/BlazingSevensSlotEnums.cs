/*
 * Shared constants for the BlazingSevens game: one main reel set, three reels, and indices for
 * symbols, coordinates and numbers. Each COUNT value is one past the last index in its group.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.BlazingSevens
{
	public class BlazingSevensSlotEnums
	{
		public const int REEL_SET_MAIN = 0;


		public const int REEL_SET_COUNT = 1;

		//SLOT CONSTANTS
		public const int NUM_REELS = 3;
		public const int NUM_ROWS = 5;

		//SYMBOLS
		public const int SYMBOL_BLAZING_SEVEN = 0;
		public const int SYMBOL_SEVEN = 1;
		public const int SYMBOL_TRIPLE_BAR = 2;
		public const int SYMBOL_DOUBLE_BAR = 3;
		public const int SYMBOL_BAR = 4;
		public const int SYMBOL_BLANK = 5;
		/// <summary>
		/// Sizes pAnimTileMap_Main in BlazingSevensAssetMap, and the symbol indices above follow
		/// the texture order of its tile map, so both must change together.
		/// </summary>
		public const int SYMBOL_COUNT = 6;

		//COORDS LIST
		public const int COORDS_ReelPlate = 0;
		public const int COORDS_Reel1 = 1;
		public const int COORDS_Reel2 = 2;
		public const int COORDS_Reel3 = 3;
		public const int COORDS_SampleSymbol = 4;
		public const int COORDS_RightReelCurve = 5;
		public const int COORDS_LeftReelCurve = 6;
		public const int COORDS_RightReelCover = 7;
		public const int COORDS_CenterReelCover = 8;
		public const int COORDS_LeftReelCover = 9;
		public const int COORDS_Payline = 10;
		public const int COORDS_PaylinePointerLeft = 11;
		public const int COORDS_PaylinePointerRight = 12;
		public const int COORDS_HelpScreen = 13;
		public const int COORDS_GameWindow = 14;
		public const int COORDS_COUNT = 15;

        //NUMBERS
        public const int NUMBER_Multiplier = 0;
        public const int NUMBER_Multiplier_Win = 1;
        public const int COUNT_NUMBERS = 2;
	}
}
