/*
 * Integer constants give indices for symbols, layout coordinates, pick'em prizes, reel sets, bonus
 * states, pick substates and event ids. Most groups count up from zero. Symbols, coordinates,
 * prizes and reel sets end with a COUNT constant one past their last index, fit for sizing arrays.
 * Bonus states, substates and event ids have no COUNT constant.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.QuickHitPlatinumHD
{
    public class QuickHitPlatinumHDSlotEnums
    {
        /// <summary>
        /// Symbol ids run 0 to 10. FREE_GAME_SYMBOL_COUNT is 10, so a loop from 0 below it covers
        /// WILD through LOGO and leaves out PLATINUM at 10.
        /// </summary>
        public const int SYMBOL_WILD = 0;
        public const int SYMBOL_TRIPLE_SEVEN = 1;
        public const int SYMBOL_DOUBLE_SEVEN = 2;
        public const int SYMBOL_SEVEN = 3;
        public const int SYMBOL_FIVE_BAR = 4;
        public const int SYMBOL_BAR = 5;
        public const int SYMBOL_BELL = 6;
        public const int SYMBOL_CHERRY = 7;
        public const int SYMBOL_BONUS = 8;
        public const int SYMBOL_LOGO = 9;
        public const int SYMBOL_PLATINUM = 10;
        public const int SYMBOL_COUNT = 11;
        public const int FREE_GAME_SYMBOL_COUNT = 10;

        // These enums are key into the coords arrays such as anchors.

        public const int COORDS_ReelPlate = 0;
        public const int COORDS_ReelFrame = 1;
        /// <summary>
        /// Reels 1 to 5 are 2 to 6, so reel n is COORDS_Reel_01 + n - 1; for reel 3 that is 2 + 2 =
        /// 4.
        /// </summary>
        public const int COORDS_Reel_01 = 2;
        public const int COORDS_Reel_02 = 3;
        public const int COORDS_Reel_03 = 4;
        public const int COORDS_Reel_04 = 5;
        public const int COORDS_Reel_05 = 6;
        public const int COORDS_SymbolSize = 7;
        public const int COORDS_PlatinumMeter = 8;
        public const int COORDS_FiveMeter = 9;
        public const int COORDS_ProgressiveFont_02 = 10;
        public const int COORDS_ProgressiveFont_01 = 11;
        public const int COORDS_BonusBackground = 12;
        /// <summary>
        /// Click rects 1 to 20 take indices 13 to 32, so rect n is 12 + n. There are as many click
        /// rects as PICKEM_OBJECT_COUNT.
        /// </summary>
        public const int COORDS_ClickRect_01 = 13;
        public const int COORDS_ClickRect_02 = 14;
        public const int COORDS_ClickRect_03 = 15;
        public const int COORDS_ClickRect_04 = 16;
        public const int COORDS_ClickRect_05 = 17;
        public const int COORDS_ClickRect_06 = 18;
        public const int COORDS_ClickRect_07 = 19;
        public const int COORDS_ClickRect_08 = 20;
        public const int COORDS_ClickRect_09 = 21;
        public const int COORDS_ClickRect_10 = 22;
        public const int COORDS_ClickRect_11 = 23;
        public const int COORDS_ClickRect_12 = 24;
        public const int COORDS_ClickRect_13 = 25;
        public const int COORDS_ClickRect_14 = 26;
        public const int COORDS_ClickRect_15 = 27;
        public const int COORDS_ClickRect_16 = 28;
        public const int COORDS_ClickRect_17 = 29;
        public const int COORDS_ClickRect_18 = 30;
        public const int COORDS_ClickRect_19 = 31;
        public const int COORDS_ClickRect_20 = 32;
        /// <summary>
        /// Red circles 1 to 18 take indices 33 to 50, two fewer than the click rects.
        /// </summary>
        public const int COORDS_RedCircle_01 = 33;
        public const int COORDS_RedCircle_02 = 34;
        public const int COORDS_RedCircle_03 = 35;
        public const int COORDS_RedCircle_04 = 36;
        public const int COORDS_RedCircle_05 = 37;
        public const int COORDS_RedCircle_06 = 38;
        public const int COORDS_RedCircle_07 = 39;
        public const int COORDS_RedCircle_08 = 40;
        public const int COORDS_RedCircle_09 = 41;
        public const int COORDS_RedCircle_10 = 42;
        public const int COORDS_RedCircle_11 = 43;
        public const int COORDS_RedCircle_12 = 44;
        public const int COORDS_RedCircle_13 = 45;
        public const int COORDS_RedCircle_14 = 46;
        public const int COORDS_RedCircle_15 = 47;
        public const int COORDS_RedCircle_16 = 48;
        public const int COORDS_RedCircle_17 = 49;
        public const int COORDS_RedCircle_18 = 50;
        public const int COORDS_LogoInfo = 51;
        public const int COORDS_HelpScreenBGOffSet = 52;
        public const int COORDS_HelpScreenBGcopy = 53;
        /// <summary>
        /// Help symbols 11 down to 01 run in reverse from 54 to 64, and 12 and 13 sit after
        /// HelpDesign at 66 and 67. No single offset maps every help symbol number to its index:
        /// HelpSymbol_01 is 64 while HelpSymbol_02 is 63.
        /// </summary>
        public const int COORDS_HelpSymbol_11 = 54;
        public const int COORDS_HelpSymbol_10 = 55;
        public const int COORDS_HelpSymbol_09 = 56;
        public const int COORDS_HelpSymbol_08 = 57;
        public const int COORDS_HelpSymbol_07 = 58;
        public const int COORDS_HelpSymbol_06 = 59;
        public const int COORDS_HelpSymbol_05 = 60;
        public const int COORDS_HelpSymbol_04 = 61;
        public const int COORDS_HelpSymbol_03 = 62;
        public const int COORDS_HelpSymbol_02 = 63;
        public const int COORDS_HelpSymbol_01 = 64;
        public const int COORDS_HelpDesign = 65;
        public const int COORDS_HelpSymbol_12 = 66;
        public const int COORDS_HelpSymbol_13 = 67;
        /// <summary>
        /// Help texts 1 to 10 take indices 68 to 77.
        /// </summary>
        public const int COORDS_HelpText_01 = 68;
        public const int COORDS_HelpText_02 = 69;
        public const int COORDS_HelpText_03 = 70;
        public const int COORDS_HelpText_04 = 71;
        public const int COORDS_HelpText_05 = 72;
        public const int COORDS_HelpText_06 = 73;
        public const int COORDS_HelpText_07 = 74;
        public const int COORDS_HelpText_08 = 75;
        public const int COORDS_HelpText_09 = 76;
        public const int COORDS_HelpText_10 = 77;
        public const int COORDS_HelpGraphic = 78;
        public const int COORDS_ThirtyPayLine = 79;
        /// <summary>
        /// Help paylines 1 to 5 take indices 80 to 84.
        /// </summary>
        public const int COORDS_HelpPayLine_01 = 80;
        public const int COORDS_HelpPayLine_02 = 81;
        public const int COORDS_HelpPayLine_03 = 82;
        public const int COORDS_HelpPayLine_04 = 83;
        public const int COORDS_HelpPayLine_05 = 84;

        /// <summary>
        /// This is the last index, 84, plus one. A new coordinate needs the next index and a higher
        /// count.
        /// </summary>
        public const int COORDS_COUNT = 85;

        /// <summary>
        /// Prize ids run 0 to 6 under PICKEM_PRIZE_COUNT. PICKEM_OBJECT_COUNT, 20, is a separate
        /// count and not a prize id.
        /// </summary>
        public const int PICKEM_PRIZE_TWENTY_FS_WITH_3X = 0;
        public const int PICKEM_PRIZE_FIFTEEN_FS_WITH_2X = 1;
        public const int PICKEM_PRIZE_ELEVEN_FS_WITH_2X = 2;
        public const int PICKEM_PRIZE_TEN_FS_WITH_2X = 3;
        public const int PICKEM_PRIZE_SEVEN_FS_WITH_2X = 4;
        public const int PICKEM_PRIZE_FIVE_FS_WITH_2X = 5;
        public const int PICKEM_PRIZE_WILD_PLUS_FIVE_FS = 6;
        public const int PICKEM_PRIZE_COUNT = 7;
        public const int PICKEM_OBJECT_COUNT = 20;

        /// <summary>
        /// There are two reel sets, main at 0 and free at 1.
        /// </summary>
        public const int REEL_SET_MAIN = 0;
        public const int REEL_SET_FREE = 1;
        public const int REEL_SET_COUNT = 2;

        /// <summary>
        /// Bonus states run 0 to 7 with no count constant.
        /// </summary>
        public const int BONUS_PICKEM_TRANS_IN = 0;
        public const int BONUS_PICKEM = 1;
        public const int BONUS_TRANS_IN_B = 2;
        public const int BONUS_FREE_SPINS = 3;
        public const int BONUS_RETRIGGER = 4;
        public const int BONUS_TALLY = 5;
        public const int BONUS_TRANS_OUT_A = 6;
        public const int BONUS_TRANS_OUT_B = 7;

        /// <summary>
        /// Substates run 0 to 5, and SUBSTATE_INVALID is the highest value.
        /// </summary>
        public const int SUBSTATE_INITIAL = 0;
        public const int SUBSTATE_WAIT_FOR_PICK = 1;
        public const int SUBSTATE_PICK_REVEAL = 2;
        public const int SUBSTATE_PICK_EVALUATE = 3;
        public const int SUBSTATE_END_PICKEM = 4;
        public const int SUBSTATE_INVALID = 5;

        /// <summary>
        /// These event ids are not contiguous with each other or with any group above.
        /// </summary>
        public const int EVENT_ID_PAYCHART_IN = 8;
        public const int EVENT_ID_PAYCHART_OUT = 124;

    }
}
