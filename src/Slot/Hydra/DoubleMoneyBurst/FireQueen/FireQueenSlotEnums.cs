/*
 * Integer constants shared by the FireQueen classes: symbol ids, feature and bonus ids, and
 * indices into the coordinate rectangle array.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.DoubleMoneyBurst.FireQueen
{
    public class FireQueenSlotEnums
    {
        /// <summary>
        /// Symbol ids double as tile indices in the static symbol sheets and as indices into the
        /// animation and pay arrays, so this order must match the name lists in the asset map.
        /// </summary>
        public const int SYMBOL_WILD = 0;
        public const int SYMBOL_BIRD = 1;
        public const int SYMBOL_HORSE = 2;
        public const int SYMBOL_FLOWER = 3;
        public const int SYMBOL_DRAGON = 4;
        public const int SYMBOL_RING = 5;
        public const int SYMBOL_POTION = 6;
        public const int SYMBOL_CANDLE = 7;
        public const int SYMBOL_ACE = 8;
        public const int SYMBOL_KING = 9;
        public const int SYMBOL_QUEEN = 10;
        public const int SYMBOL_JACK = 11;
        public const int SYMBOL_TEN = 12;
        public const int SYMBOL_BONUS = 13;
        /// <summary>
        /// One past the highest id, and equal to the literal 14 the asset map uses to size its
        /// animation arrays.
        /// </summary>
        public const int SYMBOL_COUNT = 14;

        public const int BONUS_EXPANDING_WILD_CLEANUP = 0;

        public const int FEATURE_EXPAND_UP = 0;
        public const int FEATURE_EXPAND_DOWN = 1;
        public const int FEATURE_EXPAND_COUNT = 2;

        /// <summary>
        /// Indices into a PhantomRect array; the infotext manager reads slot 8 to centre its
        /// sprite.
        /// </summary>
        public const int COORDS_WinFontRect = 0;
        public const int COORDS_FSCreditsFontRect = 1;
        public const int COORDS_FSTotalBetFontRect = 2;
        public const int COORDS_FSLineMultiplierFontRect = 3;
        public const int COORDS_SpinsLeftFontRect = 4;
        public const int COORDS_LineMultiplierFontRect = 5;
        public const int COORDS_TotalBetFontRect = 6;
        public const int COORDS_CreditsFontRect = 7;
        public const int COORDS_InfoText = 8;
        public const int COORDS_CandleLight1 = 9;
        public const int COORDS_CandleLight2 = 10;
        public const int COORDS_CandleLight3 = 11;
        public const int COORDS_MessageBarFontRect = 12;
        public const int COORDS_MessageFontRect = 13;
        public const int COORDS_BigWinFontRect = 14;
        public const int COORDS_MoreFreeSpinsFontRect = 15;

        /// <summary>
        /// The number of coordinate slots, one past COORDS_MoreFreeSpinsFontRect.
        /// </summary>
        public const int COORDS_COUNT = 16;
    }
}
