/*
 * Holds the integer ids shared by the game's code: the single reel set, the grid size, the symbol
 * indices that follow the static symbol tile map order, and the slots in the coordinate file.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.TwoXWildAndCrazy
{
    public class TwoXWildAndCrazySlotEnums
    {
        public const int REEL_SET_MAIN = 0;
        public const int REEL_SET_COUNT = REEL_SET_MAIN + 1;

        public const int NUM_REELS = 3;
        public const int NUM_ROWS = 5;
        public const int NUM_PAYLINES = 9;

        public const int ROW_ONE = 1;

        /// <summary>
        /// The crazy symbol is split into top, middle and bottom parts with ids 1 to 3. Only the
        /// middle part carries art, as an overlay.
        /// </summary>
        public const int SYMBOL_A_2X_WILD = 0;
        public const int SYMBOL_B_TOP_CRAZY = 1;
        public const int SYMBOL_B_MID_CRAZY = 2;
        public const int SYMBOL_B_BOT_CRAZY = 3;
        public const int SYMBOL_C_SEVEN = 4;
        public const int SYMBOL_D_TRIPLE_BAR = 5;
        public const int SYMBOL_E_DOUBLE_BAR = 6;
        public const int SYMBOL_F_BAR = 7;
        public const int SYMBOL_BLANK = 8;
        public const int SYMBOL_COUNT = SYMBOL_BLANK + 1;

        /// <summary>
        /// The coordinate ids count up from zero, so ReelRect3 is 2 and ReelRect1 is 4. The slot
        /// game maps reel 0 to id 4.
        /// </summary>
        public const int COORDS_CenterCoord = 0;
        public const int COORDS_GameScreen = COORDS_CenterCoord + 1;
        public const int COORDS_ReelRect3 = COORDS_GameScreen + 1;
        public const int COORDS_ReelRect2 = COORDS_ReelRect3 + 1;
        public const int COORDS_ReelRect1 = COORDS_ReelRect2 + 1;
        public const int COORDS_ClipToReel = COORDS_ReelRect1 + 1;
        public const int COORDS_SampleSymbolSize = COORDS_ClipToReel + 1;

        public const int COORDS_COUNT = COORDS_SampleSymbolSize + 1;    
    }
}
