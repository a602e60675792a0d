/*
 * Index constants shared by the game: slots in the asset coordinate table, the single base reel
 * set, the reel and stop counts, and the symbol IDs.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.QuickHitsBlackWhite
{
    public class QuickHitsBlackWhiteSlotEnums
    {
        public const int COORDS_CenterScreenRect = 0;

        // Reel Rect Coords
        public const int COORDS_ReelRect03 = 1;
        /// <summary>
        /// The reel rect IDs run in reverse: ReelRect03 is 1 and ReelRect01 is 3. InitCoords
        /// assigns them to reels 0 to 2 by name.
        /// </summary>
        public const int COORDS_ReelRect02 = 2;
        public const int COORDS_ReelRect01 = 3;

        // Symbol Rect
        public const int COORDS_BlankSymbolRect = 4;

        public const int COORDS_GameWindowRect = 5;

        public const int COORDS_ReelOverlayRect = 6;

        public const int COORDS_COUNT = 7;

        public const int REELSET_Base = 0;
        public const int REELSET_Count = 1;

        public const int REEL_Count = 3;

        public const int REELSTOP_Count = 22;

        public const int SYMBOL_A = 0;
        public const int SYMBOL_B = 1;
        public const int SYMBOL_C = 2;
        public const int SYMBOL_D = 3;
        public const int SYMBOL_E = 4;
        public const int SYMBOL_F = 5;
        public const int SYMBOL_G = 6;
        /// <summary>
        /// SYMBOL_Blank is the one symbol that InitSymbolLists leaves without
        /// SetRenderBehavior(true, true). SYMBOL_Count sizes the symbol array.
        /// </summary>
        public const int SYMBOL_Blank = 7;
        public const int SYMBOL_Count = 8;
    }
}
