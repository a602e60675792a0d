/*
 * Shared integer constants for the reel set ID, the reel and row counts, symbol type IDs and
 * coordinate-rect indices.
 */
using RENNOTIA;

namespace RENNOTIA.Foundation.Slot.Hydra.ThreeAlarmFire
{
    public class ThreeAlarmFireSlotEnums
    {
        public const int REEL_SET_MAIN = 0;

        public const int NUM_REELS  = 3;
        public const int NUM_ROWS   = 5;

        public const int BONUS_TRIPLE_SOUND = 0;

        /// <summary>
        /// Symbol IDs run contiguously from 0 to 10, and SYMBOL_COUNT is one past the last,
        /// matching the eleven sprites the asset map builds.
        /// </summary>
        public const int SYMBOL_WILD3X      = 0;
        public const int SYMBOL_A_5X        = 1;
        public const int SYMBOL_A_2X        = 2;
        public const int SYMBOL_A           = 3;
        public const int SYMBOL_B_2X        = 4;
        public const int SYMBOL_B           = 5;
        public const int SYMBOL_C_2X        = 6;
        public const int SYMBOL_C           = 7;
        public const int SYMBOL_D_2X        = 8;
        public const int SYMBOL_D           = 9;
        public const int SYMBOL_BLANK       = 10;
        public const int SYMBOL_COUNT       = 11;

        /// <summary>
        /// Coordinate indices run from 0 to 5 with COORDS_COUNT one past them; the reel rects are
        /// listed in reverse, with ReelRect3 at 1 and ReelRect1 at 3.
        /// </summary>
        public const int COORDS_CenterScreenRect    = 0;
        public const int COORDS_ReelRect3           = 1;
        public const int COORDS_ReelRect2           = 2;
        public const int COORDS_ReelRect1           = 3;
        public const int COORDS_ClipToReel          = 4;
        public const int COORDS_SampleSymbolSize    = 5;
        public const int COORDS_COUNT               = 6;
    }
}
