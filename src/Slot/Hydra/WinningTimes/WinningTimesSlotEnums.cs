/*
 * Integer ids shared by the Winning Times classes. Symbol ids 0 to 9 index both the asset map's
 * static symbol array and the game's symbol array, which is sized by SYMBOL_COUNT. COORDS_ values
 * index rects in the coords file: GetReelFrames uses ReelFrame1 to 5 as 1 + i, GetRectForReel uses
 * ReelHack1 to 5, and SymbolSize gives the tile size and the win-text width.
 */
using RENNOTIA;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.WinningTimes
{
    public class WinningTimesSlotEnums
    {		
		// STANDARD SYMBOLS
		public const int SYMBOL_WILD_TWO_X		= 0;
		public const int SYMBOL_WILD_THREE_X	= 1;
		public const int SYMBOL_WILD_FIVE_X		= 2;
		public const int SYMBOL_A				= 3;
		public const int SYMBOL_B				= 4;
		public const int SYMBOL_C				= 5;
		public const int SYMBOL_D				= 6;
        public const int SYMBOL_E				= 7;
        public const int SYMBOL_F				= 8;
        public const int SYMBOL_G				= 9;
		public const int SYMBOL_COUNT			= 10;

        // Coords data for displayed objects
        public const int COORDS_CenterCoord = 0;
        public const int COORDS_ReelFrame1 = 1;
        public const int COORDS_ReelFrame2 = 2;
        public const int COORDS_ReelFrame3 = 3;
        public const int COORDS_ReelFrame4 = 4;
        public const int COORDS_ReelFrame5 = 5;
        public const int COORDS_Reel1 = 6;
        public const int COORDS_Reel2 = 7;
        public const int COORDS_Reel3 = 8;
        public const int COORDS_Reel4 = 9;
        public const int COORDS_Reel5 = 10;
        public const int COORDS_ReelHack1 = 11;
        public const int COORDS_ReelHack2 = 12;
        public const int COORDS_ReelHack3 = 13;
        public const int COORDS_ReelHack4 = 14;
        public const int COORDS_ReelHack5 = 15;
        public const int COORDS_SymbolSize = 16;
        public const int COORDS_COUNT = 17;

		// REEL SETS
		public const int REELSET_MAIN	= 0;
        /// <summary>
        /// Sizes the highlight array and bounds the chained reel stops in HandleReelLandedEvent.
        /// </summary>
        public const int REEL_SET_NUMREELS = 5;
    }
}
