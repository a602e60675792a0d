/*
 * Holds the integer ids shared across the game: reel sets, reel and row counts, symbols, animation
 * layers, timers and screen coordinate slots. The math model reads NUM_REELS for its per-reel
 * loops and SYMBOL_WILD to fill wild reels, and it sends every reel set id above 0 to its single
 * free reel set. Most groups run from 0 up to a closing COUNT value that is one past the last id,
 * so it can size an array.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.CheshireCatHD {
	public class CheshireCatHDSlotEnums {
		/// <summary>
		/// Eleven reel set ids, 0 for main and 1 to 10 for free variants; the math model's
		/// GetNextReelStop and GetReelProbsForSet send every id from 1 to 10 to the same free
		/// strips.
		/// </summary>
		public const int REEL_SET_MAIN = 0;
		public const int REEL_SET_FREE_ARRAY1 = 1;
		public const int REEL_SET_FREE_ARRAY2A = 2;
		public const int REEL_SET_FREE_ARRAY2B = 3;
		public const int REEL_SET_FREE_ARRAY3A = 4;
		public const int REEL_SET_FREE_ARRAY3B = 5;
		public const int REEL_SET_FREE_ARRAY3C = 6;
		public const int REEL_SET_FREE_ARRAY4A = 7;
		public const int REEL_SET_FREE_ARRAY4B = 8;
		public const int REEL_SET_FREE_ARRAY4C = 9;
		public const int REEL_SET_FREE_ARRAY4D = 10;
		/// <summary>
		/// One past the last reel set id, so 11 covers 0 to 10.
		/// </summary>
		public const int REEL_SET_COUNT = 11;
		/// <summary>
		/// The math model sizes its wild flags and loops its stack insertion by this reel count.
		/// </summary>
		public const int NUM_REELS = 5;
		public const int NUM_ROWS = 4;
		public const float BASE_PAYLINE_CYCLE_RATE = 1500f;
		public const float FREE_PAYLINE_CYCLE_RATE = 650f;
		public const int NUM_OF_PAYCHARTS = 5;
		/// <summary>
		/// Symbol ids; 0 is the wild that SetReelsToWild writes into every slot of a flagged free
		/// strip.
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
		public const int SYMBOL_BONUS = 11;
		/// <summary>
		/// SYMBOL_COUNT_TOTAL covers ids 0 to 11, while SYMBOL_COUNT_FS of 11 covers ids 0 to 10
		/// and so stops just before SYMBOL_BONUS.
		/// </summary>
		public const int SYMBOL_COUNT_TOTAL = 12;
		public const int SYMBOL_COUNT_FS = 11;
		/// <summary>
		/// Layer indices are not contiguous: 0, 1, 7 and 8 are named and nothing between them, so
		/// code using them must not assume a dense range.
		/// </summary>
		public const int LAYERS__CheshireCatHD_ANIMATIONS_Bonus_Wheel_WIN_Sparkles_BONUS_Sparkle_B_Attach = 0;
		public const int LAYERS__CheshireCatHD_ANIMATIONS_Bonus_Wheel_WIN_Sparkles_BONUS_Sparkle_A_Attach = 1;
		public const int LAYERS__CheshireCatHD_ANIMATIONS_Bonus_Wheel_Intro_Z_Null_WheelOuter = 7;
		public const int LAYERS__CheshireCatHD_ANIMATIONS_Bonus_Wheel_Intro_Z_Null_WheelInner = 8;
		/// <summary>
		/// Timer ids 0 to 5, with TIMER_ID_COUNT of 6 one past the last so it can size a timer
		/// array.
		/// </summary>
		public const int TIMER_ID_RESET_BONUS_LANDING = 0;
		public const int TIMER_ID_START_FREESPIN_MUSIC = 1;
		public const int TIMER_ID_SPIN_WHEEL = 2;
		public const int TIMER_ID_CALIBRATE_NORMAL_SPIN = 3;
		public const int TIMER_ID_SET_REEL_TO_VISIBLE = 4;
		public const int TIMER_ID_TOUCH_TO_START_BONUS = 5;
		public const int TIMER_ID_COUNT = 6;
		public const int BONUS_LANDING_ANIM_BUFFER = 0;
		/// <summary>
		/// Coordinate slots: 0 is the whole game window and 1 a win-stack coordinate.
		/// </summary>
		public const int COORDS_gameWindow = 0;
		public const int COORDS_Coord_CEL_XX_Winstack = 1;
		/// <summary>
		/// From 2 the main reel area takes 11 slots: frame, then reels 1 to 5 at 3 to 7, then
		/// symbols 1 to 5 at 8 to 12.
		/// </summary>
		public const int COORDS_Coord_ReelFrame = 2;
		public const int COORDS_Coord_Reel_01 = 3;
		public const int COORDS_Coord_Reel_02 = 4;
		public const int COORDS_Coord_Reel_03 = 5;
		public const int COORDS_Coord_Reel_04 = 6;
		public const int COORDS_Coord_Reel_05 = 7;
		public const int COORDS_Coord_SYM1 = 8;
		public const int COORDS_Coord_SYM2 = 9;
		public const int COORDS_Coord_SYM3 = 10;
		public const int COORDS_Coord_SYM4 = 11;
		public const int COORDS_Coord_SYM5 = 12;
		/// <summary>
		/// Each array layout repeats that 11-slot block: the frame of the k-th block (2A is k = 0)
		/// sits at 13 + 11k, reel r at frame + r and symbol s at frame + 5 + s. For example 3B is k
		/// = 3, so its frame is 46, reel 2 is 48 and symbol 4 is 55.
		/// </summary>
		public const int COORDS_Coord_ReelFrame_Array2A = 13;
		public const int COORDS_Coord_Array2A_Reel_01 = 14;
		public const int COORDS_Coord_Array2A_Reel_02 = 15;
		public const int COORDS_Coord_Array2A_Reel_03 = 16;
		public const int COORDS_Coord_Array2A_Reel_04 = 17;
		public const int COORDS_Coord_Array2A_Reel_05 = 18;
		public const int COORDS_Coord_Array2A_SYM1 = 19;
		public const int COORDS_Coord_Array2A_SYM2 = 20;
		public const int COORDS_Coord_Array2A_SYM3 = 21;
		public const int COORDS_Coord_Array2A_SYM4 = 22;
		public const int COORDS_Coord_Array2A_SYM5 = 23;
		/// <summary>
		/// 2B is block k = 1: frame 24, reels 25 to 29, symbols 30 to 34.
		/// </summary>
		public const int COORDS_Coord_ReelFrame_Array2B = 24;
		public const int COORDS_Coord_Array2B_Reel_01 = 25;
		public const int COORDS_Coord_Array2B_Reel_02 = 26;
		public const int COORDS_Coord_Array2B_Reel_03 = 27;
		public const int COORDS_Coord_Array2B_Reel_04 = 28;
		public const int COORDS_Coord_Array2B_Reel_05 = 29;
		public const int COORDS_Coord_Array2B_SYM1 = 30;
		public const int COORDS_Coord_Array2B_SYM2 = 31;
		public const int COORDS_Coord_Array2B_SYM3 = 32;
		public const int COORDS_Coord_Array2B_SYM4 = 33;
		public const int COORDS_Coord_Array2B_SYM5 = 34;
		/// <summary>
		/// Three-array blocks 3A, 3B and 3C follow at frames 35, 46 and 57.
		/// </summary>
		public const int COORDS_Coord_ReelFrame_Array3A = 35;
		public const int COORDS_Coord_Array3A_Reel_01 = 36;
		public const int COORDS_Coord_Array3A_Reel_02 = 37;
		public const int COORDS_Coord_Array3A_Reel_03 = 38;
		public const int COORDS_Coord_Array3A_Reel_04 = 39;
		public const int COORDS_Coord_Array3A_Reel_05 = 40;
		public const int COORDS_Coord_Array3A_SYM1 = 41;
		public const int COORDS_Coord_Array3A_SYM2 = 42;
		public const int COORDS_Coord_Array3A_SYM3 = 43;
		public const int COORDS_Coord_Array3A_SYM4 = 44;
		public const int COORDS_Coord_Array3A_SYM5 = 45;
		public const int COORDS_Coord_ReelFrame_Array3B = 46;
		public const int COORDS_Coord_Array3B_Reel_01 = 47;
		public const int COORDS_Coord_Array3B_Reel_02 = 48;
		public const int COORDS_Coord_Array3B_Reel_03 = 49;
		public const int COORDS_Coord_Array3B_Reel_04 = 50;
		public const int COORDS_Coord_Array3B_Reel_05 = 51;
		public const int COORDS_Coord_Array3B_SYM1 = 52;
		public const int COORDS_Coord_Array3B_SYM2 = 53;
		public const int COORDS_Coord_Array3B_SYM3 = 54;
		public const int COORDS_Coord_Array3B_SYM4 = 55;
		public const int COORDS_Coord_Array3B_SYM5 = 56;
		public const int COORDS_Coord_ReelFrame_Array3C = 57;
		public const int COORDS_Coord_Array3C_Reel_01 = 58;
		public const int COORDS_Coord_Array3C_Reel_02 = 59;
		public const int COORDS_Coord_Array3C_Reel_03 = 60;
		public const int COORDS_Coord_Array3C_Reel_04 = 61;
		public const int COORDS_Coord_Array3C_Reel_05 = 62;
		public const int COORDS_Coord_Array3C_SYM1 = 63;
		public const int COORDS_Coord_Array3C_SYM2 = 64;
		public const int COORDS_Coord_Array3C_SYM3 = 65;
		public const int COORDS_Coord_Array3C_SYM4 = 66;
		public const int COORDS_Coord_Array3C_SYM5 = 67;
		/// <summary>
		/// 4A and 4B are the last array blocks, at frames 68 and 79, so the array slots end at 89.
		/// </summary>
		public const int COORDS_Coord_ReelFrame_Array4A = 68;
		public const int COORDS_Coord_Array4A_Reel_01 = 69;
		public const int COORDS_Coord_Array4A_Reel_02 = 70;
		public const int COORDS_Coord_Array4A_Reel_03 = 71;
		public const int COORDS_Coord_Array4A_Reel_04 = 72;
		public const int COORDS_Coord_Array4A_Reel_05 = 73;
		public const int COORDS_Coord_Array4A_SYM1 = 74;
		public const int COORDS_Coord_Array4A_SYM2 = 75;
		public const int COORDS_Coord_Array4A_SYM3 = 76;
		public const int COORDS_Coord_Array4A_SYM4 = 77;
		public const int COORDS_Coord_Array4A_SYM5 = 78;
		public const int COORDS_Coord_ReelFrame_Array4B = 79;
		public const int COORDS_Coord_Array4B_Reel_01 = 80;
		public const int COORDS_Coord_Array4B_Reel_02 = 81;
		public const int COORDS_Coord_Array4B_Reel_03 = 82;
		public const int COORDS_Coord_Array4B_Reel_04 = 83;
		public const int COORDS_Coord_Array4B_Reel_05 = 84;
		public const int COORDS_Coord_Array4B_SYM1 = 85;
		public const int COORDS_Coord_Array4B_SYM2 = 86;
		public const int COORDS_Coord_Array4B_SYM3 = 87;
		public const int COORDS_Coord_Array4B_SYM4 = 88;
		public const int COORDS_Coord_Array4B_SYM5 = 89;
		/// <summary>
		/// Mini reel slots: frame 90, grid 91, then reels 1 to 5 at 92 to 96.
		/// </summary>
		public const int COORDS_Coord_MiniReelFrame = 90;
		public const int COORDS_Coord_MiniReelGrid = 91;
		public const int COORDS_Coord_MiniReel1 = 92;
		public const int COORDS_Coord_MiniReel2 = 93;
		public const int COORDS_Coord_MiniReel3 = 94;
		public const int COORDS_Coord_MiniReel4 = 95;
		public const int COORDS_Coord_MiniReel5 = 96;
		/// <summary>
		/// Four symbol slots per mini reel, the same count as NUM_ROWS, at 97 + 4(r - 1) + (s - 1);
		/// reel 3 symbol 2 is 97 + 8 + 1 = 106.
		/// </summary>
		public const int COORDS_Coord_MiniReel1_SYM1 = 97;
		public const int COORDS_Coord_MiniReel1_SYM2 = 98;
		public const int COORDS_Coord_MiniReel1_SYM3 = 99;
		public const int COORDS_Coord_MiniReel1_SYM4 = 100;
		public const int COORDS_Coord_MiniReel2_SYM1 = 101;
		public const int COORDS_Coord_MiniReel2_SYM2 = 102;
		public const int COORDS_Coord_MiniReel2_SYM3 = 103;
		public const int COORDS_Coord_MiniReel2_SYM4 = 104;
		public const int COORDS_Coord_MiniReel3_SYM1 = 105;
		public const int COORDS_Coord_MiniReel3_SYM2 = 106;
		public const int COORDS_Coord_MiniReel3_SYM3 = 107;
		public const int COORDS_Coord_MiniReel3_SYM4 = 108;
		public const int COORDS_Coord_MiniReel4_SYM1 = 109;
		public const int COORDS_Coord_MiniReel4_SYM2 = 110;
		public const int COORDS_Coord_MiniReel4_SYM3 = 111;
		public const int COORDS_Coord_MiniReel4_SYM4 = 112;
		public const int COORDS_Coord_MiniReel5_SYM1 = 113;
		public const int COORDS_Coord_MiniReel5_SYM2 = 114;
		public const int COORDS_Coord_MiniReel5_SYM3 = 115;
		public const int COORDS_Coord_MiniReel5_SYM4 = 116;
		/// <summary>
		/// Mini reel text and line tallies close that group at 117 to 119.
		/// </summary>
		public const int COORDS_Coord_MiniReel_Text = 117;
		public const int COORDS_Coord_MiniReel_Line = 118;
		public const int COORDS_Coord_MiniReel_LineTally = 119;
		/// <summary>
		/// Win stack slots run from 120 to 131, with five mini symbol slots at 122 to 126.
		/// </summary>
		public const int COORDS_Coord_Winstack_PaysTally = 120;
		public const int COORDS_Coord_Winstack_Pays = 121;
		public const int COORDS_Coord_Winstack_MiniSYM1 = 122;
		public const int COORDS_Coord_Winstack_MiniSYM2 = 123;
		public const int COORDS_Coord_Winstack_MiniSYM3 = 124;
		public const int COORDS_Coord_Winstack_MiniSYM4 = 125;
		public const int COORDS_Coord_Winstack_MiniSYM5 = 126;
		public const int COORDS_Coord_Winstack_FS_Tally = 127;
		public const int COORDS_Coord_Winstack_TouchToStart = 128;
		public const int COORDS_Coord_Winstack_BonusTriggered = 129;
		public const int COORDS_Coord_Winstack_FreeSpinsAwarded = 130;
		public const int COORDS_Coord_Winstack_TouchAnyButton = 131;
		/// <summary>
		/// Info and celebration slots take 132 to 136.
		/// </summary>
		public const int COORDS_Coord_INF_Logo = 132;
		public const int COORDS_Coord_INF_Logocopy = 133;
		public const int COORDS_Coord_Info_Winstack_BonusG = 134;
		public const int COORDS_Coord_CEL_FSawarded = 135;
		public const int COORDS_Coord_INF_FS_Tally = 136;
		/// <summary>
		/// One past the last coordinate id of 136, so an array of 137 holds every slot.
		/// </summary>
		public const int COORDS_COUNT = 137;
	}
}
