/*
 * Holds integer constants that give numeric values to the game's symbols, pickem prizes, reel
 * sets, bonus stages, pickem substates, layout coordinate slots and two event ids. Each group
 * numbers its members in an unbroken run from zero, except the two event ids. Several groups end
 * with a COUNT member one past their last id, which fits array sizes and exclusive loop bounds.
 * Changing a value means any array sized or indexed by these constants must change with it.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.QuickHitPlatinum
{


	/// <summary>
	/// Every member is const, so C# copies each value into the code that uses it when that code is
	/// compiled, and assemblies referring to this class must be rebuilt after a value changes.
	/// </summary>
	public class QuickHitPlatinumSlotEnums
	{
    /// <summary>
    /// Symbol ids run 0 to 10 without gaps, so SYMBOL_COUNT below equals the highest id plus one.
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
    /// <summary>
    /// One less than SYMBOL_COUNT; used as an exclusive bound from zero it covers ids 0 to 9 and
    /// stops before SYMBOL_PLATINUM at 10.
    /// </summary>
    public const int FREE_GAME_SYMBOL_COUNT = 10;
    // Pickem prizes
    public const int PICKEM_PRIZE_TWENTY_FS_WITH_3X = 0;
    public const int PICKEM_PRIZE_FIFTEEN_FS_WITH_2X = 1;
    public const int PICKEM_PRIZE_ELEVEN_FS_WITH_2X = 2;
    public const int PICKEM_PRIZE_TEN_FS_WITH_2X = 3;
    public const int PICKEM_PRIZE_SEVEN_FS_WITH_2X = 4;
    public const int PICKEM_PRIZE_FIVE_FS_WITH_2X = 5;
    public const int PICKEM_PRIZE_WILD_PLUS_FIVE_FS = 6;
    /// <summary>
    /// Seven prize ids run 0 to 6, so this count is one past PICKEM_PRIZE_WILD_PLUS_FIVE_FS.
    /// </summary>
    public const int PICKEM_PRIZE_COUNT = 7;
    /// <summary>
    /// The BonusSymbol, RedTrail and PQuestionSymbolClickRec coordinate runs below each have
    /// exactly this many entries, numbered 1 to 20.
    /// </summary>
    public const int PICKEM_OBJECT_COUNT = 20;  // 20 pickem objects
    /// <summary>
    /// REEL_SET_COUNT is the bound for the two reel-set ids.
    /// </summary>
    public const int REEL_SET_MAIN = 0;
    public const int REEL_SET_FREE = 1;
    public const int REEL_SET_COUNT = 2;
    /// <summary>
    /// Unlike the groups around it, this run of bonus stages has no COUNT member; its highest id is
    /// BONUS_TRANS_OUT_B at 7.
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
    /// SUBSTATE_INVALID takes the next value after SUBSTATE_END_PICKEM, 5, instead of a value
    /// outside the run.
    /// </summary>
    public const int SUBSTATE_INITIAL = 0;
    public const int SUBSTATE_WAIT_FOR_PICK = 1;
    public const int SUBSTATE_PICK_REVEAL = 2;
    public const int SUBSTATE_PICK_EVALUATE = 3;
    public const int SUBSTATE_END_PICKEM = 4;
    public const int SUBSTATE_INVALID = 5;
        /// <summary>
        /// Coordinate slots run 0 to 120 without gaps, and COORDS_COUNT closes the run at 121.
        /// </summary>
        public const int COORDS_ReelPlate = 0;
        public const int COORDS_BackgroundLeft = 1;
        public const int COORDS_BackgroundBottom = 2;
        public const int COORDS_BackgroundRight = 3;
        public const int COORDS_BackgroundTop = 4;
        public const int COORDS_Reel = 5;
        /// <summary>
        /// Reel n takes slot 5 + n, so COORDS_Reel3 is 8; COORDS_Reel sits at 5, just before
        /// COORDS_Reel1.
        /// </summary>
        public const int COORDS_Reel1 = 6;
        public const int COORDS_Reel2 = 7;
        public const int COORDS_Reel3 = 8;
        public const int COORDS_Reel4 = 9;
        public const int COORDS_Reel5 = 10;
        public const int COORDS_SymbolSize = 11;
        public const int COORDS_Meter = 12;
        public const int COORDS_GameInfo_02 = 13;
        public const int COORDS_GameInfo_01 = 14;
        public const int COORDS_cash = 15;
        public const int COORDS_FreeGameRemaining = 16;
        public const int COORDS_MULTIPLIED = 17;
        public const int COORDS_bet = 18;
        public const int COORDS_MeterFont = 19;
        public const int COORDS_WinNumberFont = 20;
        public const int COORDS_MessageFont = 21;
        public const int COORDS_BetFont = 22;
        public const int COORDS_FreeGameFont = 23;
        public const int COORDS_CashFont = 24;
        public const int COORDS_2XText = 25;
        public const int COORDS_LuckyYou_Opening = 26;
        public const int COORDS_LuckyYou_End = 27;
        public const int COORDS_YourreAChampion_Opening = 28;
        public const int COORDS_YourreAChampion_Ending = 29;
        public const int COORDS_HugeWin_Opening = 30;
        public const int COORDS_HugeWin_Ending = 31;
        public const int COORDS_Logo = 32;
        public const int COORDS_Platinum = 33;
        public const int COORDS_5Meter = 34;
        public const int COORDS_ProgressiveText_Left = 35;
        public const int COORDS_ProgressiveText_Right = 36;
        public const int COORDS_BonusReelPlate = 37;
        /// <summary>
        /// Three columns of six circles take slots 38 to 55 as 37 + 6 × column + row, with column 0
        /// to 2 for Left, Middle, Right and row 1 to 6; COORDS_RedCircle_Middle4 is 37 + 6 + 4 =
        /// 47.
        /// </summary>
        public const int COORDS_RedCircle_Left1 = 38;
        public const int COORDS_RedCircle_Left2 = 39;
        public const int COORDS_RedCircle_Left3 = 40;
        public const int COORDS_RedCircle_Left4 = 41;
        public const int COORDS_RedCircle_Left5 = 42;
        public const int COORDS_RedCircle_Left6 = 43;
        public const int COORDS_RedCircle_Middle1 = 44;
        public const int COORDS_RedCircle_Middle2 = 45;
        public const int COORDS_RedCircle_Middle3 = 46;
        public const int COORDS_RedCircle_Middle4 = 47;
        public const int COORDS_RedCircle_Middle5 = 48;
        public const int COORDS_RedCircle_Middle6 = 49;
        public const int COORDS_RedCircle_Right1 = 50;
        public const int COORDS_RedCircle_Right2 = 51;
        public const int COORDS_RedCircle_Right3 = 52;
        public const int COORDS_RedCircle_Right4 = 53;
        public const int COORDS_RedCircle_Right5 = 54;
        public const int COORDS_RedCircle_Right6 = 55;
        /// <summary>
        /// BonusSymbol n takes slot 55 + n, so the run spans 56 for n = 1 to 75 for n = 20.
        /// </summary>
        public const int COORDS_BonusSymbol_1 = 56;
        public const int COORDS_BonusSymbol_2 = 57;
        public const int COORDS_BonusSymbol_3 = 58;
        public const int COORDS_BonusSymbol_4 = 59;
        public const int COORDS_BonusSymbol_5 = 60;
        public const int COORDS_BonusSymbol_6 = 61;
        public const int COORDS_BonusSymbol_7 = 62;
        public const int COORDS_BonusSymbol_8 = 63;
        public const int COORDS_BonusSymbol_9 = 64;
        public const int COORDS_BonusSymbol_10 = 65;
        public const int COORDS_BonusSymbol_11 = 66;
        public const int COORDS_BonusSymbol_12 = 67;
        public const int COORDS_BonusSymbol_13 = 68;
        public const int COORDS_BonusSymbol_14 = 69;
        public const int COORDS_BonusSymbol_15 = 70;
        public const int COORDS_BonusSymbol_16 = 71;
        public const int COORDS_BonusSymbol_17 = 72;
        public const int COORDS_BonusSymbol_18 = 73;
        public const int COORDS_BonusSymbol_19 = 74;
        public const int COORDS_BonusSymbol_20 = 75;
        /// <summary>
        /// RedTrail n takes slot 75 + n, spanning 76 to 95; the thirteenth entry is named
        /// COORDS_RedTrai_13 and still holds 88 in sequence.
        /// </summary>
        public const int COORDS_RedTrail_1 = 76;
        public const int COORDS_RedTrail_2 = 77;
        public const int COORDS_RedTrail_3 = 78;
        public const int COORDS_RedTrail_4 = 79;
        public const int COORDS_RedTrail_5 = 80;
        public const int COORDS_RedTrail_6 = 81;
        public const int COORDS_RedTrail_7 = 82;
        public const int COORDS_RedTrail_8 = 83;
        public const int COORDS_RedTrail_9 = 84;
        public const int COORDS_RedTrail_10 = 85;
        public const int COORDS_RedTrail_11 = 86;
        public const int COORDS_RedTrail_12 = 87;
        public const int COORDS_RedTrai_13 = 88;
        public const int COORDS_RedTrail_14 = 89;
        public const int COORDS_RedTrail_15 = 90;
        public const int COORDS_RedTrail_16 = 91;
        public const int COORDS_RedTrail_17 = 92;
        public const int COORDS_RedTrail_18 = 93;
        public const int COORDS_RedTrail_19 = 94;
        public const int COORDS_RedTrail_20 = 95;
        /// <summary>
        /// PQuestionSymbolClickRec n takes slot 95 + n, spanning 96 to 115, so entry n of the
        /// BonusSymbol, RedTrail and PQuestionSymbolClickRec runs lies 20 slots apart: for n = 7
        /// they are 62, 82 and 102.
        /// </summary>
        public const int COORDS_PQuestionSymbolClickRec_1 = 96;
        public const int COORDS_PQuestionSymbolClickRec_2 = 97;
        public const int COORDS_PQuestionSymbolClickRec_3 = 98;
        public const int COORDS_PQuestionSymbolClickRec_4 = 99;
        public const int COORDS_PQuestionSymbolClickRec_5 = 100;
        public const int COORDS_PQuestionSymbolClickRec_6 = 101;
        public const int COORDS_PQuestionSymbolClickRec_7 = 102;
        public const int COORDS_PQuestionSymbolClickRec_8 = 103;
        public const int COORDS_PQuestionSymbolClickRec_9 = 104;
        public const int COORDS_PQuestionSymbolClickRec_10 = 105;
        public const int COORDS_PQuestionSymbolClickRec_11 = 106;
        public const int COORDS_PQuestionSymbolClickRec_12 = 107;
        public const int COORDS_PQuestionSymbolClickRec_13 = 108;
        public const int COORDS_PQuestionSymbolClickRec_14 = 109;
        public const int COORDS_PQuestionSymbolClickRec_15 = 110;
        public const int COORDS_PQuestionSymbolClickRec_16 = 111;
        public const int COORDS_PQuestionSymbolClickRec_17 = 112;
        public const int COORDS_PQuestionSymbolClickRec_18 = 113;
        public const int COORDS_PQuestionSymbolClickRec_19 = 114;
        public const int COORDS_PQuestionSymbolClickRec_20 = 115;
        /// <summary>
        /// The help screen entries and the three buttons fill the last five slots, 116 to 120.
        /// </summary>
        public const int COORDS_HelpScreen = 116;
        public const int COORDS_HelpScreenOpen = 117;
        public const int COORDS_BackButton_1 = 118;
        public const int COORDS_NextButton_1 = 119;
        public const int COORDS_ExitButton_1 = 120;
        /// <summary>
        /// One past COORDS_ExitButton_1; a new slot added at the end of the run takes 121, and this
        /// count must rise with it.
        /// </summary>
        public const int COORDS_COUNT = 121;
    /// <summary>
    /// Event ids are not part of any run above, and their values also occur in other groups: 8 is
    /// SYMBOL_BONUS and COORDS_Reel3 as well, so these numbers carry meaning only where event ids
    /// are expected.
    /// </summary>
    public const int EVENT_ID_PAYCHART_IN = 8;
    public const int EVENT_ID_PAYCHART_OUT = 124;
	}
}
