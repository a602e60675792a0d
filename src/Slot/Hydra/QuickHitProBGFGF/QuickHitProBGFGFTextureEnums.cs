/*
 * Assigns each texture a fixed integer index from 0 to 76, 77 values in all, with no gaps and no
 * count constant. The indices follow neither the names' numeric suffixes nor a single grouping:
 * help text, help pay and help symbol entries are scattered through the range.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.QuickHitProBGFGF
{
    public class QuickHitProBGFGFTextureEnums
    {
        public const int THERMOMETER = 0;
        public const int THERMOMETER_RED = 1;
        public const int FEVER_REEL_PLATE = 2;
        public const int HELP_QUICK_HIT_FEVER_1 = 3;
        public const int HELP_QUICK_HIT_FEVER_2 = 4;
        public const int HELP_QUICK_HIT_FEVER_3 = 5;
        public const int HELP_TEXT_1 = 6;
        /// <summary>
        /// Within a run, suffixes are ordered as text, not as numbers: HELP_TEXT_10 is 7 while
        /// HELP_TEXT_2 is 10, so an index cannot be worked out from its suffix.
        /// </summary>
        public const int HELP_TEXT_10 = 7;
        public const int HELP_TEXT_11 = 8;
        public const int HELP_TEXT_13 = 9;
        public const int HELP_TEXT_2 = 10;
        public const int HELP_TEXT_23 = 11;
        public const int HELP_TEXT_28 = 12;
        public const int HELP_TEXT_29 = 13;
        public const int HELP_TEXT_3 = 14;
        public const int HELP_TEXT_30 = 15;
        public const int HELP_TEXT_31 = 16;
        public const int HELP_TEXT_5 = 17;
        public const int HELP_TWO_X = 18;
        public const int MATCH_ANY_THREE = 19;
        public const int PAY = 20;
        public const int PAY_LINES = 21;
        public const int FREE_GAMES = 22;
        public const int HELP_FREE_GAME_FEVER = 23;
        /// <summary>
        /// HELP_PAY_6 sits at 24, HELP_PAY_1 is 43, and HELP_PAY_2 to HELP_PAY_5 are 56 to 59, so
        /// the pay entries do not form one consecutive block.
        /// </summary>
        public const int HELP_PAY_6 = 24;
        public const int HELP_QUICK_HITS = 25;
        /// <summary>
        /// The HELP_SYMBOL indices are split too: suffixes 1, 10, 7 and 8 occupy 26 to 29, and
        /// suffixes 2 to 6 and 9 occupy 44 to 49.
        /// </summary>
        public const int HELP_SYMBOL_1 = 26;
        public const int HELP_SYMBOL_10 = 27;
        public const int HELP_SYMBOL_7 = 28;
        public const int HELP_SYMBOL_8 = 29;
        public const int HELP_TEXT_15 = 30;
        public const int HELP_TEXT_17 = 31;
        public const int HELP_TEXT_18 = 32;
        public const int HELP_TEXT_20 = 33;
        public const int HELP_TEXT_21 = 34;
        public const int HELP_TEXT_22 = 35;
        public const int HELP_TEXT_24 = 36;
        public const int HELP_TEXT_25 = 37;
        public const int HELP_TEXT_26 = 38;
        public const int HELP_TEXT_4 = 39;
        public const int HELP_TEXT_6 = 40;
        public const int LOCK_REEL_PLATE = 41;
        public const int HELP_LOCKING_WILD = 42;
        public const int HELP_PAY_1 = 43;
        public const int HELP_SYMBOL_2 = 44;
        public const int HELP_SYMBOL_3 = 45;
        public const int HELP_SYMBOL_4 = 46;
        public const int HELP_SYMBOL_5 = 47;
        public const int HELP_SYMBOL_6 = 48;
        public const int HELP_SYMBOL_9 = 49;
        public const int HELP_TEXT_12 = 50;
        public const int HELP_THREE_X = 51;
        public const int PICK_BACKGROUND = 52;
        public const int QUICK_HIT_PAYS = 53;
        public const int REEL_PLATE = 54;
        public const int FREE_GAME_REEL_PLATE = 55;
        public const int HELP_PAY_2 = 56;
        public const int HELP_PAY_3 = 57;
        public const int HELP_PAY_4 = 58;
        public const int HELP_PAY_5 = 59;
        public const int HELP_TEXT_14 = 60;
        public const int HELP_TEXT_16 = 61;
        public const int HELP_TEXT_19 = 62;
        public const int HELP_TEXT_27 = 63;
        public const int HELP_TEXT_32 = 64;
        public const int HELP_TEXT_7 = 65;
        public const int HELP_TEXT_8 = 66;
        public const int HELP_TEXT_9 = 67;
        public const int FREE_GAME_FRAME = 68;
        public const int REEL_FRAME = 69;
        public const int X_REEL_FRAME = 70;
        public const int HELP_SCREEN_BACKGROUND = 71;
        public const int TWO_X_LOGO = 72;
        public const int THREE_X_LOGO = 73;
        public const int LOCKING_WILD_LOGO = 74;
        public const int QUICK_HIT_LOGO = 75;
        /// <summary>
        /// TALLY_FONT holds the highest index, 76. A new texture placed after it at 77 leaves every
        /// existing value unchanged.
        /// </summary>
        public const int TALLY_FONT = 76;
    }
}
