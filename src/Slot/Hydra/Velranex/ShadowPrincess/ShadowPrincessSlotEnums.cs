/*
 * Integer constants that tie the Shadow Princess classes together. The SYMBOL_ values index the
 * twelve-entry symbol tables in ShadowPrincessAssetMap. The COORDS_ values are passed to
 * coordLoader.GetRect. There are also reel-set indices and a block of bonus state codes.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.ShadowPrincess
{
    public class ShadowPrincessSlotEnums
    {
        /// <summary>
        /// These values index pAnims_Symbols and pComps_Symbols, and SYMBOL_COUNT equals the length
        /// of those arrays.
        /// </summary>
        public const int SYMBOL_WILD = 0;
        public const int SYMBOL_CASTLE = 1;
        public const int SYMBOL_RING = 2;
        public const int SYMBOL_KEY = 3;
        public const int SYMBOL_BOOK = 4;
        public const int SYMBOL_ACE = 5;
        public const int SYMBOL_KING = 6;
        public const int SYMBOL_QUEEN = 7;
        public const int SYMBOL_JACK = 8;
        public const int SYMBOL_TEN = 9;
        public const int SYMBOL_BONUS = 10;
        public const int SYMBOL_WILD_BONUS = 11;
        public const int SYMBOL_COUNT = 12;

        public const int REEL_SET_MAIN = 0;
        public const int REEL_SET_FREE = 1;
        public const int REEL_SET_COUNT = 2;

        /// <summary>
        /// The bonus codes are consecutive, from 91 to 98.
        /// </summary>
        public const int BONUS_TRANS_IN = 91;
        public const int BONUS_CLICK_TO_CONTINUE = 92;
        public const int BONUS_FREE_SPINS = 93;
        public const int BONUS_RETRIGGER = 94;
        public const int BONUS_TALLY = 95;
        public const int BONUS_TRANS_OUT = 96;
        public const int BONUS_C2C_TRANS = 97;
        public const int BONUS_MYSTERY_REVEAL = 98;

        public const int COORDS_FSReel1 = 0;
        public const int COORDS_FSReel2 = 1;
        public const int COORDS_FSReel3 = 2;
        public const int COORDS_FSReel4 = 3;
        public const int COORDS_FSReel5 = 4;
        /// <summary>
        /// ReelPlate and Background share index 5, so GetRect returns the same rect for both.
        /// </summary>
        public const int COORDS_ReelPlate = 5;
        public const int COORDS_Background = 5;
        public const int COORDS_ReelsClipRect = 6;
        public const int COORDS_Reel1 = 7;
        public const int COORDS_Reel2 = 8;
        public const int COORDS_Reel3 = 9;
        public const int COORDS_Reel4 = 10;
        public const int COORDS_Reel5 = 11;
        public const int COORDS_Symbol_250x148 = 12;
        public const int COORDS_FGBonusWinTally_Fontrect = 13;
        /// <summary>
        /// The Help coordinates are numbered in reverse page order, from Help0502 at 15 up to
        /// Help0101 at 26.
        /// </summary>
        public const int COORDS_HelpBG = 14;
        public const int COORDS_Help0502 = 15;
        public const int COORDS_Help0501 = 16;
        public const int COORDS_Help0402 = 17;
        public const int COORDS_Help0401 = 18;
        public const int COORDS_Help0302 = 19;
        public const int COORDS_Help0301 = 20;
        public const int COORDS_Help0202 = 21;
        public const int COORDS_Help0201 = 22;
        public const int COORDS_Help0104 = 23;
        public const int COORDS_Help0103 = 24;
        public const int COORDS_Help0102 = 25;
        public const int COORDS_Help0101 = 26;
        /// <summary>
        /// COORDS_COUNT is one more than the highest coordinate index, 26.
        /// </summary>
        public const int COORDS_COUNT = 27;
    }
}
