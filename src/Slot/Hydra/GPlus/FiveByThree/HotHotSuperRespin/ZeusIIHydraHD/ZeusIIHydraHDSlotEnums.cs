/*
 * Integer constants used as IDs and array indices, such as the asset map sizing its per-symbol
 * tile-map arrays with SYMBOL_COUNT (13) and indexing them by SYMBOL_ values. Each COUNT constant
 * is one past the last index of its group, so adding an ID means raising the matching COUNT.
 */
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot.Hydra;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByThree.HotHotSuperRespin.ZeusIIHydraHD
{
    public class ZeusIIHydraHDSlotEnums
    {
        #region Reelsets

        /// <summary>
        /// Set ID 0 is the value that the asset map's particle chooser methods treat as the BG set.
        /// </summary>
        public const int REEL_SET_MAIN = 0;
        public const int REEL_SET_FREE = 1;
        public const int REEL_SET_COUNT = 2;

        #endregion

        #region Symbols

        /// <summary>
        /// Wild takes index 0 and bonus the last index, 12, with A to K in between.
        /// </summary>
        public const int SYMBOL_WILD = 0;
        public const int SYMBOL_A = 1;
        public const int SYMBOL_B = 2;
        public const int SYMBOL_C = 3;
        public const int SYMBOL_D = 4;
        public const int SYMBOL_E = 5;
        public const int SYMBOL_F = 6;
        public const int SYMBOL_G = 7;
        public const int SYMBOL_H = 8;
        public const int SYMBOL_I = 9;
        public const int SYMBOL_J = 10;
        public const int SYMBOL_K = 11;
        public const int SYMBOL_BONUS = 12;
        public const int SYMBOL_COUNT = 13;

        #endregion
        #region Coords

        /// <summary>
        /// Indices 0 to 3, so COORDS_COUNT is 4.
        /// </summary>
        public const int COORDS_ReelPlate = 0;
        public const int COORDS_Tally = 1;
        public const int COORDS_TallyFontRect = 2;
        public const int COORDS_HelpPage = 3;
        public const int COORDS_COUNT = 4;
        /// <summary>
        /// Eleven, a separate value from COORDS_COUNT above.
        /// </summary>
        public const int COORD_COUNT = 11;

        #endregion
    }
}
