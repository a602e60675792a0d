/*
 * Holds the integer constants this game shares: reel and row counts, reel-set and symbol IDs,
 * bonus IDs, pick-em prize types and coordinate IDs, plus arrays that group coordinate IDs for
 * lookup by index. Other classes rely on the numeric order of several groups, such as the
 * consecutive bubble rectangle IDs and prize types 0 to 4 being the gem tiers.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.TropicalFish
{
    public class TropicalFishSlotEnums
    {
        /// <summary>
        /// NUM_REELS bounds the reel loop in TropicalFishPicturePays.
        /// </summary>
        public const int NUM_REELS = 5;
        public const int NUM_CHEST_REELS = 16;
        public const int NUM_ROWS = 4;

        /// <summary>
        /// These static readonly arrays may use coordinate constants declared further down because
        /// those are compile-time constants. Each array lists the four IDs of one
        /// COORDS_SymbolBonusOneSize group in order.
        /// </summary>
        public static readonly int[] COORDS_Symbol1 = new int[] { COORDS_SymbolBonusOneSize1_1, COORDS_SymbolBonusOneSize1_2, COORDS_SymbolBonusOneSize1_3, COORDS_SymbolBonusOneSize1_4 };
        public static readonly int[] COORDS_Symbol2 = new int[] { COORDS_SymbolBonusOneSize2_1, COORDS_SymbolBonusOneSize2_2, COORDS_SymbolBonusOneSize2_3, COORDS_SymbolBonusOneSize2_4 };
        public static readonly int[] COORDS_Symbol3 = new int[] { COORDS_SymbolBonusOneSize3_1, COORDS_SymbolBonusOneSize3_2, COORDS_SymbolBonusOneSize3_3, COORDS_SymbolBonusOneSize3_4 };
        public static readonly int[] COORDS_Symbol4 = new int[] { COORDS_SymbolBonusOneSize4_1, COORDS_SymbolBonusOneSize4_2, COORDS_SymbolBonusOneSize4_3, COORDS_SymbolBonusOneSize4_4 };

        /// <summary>
        /// Must stay after the four arrays it groups, since static fields initialize in textual
        /// order and an earlier position would store nulls. Outer index picks the group, inner
        /// index the ID: COORDS_ChestReelLocations[2][1] is COORDS_SymbolBonusOneSize3_2, value 68.
        /// </summary>
        public static readonly int[][] COORDS_ChestReelLocations = new int[][] {COORDS_Symbol1, COORDS_Symbol2, COORDS_Symbol3, COORDS_Symbol4 };

        /// <summary>
        /// Holds the five reel coordinate IDs, 40 to 44, in reel order.
        /// </summary>
        public static readonly int[] COORDS_SymbolWild = new int[] { COORDS_Reel1, COORDS_Reel2, COORDS_Reel3, COORDS_Reel4, COORDS_Reel5 };

        public static readonly int[] COORDS_ReelBonus1 = {COORDS_ReelBonus1_1, COORDS_ReelBonus1_2, COORDS_ReelBonus1_3, COORDS_ReelBonus1_4 };
        public static readonly int[] COORDS_ReelBonus2 = {COORDS_ReelBonus2_1, COORDS_ReelBonus2_2, COORDS_ReelBonus2_3, COORDS_ReelBonus2_4 };
        public static readonly int[] COORDS_ReelBonus3 = {COORDS_ReelBonus3_1, COORDS_ReelBonus3_2, COORDS_ReelBonus3_3, COORDS_ReelBonus3_4 };
        public static readonly int[] COORDS_ReelBonus4 = {COORDS_ReelBonus4_1, COORDS_ReelBonus4_2, COORDS_ReelBonus4_3, COORDS_ReelBonus4_4 };


        /// <summary>
        /// Same shape and ordering rule as COORDS_ChestReelLocations: COORDS_ReelBonus[n-1][k-1] is
        /// COORDS_ReelBonusn_k, so [2][1] gives 64.
        /// </summary>
        public static readonly int[][] COORDS_ReelBonus = new int[][] { COORDS_ReelBonus1, COORDS_ReelBonus2, COORDS_ReelBonus3, COORDS_ReelBonus4 };

        public const int REEL_SET_OVERLAY = 0;
        public const int REEL_SET_MAIN = 1;
        public const int REEL_SET_FREE = 2;
        public const int REEL_SET_CHEST = 3;

        /// <summary>
        /// The clump IDs are negative and so stand apart from every symbol ID below, which run from
        /// 0 to 32.
        /// </summary>
        public const int SYMBOL_CLUMP1 = -1;
        public const int SYMBOL_CLUMP2 = -2;

        /// <summary>
        /// Regular symbols run 0 to 13; SYMBOLS_WITH_SHADOWS equals their count, 14, which is also
        /// the value of the first chest symbol.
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
        public const int SYMBOL_L = 12;
        public const int SYMBOL_BONUS = 13;

        public const int SYMBOLS_WITH_SHADOWS = 14;

        /// <summary>
        /// Chest symbols take 14 to 25, twelve IDs, matching SYMBOL_CHEST_COUNT.
        /// </summary>
        public const int SYMBOL_CHEST_GOLDFISH = 14;
        public const int SYMBOL_CHEST_REDFISH = 15;
        public const int SYMBOL_CHEST_GREENFISH = 16;
        public const int SYMBOL_CHEST_PURPLEFISH = 17;
        public const int SYMBOL_CHEST_PINKFISH = 18;
        public const int SYMBOL_CHEST_GOLDGEM = 19;
        public const int SYMBOL_CHEST_REDGEM = 20;
        public const int SYMBOL_CHEST_GREENGEM = 21;
        public const int SYMBOL_CHEST_PURPLEGEM = 22;
        public const int SYMBOL_CHEST_PINKGEM = 23;
        public const int SYMBOL_CHEST_COIN = 24;
        public const int SYMBOL_CHEST_BLANK = 25;

        public const int SYMBOL_BLANK_OVERLAY = 26;
        public const int SYMBOL_PROG_OVERLAY_TOP = 27;
        public const int SYMBOL_PROG_OVERLAY = 28;

        /// <summary>
        /// Wild variants 29 to 32 follow the overlay IDs, and SYMBOL_COUNT is one past the last,
        /// 33.
        /// </summary>
        public const int SYMBOL_WILD_1 = 29;
        public const int SYMBOL_WILD_2 = 30;
        public const int SYMBOL_WILD_3 = 31;
        public const int SYMBOL_WILD_4 = 32;

        public const int SYMBOL_COUNT = 33;
        public const int SYMBOL_CHEST_COUNT = 12;

        public const int BONUS_ID_PICTUREPAYS = 0;

        public const int BONUS_ID_DELAY_BONUS = 1;

        public const int BONUS_ID_CHEST_FEATURE = 2;

        public const int BONUS_ID_PICKEM_BONUS = 3;

        /// <summary>
        /// TropicalFishPickemMediaController treats each type up to
        /// FREE_SPIN_PICK_SCENARIO_20_SPINS as a gem, mapping 0 to 4 onto the Mini, Minor, Major,
        /// Mega and Max gem coordinates, and treats 5 and 6 as modifiers; the type also indexes the
        /// prize texture array, so this order must hold. FREE_SPIN_PICK_COUNT is one past the last
        /// type.
        /// </summary>
        public const int FREE_SPIN_PICK_SCENARIO_5_SPINS = 0;
        public const int FREE_SPIN_PICK_SCENARIO_7_SPINS = 1;
        public const int FREE_SPIN_PICK_SCENARIO_10_SPINS = 2;
        public const int FREE_SPIN_PICK_SCENARIO_15_SPINS = 3;
        public const int FREE_SPIN_PICK_SCENARIO_20_SPINS = 4;
        public const int FREE_SPIN_PICK_3X_MODIFIER = 5;
        public const int FREE_SPIN_PICK_2_EXTRA_SPINS_MODIFIER = 6;
        public const int FREE_SPIN_PICK_COUNT = 7;

        /// <summary>
        /// Coordinate IDs run from 0 without gaps and are passed to the coordinate loader;
        /// COORDS_COUNT, 136, is one past the last.
        /// </summary>
        public const int COORDS_CenterPointCoord = 0;
        public const int COORDS_ReelPlate = 1;
        public const int COORDS_Chest = 2;
        public const int COORDS_WinStackPanel = 3;
        public const int COORDS_WinStackLogo = 4;
        public const int COORDS_MiniReel = 5;
        /// <summary>
        /// Win stack slots are numbered reel by reel, four rows each: ID = 6 + (reel - 1) * 4 +
        /// (row - 1), so reel 3 row 2 is 6 + 8 + 1 = 15.
        /// </summary>
        public const int COORDS_WinstackReel1Row1 = 6;
        public const int COORDS_WinstackReel1Row2 = 7;
        public const int COORDS_WinstackReel1Row3 = 8;
        public const int COORDS_WinstackReel1Row4 = 9;
        public const int COORDS_WinstackReel2Row1 = 10;
        public const int COORDS_WinstackReel2Row2 = 11;
        public const int COORDS_WinstackReel2Row3 = 12;
        public const int COORDS_WinstackReel2Row4 = 13;
        public const int COORDS_WinstackReel3Row1 = 14;
        public const int COORDS_WinstackReel3Row2 = 15;
        public const int COORDS_WinstackReel3Row3 = 16;
        public const int COORDS_WinstackReel3Row4 = 17;
        public const int COORDS_WinstackReel4Row1 = 18;
        public const int COORDS_WinstackReel4Row2 = 19;
        public const int COORDS_WinstackReel4Row3 = 20;
        public const int COORDS_WinstackReel4Row4 = 21;
        public const int COORDS_WinstackReel5Row1 = 22;
        public const int COORDS_WinstackReel5Row2 = 23;
        public const int COORDS_WinstackReel5Row3 = 24;
        public const int COORDS_WinstackReel5Row4 = 25;
        public const int COORDS_MiniSymbol1 = 26;
        public const int COORDS_MiniSymbol2 = 27;
        public const int COORDS_MiniSymbol3 = 28;
        public const int COORDS_MiniSymbol4 = 29;
        public const int COORDS_MiniSymbol5 = 30;
        public const int COORDS_LargeWinstackFont_PayAmount = 31;
        public const int COORDS_LargeWinstackFont_Message = 32;
        public const int COORDS_SmallWinStack_PayText = 33;
        public const int COORDS_SmallWinStack_LineText = 34;
        public const int COORDS_SmallWinStack_NumberText = 35;
        public const int COORDS_ProgressiveMeter1 = 36;
        public const int COORDS_ProgressiveMeter2 = 37;
        public const int COORDS_ProgressiveMeter3 = 38;
        public const int COORDS_ReelFrame = 39;
        public const int COORDS_Reel1 = 40;
        public const int COORDS_Reel2 = 41;
        public const int COORDS_Reel3 = 42;
        public const int COORDS_Reel4 = 43;
        public const int COORDS_Reel5 = 44;
        public const int COORDS_SymbolSize = 45;
        public const int COORDS_BonusReelFrame = 46;
        /// <summary>
        /// Bonus reel and bonus symbol IDs alternate in blocks of eight per group n:
        /// COORDS_ReelBonusn_k = 47 + (n - 1) * 8 + (k - 1), and COORDS_SymbolBonusOneSizen_k is 4
        /// higher; for n = 3, k = 2 these are 64 and 68.
        /// </summary>
        public const int COORDS_ReelBonus1_1 = 47;
        public const int COORDS_ReelBonus1_2 = 48;
        public const int COORDS_ReelBonus1_3 = 49;
        public const int COORDS_ReelBonus1_4 = 50;
        public const int COORDS_SymbolBonusOneSize1_1 = 51;
        public const int COORDS_SymbolBonusOneSize1_2 = 52;
        public const int COORDS_SymbolBonusOneSize1_3 = 53;
        public const int COORDS_SymbolBonusOneSize1_4 = 54;
        public const int COORDS_ReelBonus2_1 = 55;
        public const int COORDS_ReelBonus2_2 = 56;
        public const int COORDS_ReelBonus2_3 = 57;
        public const int COORDS_ReelBonus2_4 = 58;
        public const int COORDS_SymbolBonusOneSize2_1 = 59;
        public const int COORDS_SymbolBonusOneSize2_2 = 60;
        public const int COORDS_SymbolBonusOneSize2_3 = 61;
        public const int COORDS_SymbolBonusOneSize2_4 = 62;
        public const int COORDS_ReelBonus3_1 = 63;
        public const int COORDS_ReelBonus3_2 = 64;
        public const int COORDS_ReelBonus3_3 = 65;
        public const int COORDS_ReelBonus3_4 = 66;
        public const int COORDS_SymbolBonusOneSize3_1 = 67;
        public const int COORDS_SymbolBonusOneSize3_2 = 68;
        public const int COORDS_SymbolBonusOneSize3_3 = 69;
        public const int COORDS_SymbolBonusOneSize3_4 = 70;
        public const int COORDS_ReelBonus4_1 = 71;
        public const int COORDS_ReelBonus4_2 = 72;
        public const int COORDS_ReelBonus4_3 = 73;
        public const int COORDS_ReelBonus4_4 = 74;
        public const int COORDS_SymbolBonusOneSize4_1 = 75;
        public const int COORDS_SymbolBonusOneSize4_2 = 76;
        public const int COORDS_SymbolBonusOneSize4_3 = 77;
        public const int COORDS_SymbolBonusOneSize4_4 = 78;
        public const int COORDS_FishOutLeft1 = 79;
        public const int COORDS_FishOutLeft2 = 80;
        public const int COORDS_FishOutLeft3 = 81;
        public const int COORDS_FishOutLeft4 = 82;
        public const int COORDS_FishOutRight1 = 83;
        public const int COORDS_FishOutRight2 = 84;
        public const int COORDS_FishOutRight3 = 85;
        public const int COORDS_FishOutRight4 = 86;
        /// <summary>
        /// The clam meter IDs are listed Major, Mega, Minor, Mini, Max, not in tier order.
        /// </summary>
        public const int COORDS_ClamMeterMajor = 87;
        public const int COORDS_ClamMeterMega = 88;
        public const int COORDS_ClamMeterMinor = 89;
        public const int COORDS_ClamMeterMini = 90;
        public const int COORDS_ClamMeterMax = 91;
        /// <summary>
        /// These twenty IDs must stay consecutive: the pick-em controller reads every ID from
        /// COORDS_BubbleClickRect1 to COORDS_BubbleClickRect20 in a loop and pairs each with one of
        /// its twenty picked flags.
        /// </summary>
        public const int COORDS_BubbleClickRect1 = 92;
        public const int COORDS_BubbleClickRect2 = 93;
        public const int COORDS_BubbleClickRect3 = 94;
        public const int COORDS_BubbleClickRect4 = 95;
        public const int COORDS_BubbleClickRect5 = 96;
        public const int COORDS_BubbleClickRect6 = 97;
        public const int COORDS_BubbleClickRect7 = 98;
        public const int COORDS_BubbleClickRect8 = 99;
        public const int COORDS_BubbleClickRect9 = 100;
        public const int COORDS_BubbleClickRect10 = 101;
        public const int COORDS_BubbleClickRect11 = 102;
        public const int COORDS_BubbleClickRect12 = 103;
        public const int COORDS_BubbleClickRect13 = 104;
        public const int COORDS_BubbleClickRect14 = 105;
        public const int COORDS_BubbleClickRect15 = 106;
        public const int COORDS_BubbleClickRect16 = 107;
        public const int COORDS_BubbleClickRect17 = 108;
        public const int COORDS_BubbleClickRect18 = 109;
        public const int COORDS_BubbleClickRect19 = 110;
        public const int COORDS_BubbleClickRect20 = 111;
        /// <summary>
        /// Each tier has three consecutive IDs, listed Max, Major, Mega, Minor, Mini; the pick-em
        /// controller passes a tier's first ID to the asset map and indexes the returned slots by
        /// how many gems of that tier have landed.
        /// </summary>
        public const int COORDS_GemMax1 = 112;
        public const int COORDS_GemMax2 = 113;
        public const int COORDS_GemMax3 = 114;
        public const int COORDS_GemMajor1 = 115;
        public const int COORDS_GemMajor2 = 116;
        public const int COORDS_GemMajor3 = 117;
        public const int COORDS_GemMega1 = 118;
        public const int COORDS_GemMega2 = 119;
        public const int COORDS_GemMega3 = 120;
        public const int COORDS_GemMinor1 = 121;
        public const int COORDS_GemMinor2 = 122;
        public const int COORDS_GemMinor3 = 123;
        public const int COORDS_GemMini1 = 124;
        public const int COORDS_GemMini2 = 125;
        public const int COORDS_GemMini3 = 126;
        public const int COORDS_JackpotMini1 = 127;
        public const int COORDS_JackpotMini2 = 128;
        public const int COORDS_JackpotMini3 = 129;
        public const int COORDS_JackpotBlueMiniFont = 130;
        public const int COORDS_GoldFont = 131;
        public const int COORDS_ATTACH_JackpotFont = 132;
        public const int COORDS_ATTACH_JackpotBlueFont = 133;
        public const int COORDS_TouchToStartClickRect = 134;
        public const int COORDS_ATTACH_JackpotAEFont = 135;
        public const int COORDS_COUNT = 136;
    }
}
