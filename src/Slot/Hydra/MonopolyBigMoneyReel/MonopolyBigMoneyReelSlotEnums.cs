/*
 * Integer constants for a five-reel, four-row game: reel sets, base and free symbol ids, cash
 * symbol ids, bonus stage ids, wheel symbol and prize kinds, 84 coordinate slots, and attachment
 * indices within named sprite layers. Most groups start at zero, run without gaps and end in a
 * COUNT one past the last index. The coordinate and layer groups are separate index spaces, so
 * equal values in different groups refer to different things.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.MonopolyBigMoneyReel
{
    // Monopoly slot Enums
    public static class MonopolyBigMoneyReelSlotEnums
    {
        /// <summary>
        /// Each cash reel set sits right after its matching plain set: main is 0 with cash at 1,
        /// and free is 2 with cash at 3. That gives a REEL_SET_COUNT of 4.
        /// </summary>
        public const int REEL_SET_MAIN = 0;
        public const int REEL_SET_MAIN_CASH = 1;
        public const int REEL_SET_FREE = 2;
        public const int REEL_SET_FREE_CASH = 3;
        public const int REEL_SET_COUNT = 4;

        /// <summary>
        /// NUM_REELS matches the five reel entries in each coordinate group below: BG_Reel1 to
        /// BG_Reel5 and FG_Reel1 to FG_Reel5.
        /// </summary>
        public const int NUM_REELS = 5;
        public const int NUM_ROWS = 4;
        public const int NUM_HELP_PAGES = 8;
        public const int NUM_BG_DENOMS = 5;

        // ---------------------------------------------------------------
        // Main game (Sym) symbols
        // ---------------------------------------------------------------

        // Main game (Sym) symbols
        public const int SYMBOL_WILD = 0;
        /// <summary>
        /// After WILD at 0, ids 1 to 18 run consecutively in lettered groups: A1 to A4, B1 to B4,
        /// C1 to C4, then D to I.
        /// </summary>
        public const int SYMBOL_A1 = 1;
        public const int SYMBOL_A2 = 2;
        public const int SYMBOL_A3 = 3;
        public const int SYMBOL_A4 = 4;
        public const int SYMBOL_B1 = 5;
        public const int SYMBOL_B2 = 6;
        public const int SYMBOL_B3 = 7;
        public const int SYMBOL_B4 = 8;
        public const int SYMBOL_C1 = 9;
        public const int SYMBOL_C2 = 10;
        public const int SYMBOL_C3 = 11;
        public const int SYMBOL_C4 = 12;
        public const int SYMBOL_D = 13;
        public const int SYMBOL_E = 14;
        public const int SYMBOL_F = 15;
        public const int SYMBOL_G = 16;
        public const int SYMBOL_H = 17;
        public const int SYMBOL_I = 18;

        // Not pickable
        public const int SYMBOL_J = 19;

        //FG Pickem Bonus
        public const int SYMBOL_BONUS = 20;

        /// <summary>
        /// SYMBOL_COUNT of 20 covers WILD through J (ids 0 to 19) and leaves out BONUS.
        /// SYMBOL_COUNT_FS of 21 includes BONUS at 20, so an array sized by SYMBOL_COUNT cannot be
        /// indexed with SYMBOL_BONUS.
        /// </summary>
        public const int SYMBOL_COUNT = 20;
        public const int SYMBOL_COUNT_FS = 21;

        // ---------------------------------------------------------------
        // Main game (Sym) cash symbols, used for both main and free
        // ---------------------------------------------------------------

        // Main game (Sym) cash symbols
        public const int CASH_SYMBOL_20 = 0;
        public const int CASH_SYMBOL_50 = 1;
        public const int CASH_SYMBOL_100 = 2;
        public const int CASH_SYMBOL_200 = 3;
        public const int CASH_SYMBOL_500 = 4;
        /// <summary>
        /// BLANK closes the base cash range at 5. The free-game amounts 30 and 1000 therefore take
        /// 6 and 7, so cash ids are not ordered by amount.
        /// </summary>
        public const int CASH_SYMBOL_BLANK = 5;

        //Free cash Symbols
        public const int CASH_SYMBOL_30 = 6;
        /// <summary>
        /// The free count of 8 covers ids 0 to 7, and the main count of 6 covers 0 to 5. So 30 and
        /// 1000 fall outside any array sized by CASH_SYMBOL_COUNT.
        /// </summary>
        public const int CASH_SYMBOL_1000 = 7;
        // Free game count
        public const int CASH_SYMBOL_COUNT_FS = 8;

        // Main game count
        public const int CASH_SYMBOL_COUNT = 6;

        // Background wheel ids
        public const int BONUS_ID_BG_WHEEL = 0;
        /// <summary>
        /// Bonus stage ids 0 to 9 are consecutive, and no count constant is defined for them.
        /// </summary>
        public const int BONUS_ID_FS_WHEEL = 1;
        public const int BONUS_ID_UTILITIES_WHEEL = 2;
        public const int BONUS_ID_WINLESSCASHLANDED = 3;
        public const int BONUS_ID_REEL_LANDING_BUFFER = 4;
        public const int BONUS_ID_BG_WHEEL_INTRO = 5;
        public const int BONUS_ID_FS_INTRO = 6;
        public const int BONUS_ID_FS = 7;
        public const int BONUS_ID_FS_PICKEM = 8;
        public const int BONUS_ID_FS_OUTRO = 9;

        /// <summary>
        /// Wheel symbols 0 to 4 share their values with the matching CASH_SYMBOL amounts. Values 5
        /// to 7 are the utilities bonus, free spins and jackpot outcomes, giving a count of 8.
        /// </summary>
        public const int BG_WHEEL_SYMBOL_20 = 0;
        public const int BG_WHEEL_SYMBOL_50 = 1;
        public const int BG_WHEEL_SYMBOL_100 = 2;
        public const int BG_WHEEL_SYMBOL_200 = 3;
        public const int BG_WHEEL_SYMBOL_500 = 4;
        public const int BG_WHEEL_SYMBOL_UTILITIES_BONUS = 5;
        public const int BG_WHEEL_SYMBOL_GO_FREE_SPINS = 6;
        public const int BG_WHEEL_SYMBOL_JACKPOT = 7;
        public const int BG_WHEEL_SYMBOL_COUNT = 8;

        public const int UTILITIES_PRIZE_TYPE_SPIN = 0;
        public const int UTILITIES_PRIZE_TYPE_COLLECT = 1;
        public const int UTILITIES_PRIZE_TYPE_COLLECT_X2 = 2;

        /// <summary>
        /// Prize kinds differ from the wheel symbol ids for the same outcomes: GO_FS is 2 here but
        /// 6 on the wheel, so one value cannot stand in for the other.
        /// </summary>
        public const int PRIZE_TYPE_CREDITS = 0;
        public const int PRIZE_TYPE_UTILITIES_BONUS = 1;
        public const int PRIZE_TYPE_GO_FS = 2;
        //constants that will be used for Coords.graphicCoords
        public const int COORDS_FG_ReelRect = 0;
        /// <summary>
        /// Coordinate indices run from 0 to 83 with no gaps. The base reels take 2 to 6, and their
        /// symbol size is at 7.
        /// </summary>
        public const int COORDS_CenterCoord = 1;

        public const int COORDS_BG_Reel1 = 2;
        public const int COORDS_BG_Reel2 = 3;
        public const int COORDS_BG_Reel3 = 4;
        public const int COORDS_BG_Reel4 = 5;
        public const int COORDS_BG_Reel5 = 6;
        public const int COORDS_BG_SymSize = 7;

        /// <summary>
        /// Money collection slots are grouped by layout size, largest first: five slots for layout
        /// 5, then four, three, two and one, 15 in all at 8 to 22. LayoutN_k sits at 8, plus the
        /// slots of all larger layouts, plus k minus 1. So Layout3_2 is 8 + 5 + 4 + 1 = 18.
        /// </summary>
        public const int COORDS_MoneyCollection_Layout5_1 = 8;
        public const int COORDS_MoneyCollection_Layout5_2 = 9;
        public const int COORDS_MoneyCollection_Layout5_3 = 10;
        public const int COORDS_MoneyCollection_Layout5_4 = 11;
        public const int COORDS_MoneyCollection_Layout5_5 = 12;
        public const int COORDS_MoneyCollection_Layout4_1 = 13;
        public const int COORDS_MoneyCollection_Layout4_2 = 14;
        public const int COORDS_MoneyCollection_Layout4_3 = 15;
        public const int COORDS_MoneyCollection_Layout4_4 = 16;
        public const int COORDS_MoneyCollection_Layout3_1 = 17;
        public const int COORDS_MoneyCollection_Layout3_2 = 18;
        public const int COORDS_MoneyCollection_Layout3_3 = 19;
        public const int COORDS_MoneyCollection_Layout2_1 = 20;
        public const int COORDS_MoneyCollection_Layout2_2 = 21;
        public const int COORDS_MoneyCollection_Layout1_1 = 22;

        /// <summary>
        /// The font slots repeat the same 15-entry order at 23 to 37, so each font index is its
        /// money collection index plus 15. For example, Layout3_2 moves from 18 to 33.
        /// </summary>
        public const int COORDS_BG_MoneyCollectMultiFont_Layout5_1 = 23;
        public const int COORDS_BG_MoneyCollectMultiFont_Layout5_2 = 24;
        public const int COORDS_BG_MoneyCollectMultiFont_Layout5_3 = 25;
        public const int COORDS_BG_MoneyCollectMultiFont_Layout5_4 = 26;
        public const int COORDS_BG_MoneyCollectMultiFont_Layout5_5 = 27;
        public const int COORDS_BG_MoneyCollectMultiFont_Layout4_1 = 28;
        public const int COORDS_BG_MoneyCollectMultiFont_Layout4_2 = 29;
        public const int COORDS_BG_MoneyCollectMultiFont_Layout4_3 = 30;
        public const int COORDS_BG_MoneyCollectMultiFont_Layout4_4 = 31;
        public const int COORDS_BG_MoneyCollectMultiFont_Layout3_1 = 32;
        public const int COORDS_BG_MoneyCollectMultiFont_Layout3_2 = 33;
        public const int COORDS_BG_MoneyCollectMultiFont_Layout3_3 = 34;
        public const int COORDS_BG_MoneyCollectMultiFont_Layout2_1 = 35;
        public const int COORDS_BG_MoneyCollectMultiFont_Layout2_2 = 36;
        public const int COORDS_BG_MoneyCollectMultiFont_Layout1_1 = 37;

        public const int COORDS_BG_WheelReel = 38;
        public const int COORDS_BG_Wheel_SymbolSize = 39;

        /// <summary>
        /// Free-game reels at 40 to 44 follow the base pattern of five reels and then the symbol
        /// size, with the size at 45.
        /// </summary>
        public const int COORDS_FG_Reel1 = 40;
        public const int COORDS_FG_Reel2 = 41;
        public const int COORDS_FG_Reel3 = 42;
        public const int COORDS_FG_Reel4 = 43;
        public const int COORDS_FG_Reel5 = 44;
        public const int COORDS_FG_SymSize = 45;
        public const int COORDS_FG_InfoText_GO = 46;
        public const int COORDS_FG_InfoText_Last = 47;
        public const int COORDS_FG_InfoText_S = 48;
        public const int COORDS_FG_InfoText_FreeSpin = 49;
        public const int COORDS_FG_InfoText_With = 50;
        public const int COORDS_FG_InfoText_More = 51;
        public const int COORDS_FG_InfoFontRect = 52;
        /// <summary>
        /// There is one click rectangle per pick-em choice, at 53 to 57. ClickRect1 plus a
        /// zero-based choice number gives that choice's slot.
        /// </summary>
        public const int COORDS_FG_Pickem_ClickRect1 = 53;
        public const int COORDS_FG_Pickem_ClickRect2 = 54;
        public const int COORDS_FG_Pickem_ClickRect3 = 55;
        public const int COORDS_FG_Pickem_ClickRect4 = 56;
        public const int COORDS_FG_Pickem_ClickRect5 = 57;

        public const int COORDS_FG_Wheel_Reel = 58;
        public const int COORDS_FG_Wheel_SymSize = 59;
        public const int COORDS_FG_Wheel_TopOverLay = 60;
        public const int COORDS_FG_Wheel_BottomOverLay = 61;

        public const int COORDS_Bonus_Wheel_Reel = 62;
        public const int COORDS_Bonus_Wheel_SymSize = 63;
        public const int COORDS_Wheel_Overlay = 64;
        public const int COORDS_Wheel_Curve1 = 65;
        public const int COORDS_Wheel_Curve2 = 66;
        public const int COORDS_BonusMeterFontRect = 67;
        /// <summary>
        /// The right-hand group (click rectangle 2 with its award and text, at 68 to 70) comes
        /// before the left-hand group with rectangle 1 at 71 to 73.
        /// </summary>
        public const int COORDS_PickAHandClickRect2 = 68;
        public const int COORDS_Bonus_Award_PickAHandRight = 69;
        public const int COORDS_Bonus_Text_Right = 70;
        public const int COORDS_PickAHandClickRect1 = 71;
        public const int COORDS_Bonus_Award_PickAHandLeft = 72;
        public const int COORDS_Bonus_Text_Left = 73;

        public const int COORDS_Wheel_SizedUpOverlay = 74;
        public const int COORDS_Wheel_SizeUpCurve1 = 75;
        public const int COORDS_Wheel_SizeupCurve2 = 76;
        public const int COORDS_BG_BigWin_Rays = 77;
        public const int COORDS_BonusMeterFont_BigWinTally = 78;
        public const int COORDS_BG_Wheel_SymLargeClipRect = 79;
        public const int COORDS_ReelRect = 80;
        public const int COORDS_BG_Wheel_Sym_CenterPoint1 = 81;
        public const int COORDS_BG_Wheel_Sym_CenterPoint2 = 82;
        public const int COORDS_BG_Wheel_BlackFontRect = 83;
        /// <summary>
        /// BG_Wheel_BlackFontRect at 83 is the last index, so the count is 84. Adding an entry
        /// means raising this value.
        /// </summary>
        public const int COORDS_COUNT = 84; //The coordsPerFrame for multi.spin in resource mngr must match

        // Sprite indexes for MastereBonusSym.xml sprites (each sprite has a slightly different location)
        public const int LAYERS_BG_Spin_ATTACH_BG_Wheel_Sym_I = 0;
        /// <summary>
        /// The fifteen indices 0 to 14 follow layer order, not symbol order. Letters interleave
        /// with numbered symbols (Sym3 at 3, Sym2 at 7, Sym1 at 11), and the three Top entries
        /// close the list at 12 to 14.
        /// </summary>
        public const int LAYERS_BG_Spin_ATTACH_BG_Wheel_Sym_H = 1;
        public const int LAYERS_BG_Spin_ATTACH_BG_Wheel_Sym_G = 2;
        public const int LAYERS_BG_Spin_ATTACH_BG_Wheel_Sym3 = 3;
        public const int LAYERS_BG_Spin_ATTACH_BG_Wheel_Sym_F = 4;
        public const int LAYERS_BG_Spin_ATTACH_BG_Wheel_Sym_E = 5;
        public const int LAYERS_BG_Spin_ATTACH_BG_Wheel_Sym_D = 6;
        public const int LAYERS_BG_Spin_ATTACH_BG_Wheel_Sym2 = 7;
        public const int LAYERS_BG_Spin_ATTACH_BG_Wheel_Sym_C = 8;
        public const int LAYERS_BG_Spin_ATTACH_BG_Wheel_Sym_B = 9;
        public const int LAYERS_BG_Spin_ATTACH_BG_Wheel_Sym_A = 10;
        public const int LAYERS_BG_Spin_ATTACH_BG_Wheel_Sym1 = 11;
        public const int LAYERS_BG_Spin_ATTACH_BG_Wheel_Sym3Top = 12;
        public const int LAYERS_BG_Spin_ATTACH_BG_Wheel_Sym2Top = 13;
        public const int LAYERS_BG_Spin_ATTACH_BG_Wheel_Sym1Top = 14;

        /// <summary>
        /// Each LAYERS constant indexes the attachments of the sprite named in its prefix, so
        /// several sprites can each use 0.
        /// </summary>
        public const int LAYERS_Anticipation_MBMRReel_ATTACH_AnticipationParticle = 0;

        public const int LAYERS_FS_Anticipation_MBMRReel_ATTACH_AnticipationParticle = 0;

        public const int LAYERS_Sym_Money_Hit_ATTACH_Money2 = 0;
        public const int LAYERS_Sym_Money_Hit_ATTACH_Money1 = 1;

        public const int LAYERS_Sym_Money_ATTACH_Money2 = 0;
        public const int LAYERS_Sym_Money_ATTACH_Money1 = 1;

        /// <summary>
        /// Indices within a sprite need not start at zero or be consecutive; only the listed
        /// attachments are named, such as the throws at 4 and 5.
        /// </summary>
        public const int LAYERS_BG_MakeItRain_MrMonopolyMakeItRain_ATTACH_BG_MakeItRainThrow1 = 4;
        public const int LAYERS_BG_MakeItRain_MrMonopolyMakeItRain_ATTACH_BG_MakeItRainThrow2 = 5;

        public const int LAYERS_BG_Wheel_MoneyMulti_ATTACH_BG_MoneyCollectMultiFont = 1;
        public const int LAYERS_BG_Wheel_MoneyMulti_ATTACH_MoneyCollectSparkleStatic = 2;

        /// <summary>
        /// The font attachment index depends on the sprite: 11 in CommunityChest, 13 in Anim and 9
        /// in Sym.
        /// </summary>
        public const int LAYERS_BG_Wheel_Sym_CommunityChest_ATTACH_BG_Wheel_SymLargeSparkle = 5;
        public const int LAYERS_BG_Wheel_Sym_CommunityChest_ATTACH_MonopolyBlackFont = 11;

        public const int LAYERS_BG_Wheel_Sym_Anim_ATTACH_MonopolyBlackFont = 13;
        public const int LAYERS_BG_Wheel_Sym_Sym_ATTACH_MonopolyBlackFont = 9;

        /// <summary>
        /// Picked money attachments skip index 1: Money1 is at 0, Money2 at 2 and Money3 at 3.
        /// </summary>
        public const int LAYERS_FG_Pickem_Picked_ATTACH_Money1 = 0;
        public const int LAYERS_FG_Pickem_Picked_ATTACH_Money2 = 2;
        public const int LAYERS_FG_Pickem_Picked_ATTACH_Money3 = 3;

    }
}
