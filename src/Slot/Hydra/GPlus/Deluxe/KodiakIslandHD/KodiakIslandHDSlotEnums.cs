/*
 * Integer constants shared by the Kodiak Island HD code: reel set indices, reel and row counts,
 * symbol ids, bonus transition kinds and coordinate indices. The ids in each group count up from
 * 0, and each *_COUNT equals its group's last id plus one.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe.KodiakIslandHD
{
    public class KodiakIslandHDSlotEnums
    {
        #region Constants

        // REELS CONSTANTS
        public const int REEL_SET_MAIN = 0;
        public const int REEL_SET_FREE = 1;
        public const int REEL_SET_COUNT = 2;
        public const int NUM_OF_REELS = 5;
        public const int NUM_OF_VISIBLE_ROWS = 3;
        public const int NUM_OF_ROWS = 4;

        // SYMBOLS CONSTANTS
        public const int SYMBOL_WILD = 0;
        public const int SYMBOL_GRIZZLY_BEAR = 1;
        public const int SYMBOL_BROWN_BEAR = 2;
        public const int SYMBOL_PLANE = 3;
        public const int SYMBOL_FISH = 4;
        public const int SYMBOL_SPADE = 5;
        public const int SYMBOL_HEART = 6;
        public const int SYMBOL_CLUB = 7;
        public const int SYMBOL_DIAMOND = 8;
        public const int SYMBOL_BONUS = 9;
        public const int SYMBOL_COUNT = 10;

        // BONUS TRANSITION TYPES
        public const int BONUS_TRANS_IN = 0;
        public const int BONUS_TRANS_OUT = 1;
        public const int BONUS_TRANS_RETRIGGER = 2;
        public const int BONUS_REVEAL = 3;

        // COORD LOADER CONSTANTS
        public const int COORDS_GPlusDeluxe = 0;
        public const int COORDS_Reel3 = 1;
        public const int COORDS_Reel4 = 2;
        public const int COORDS_Reel1 = 3;
        public const int COORDS_Reel2 = 4;
        public const int COORDS_Reel5 = 5;
        public const int COORDS_SymbolSize = 6;
        public const int COORDS_HelpScreenBG = 7;
        public const int COORDS_PayTable = 8;
        public const int COORDS_HelpText_01 = 9;
        public const int COORDS_HelpSymbol_01 = 10;
        public const int COORDS_HelpSymbol_02 = 11;
        public const int COORDS_HelpSymbol_03 = 12;
        public const int COORDS_HelpSymbol_04 = 13;
        public const int COORDS_HelpSymbol_05 = 14;
        public const int COORDS_HelpSymbol_06 = 15;
        public const int COORDS_HelpSymbol_07 = 16;
        public const int COORDS_HelpSymbol_08 = 17;
        public const int COORDS_HelpText_02 = 18;
        public const int COORDS_FreeSpinBonus = 19;           
        public const int COORDS_HelpText_03 = 20;
        public const int COORDS_HelpText_04 = 21;
        public const int COORDS_HelpText_05 = 22;
        public const int COORDS_HelpText_06 = 23;
        public const int COORDS_WineLine = 24;
        public const int COORDS_HelpText_07 = 25;
        public const int COORDS_HelpPay = 26;
        public const int COORDS_COUNT = 27;

        #endregion
    }
}
