/*
 * Integer ids shared by this game's code for reel sets, grid sizes, symbols, bonuses, wheel parts,
 * animation and sound slots, layout rectangles and one draw layer. Most groups start at zero and
 * end in a COUNT equal to the last id plus one, so they can index and size arrays; adding an id
 * means moving its COUNT. Symbol ids form one sequence, so the GIG strip symbols start where the
 * visible symbols stop.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.HotShotProgressiveWinterWonderland
{
	public class HotShotProgressiveWinterWonderlandSlotEnums
	{
		// Reel constants

		public const int REEL_SET_MAIN				= 0;
		/// <summary>
		/// There are seven reel sets, main and free spins first, then one per GIG type. The GIG
		/// sets follow the same order as the GIG_REEL_ ids and scatter symbols 8 to 12.
		/// </summary>
		public const int REEL_SET_FREE              = 1;
		public const int REEL_SET_GIG_BLAZING_SEVENS = 2;
		public const int REEL_SET_GIG_DIAMOND_LINE  = 3;
		public const int REEL_SET_GIG_DOUBLE_JACKPOT= 4;
		public const int REEL_SET_GIG_TRIPLE_JACKPOT= 5;
		public const int REEL_SET_GIG_SEVEN_TIMES_PAY = 6;
		public const int REEL_SET_COUNT				= 7;

		/// <summary>
		/// The main grid is 5 reels by 3 rows, and each GIG uses a 3 by 3 grid.
		/// </summary>
		public const int NUM_REELS					= 5;
		public const int NUM_ROWS					= 3;
		public const int NUM_REELS_GIG				= 3;
		public const int NUM_ROWS_GIG				= 3;

		/// <summary>
		/// Equals REEL_SET_COUNT, giving as many pay charts as reel sets.
		/// </summary>
		public const int NUM_OF_PAYCHARTS			= 7;

		/// <summary>
		/// Indices of the five GIG types, 0 to 4, with GIG_REEL_COUNT at 5.
		/// </summary>
		public const int GIG_REEL_BLAZING_7s		= 0;
		public const int GIG_REEL_DIAMOND			= 1;
		public const int GIG_REEL_REEL_DOUBLE		= 2;
		public const int GIG_REEL_TRIPLE			= 3;
		public const int GIG_REEL_BLAZING_7x		= 4;
		public const int GIG_REEL_COUNT				= 5;
		
		// Symbol Constants
		public const int SYMBOL_WILD                         = 0;
		/// <summary>
		/// Visible symbols run from 0 to 14, with SYMBOL_COUNT at 15. Ids 8 to 12 are the five GIG
		/// scatter symbols that the payline renderer's IsGIGSymbol matches in order to skip its win
		/// label.
		/// </summary>
		public const int SYMBOL_TRIPLE_SEVENS                = 1;
		public const int SYMBOL_DOUBLE_SEVENS                = 2;
		public const int SYMBOL_SINGLE_SEVENS                = 3;
		public const int SYMBOL_FIVE_BAR                     = 4;
		public const int SYMBOL_SINGLE_BAR                   = 5;
		public const int SYMBOL_BELL                         = 6;
		public const int SYMBOL_CHERRY                       = 7;
		public const int SYMBOL_SCATTER_BLAZING_SEVENS       = 8;
		public const int SYMBOL_SCATTER_DIAMOND_LINE         = 9;
		public const int SYMBOL_SCATTER_DOUBLE_JP_TRIPLE_BLAZING_SEVENS = 10;
		public const int SYMBOL_SCATTER_TRIPLE_JP_TRIPLE_BLAZING_SEVENS = 11;
		public const int SYMBOL_SCATTER_BLAZING_SEVENS_SEVEN_TIMES_PAY = 12;
		public const int SYMBOL_BONUS_A                      = 13;
		public const int SYMBOL_BONUS_B                      = 14;
		public const int SYMBOL_COUNT                        = 15;
		// end of visible symbols

		public const int SYMBOL_B7S_TRIPLE_BLAZING_7S        = 15;
		/// <summary>
		/// GIG strip symbols start at 15, equal to SYMBOL_COUNT, in five runs: B7S 15 to 20, DL 21
		/// to 29, DJ 30 to 36, TJ 37 to 43 and 7X 44 to 50. As a result, no strip symbol shares an
		/// id with a visible one.
		/// </summary>
		public const int SYMBOL_B7S_DOUBLE_BLAZING_7S        = 16;
		public const int SYMBOL_B7S_SINGLE_BLAZING_7         = 17;
		public const int SYMBOL_B7S_JACKPOT_BAR_5            = 18;
		public const int SYMBOL_B7S_JACKPOT_BAR_1            = 19;
		public const int SYMBOL_B7S_BLANK                    = 20;
		public const int SYMBOL_DL_BLAZING_SEVEN             = 21;
		public const int SYMBOL_DL_RED_SEVEN                 = 22;
		public const int SYMBOL_DL_TRIPLE_BAR                = 23;
		public const int SYMBOL_DL_DOUBLE_BAR                = 24;
		public const int SYMBOL_DL_SINGLE_BAR                = 25;
		public const int SYMBOL_DL_SEVEN_BLANK               = 26;
		public const int SYMBOL_DL_RED_SEVEN_BLANK           = 27;
		public const int SYMBOL_DL_B7_R7_BLANK               = 28;
		public const int SYMBOL_DL_BLANK                     = 29;
		public const int SYMBOL_DJ_DOUBLE_JACKPOT            = 30;
		public const int SYMBOL_DJ_TRIPLE_BLAZING_7S         = 31;
		public const int SYMBOL_DJ_DOUBLE_BLAZING_7S         = 32;
		public const int SYMBOL_DJ_SINGLE_BLAZING_7          = 33;
		public const int SYMBOL_DJ_JACKPOT_BAR_5             = 34;
		public const int SYMBOL_DJ_JACKPOT_BAR_1             = 35;
		public const int SYMBOL_DJ_BLANK                     = 36;
		public const int SYMBOL_TJ_TRIPLE_JACKPOT            = 37;
		public const int SYMBOL_TJ_TRIPLE_BLAZING_7S         = 38;
		public const int SYMBOL_TJ_DOUBLE_BLAZING_7S         = 39;
		public const int SYMBOL_TJ_SINGLE_BLAZING_7          = 40;
		public const int SYMBOL_TJ_JACKPOT_BAR_5             = 41;
		public const int SYMBOL_TJ_JACKPOT_BAR_1             = 42;
		public const int SYMBOL_TJ_BLANK                     = 43;
		public const int SYMBOL_7X_SEVEN_TIMES_PAY           = 44;
		public const int SYMBOL_7X_SINGLE_BLAZING_7          = 45;
		public const int SYMBOL_7X_TRIPLE_BAR                = 46;
		public const int SYMBOL_7X_DOUBLE_BAR                = 47;
		public const int SYMBOL_7X_SINGLE_BAR                = 48;
		public const int SYMBOL_7X_CHERRY                    = 49;
		public const int SYMBOL_7X_BLANK                     = 50;
		/// <summary>
		/// One past the last strip symbol, 50, so it can size tables covering every symbol id.
		/// </summary>
		public const int SYMBOL_TOTAL_COUNT                  = 51;

		// Bonus Constants
		public const int BONUS_FREE_SPINS        = 0;
		/// <summary>
		/// Bonus ids run from 0 to 6 and, unlike the other groups, have no COUNT member.
		/// </summary>
		public const int BONUS_WHEEL             = 1;
		public const int BONUS_GIG               = 2;
		public const int BONUS_FIVE_OF_A_KIND    = 3;
		public const int BONUS_TRANS_IN          = 4;
		public const int BONUS_TRANS_OUT         = 5;
		public const int BONUS_RETRIGGER         = 6;

		// Wheel Constants
		public const int WHEEL_CREDIT            = 0;
		/// <summary>
		/// Wheel kinds 0 to 2, with WHEEL_COUNT at 3.
		/// </summary>
		public const int WHEEL_FS_COUNT          = 1;
		public const int WHEEL_FS_MULTI          = 2;
		public const int WHEEL_COUNT             = 3;

		/// <summary>
		/// Eight multiplier sets, 0 to 7, with WHEEL_MULTI_SET_COUNT at 8.
		/// </summary>
		public const int WHEEL_MULTI_SET_5       = 0;
		public const int WHEEL_MULTI_SET_7       = 1;
		public const int WHEEL_MULTI_SET_10      = 2;
		public const int WHEEL_MULTI_SET_12      = 3;
		public const int WHEEL_MULTI_SET_15      = 4;
		public const int WHEEL_MULTI_SET_20      = 5;
		public const int WHEEL_MULTI_SET_25      = 6;
		public const int WHEEL_MULTI_SET_50      = 7;
		public const int WHEEL_MULTI_SET_COUNT   = 8;

		/// <summary>
		/// There are only six multiplier assets for eight sets. Two asset names each list two
		/// values, but no mapping between the groups is defined here.
		/// </summary>
		public const int WHEEL_ASSET_MULTI_V5_7  = 0;
		public const int WHEEL_ASSET_MULTI_V10   = 1;
		public const int WHEEL_ASSET_MULTI_V12   = 2;
		public const int WHEEL_ASSET_MULTI_V15_20= 3;
		public const int WHEEL_ASSET_MULTI_V25   = 4;
		public const int WHEEL_ASSET_MULTI_V50	 = 5;
		public const int WHEEL_ASSET_MULTI_COUNT = 6;

		/// <summary>
		/// Six wheel points, 0 to 5.
		/// </summary>
		public const int POINT_WHEEL_LEFT_START  = 0;
		public const int POINT_WHEEL_LEFT_MOVE   = 1;
		public const int POINT_WHEEL_RIGHT_START = 2;
		public const int POINT_WHEEL_RIGHT_MOVE  = 3;
		public const int POINT_WHEEL_LEFT_BOT    = 4;
		public const int POINT_WHEEL_RIGHT_BOT   = 5;
		public const int POINT_WHEEL_COUNT       = 6;

		// AE Assets
		public const int AE_BIGWIN				= 0;
		/// <summary>
		/// Big win animation slots. SetBigWinAssets indexes its array with AE_BIGWIN 0,
		/// AE_BIGWIN_INTRO 1 and AE_BIGWIN_OUTRO 2, so that array needs 3 entries.
		/// </summary>
		public const int AE_BIGWIN_INTRO		= 1;
		public const int AE_BIGWIN_OUTRO		= 2;
		public const int AE_BIGWIN_COUNT		= 3;

		/// <summary>
		/// Eleven wheel animation slots, 0 to 10, with AE_WHEEL_COUNT at 11.
		/// </summary>
		public const int AE_WHEEL_1_BACK		 = 0;
		public const int AE_WHEEL_1_OVERLAY_CREDIT = 1;
		public const int AE_WHEEL_1_OVERLAY_FS	 = 2;
		public const int AE_WHEEL_2_BACK		 = 3;
		public const int AE_WHEEL_2_OVERLAY_MULTI = 4;
		public const int AE_WHEEL_POINTER = 5;
		public const int AE_WHEEL_2_REVEAL = 6;
		public const int AE_WHEEL_SPINTRIGGER_A = 7;
		public const int AE_WHEEL_SPINTRIGGER_B = 8;
		public const int AE_WHEEL_WIN			 = 9;
		public const int AE_WHEEL_PLT_FS_AWARDED= 10;
		public const int AE_WHEEL_COUNT		= 11;

		// AE Sounds
		public const int SND_GIG_INTRO           = 0;
		/// <summary>
		/// Ten GIG sound slots, 0 to 9.
		/// </summary>
		public const int SND_GIG_LOOP            = 1;
		public const int SND_GIG_OUTRO           = 2;
		public const int SND_GIG_PAYUP           = 3;
		public const int SND_GIG_THUMP_A         = 4;
		public const int SND_GIG_THUMP_B         = 5;
		public const int SND_GIG_THUMP_C         = 6;
		public const int SND_GIG_BANGUP          = 7;
		public const int SND_GIG_STINGER         = 8;
		public const int SND_GIG_REEL_SPIN       = 9;
		public const int SND_GIG_COUNT           = 10;

		/// <summary>
		/// Fourteen wheel sound slots, 0 to 13.
		/// </summary>
		public const int SND_WHEEL_TOUCH1        = 0;
		public const int SND_WHEEL_TOUCH2        = 1;
		public const int SND_WHEEL_LOOP_CREDIT   = 2;
		public const int SND_WHEEL_SPIN_CREDIT   = 3;
		public const int SND_WHEEL_HIT_CREDIT    = 4;
		public const int SND_WHEEL_CREDIT_MOVE_1 = 5;
		public const int SND_WHEEL_CREDIT_MOVE_2 = 6;
		public const int SND_WHEEL_CREDIT_MOVE_3 = 7;
		public const int SND_WHEEL_LOOP_FS       = 8;
		public const int SND_WHEEL_SPIN_FS       = 9;
		public const int SND_WHEEL_HIT_FS        = 10;
		public const int SND_WHEEL_BEEP          = 11;
		public const int SND_WHEEL_BANGUP        = 12;
		public const int SND_WHEEL_STINGER       = 13;
		public const int SND_WHEEL_COUNT         = 14;

		// Coordinates

		public const int COORDS_GameWindow                          = 0;
		/// <summary>
		/// Layout rectangle ids run from 0 to 34, with COORDS_COUNT at 35. Some runs count down:
		/// ReelStrip05 to ReelStrip01 take 2 to 6, and the mini reel B0_02 to B0_00 pairs take 13
		/// to 18. Position in this list therefore does not follow the number in the name.
		/// </summary>
		public const int COORDS_GiGPay_Rect                         = 1;
		public const int COORDS_ReelStrip05                         = 2;
		public const int COORDS_ReelStrip04                         = 3;
		public const int COORDS_ReelStrip03                         = 4;
		public const int COORDS_ReelStrip02                         = 5;
		public const int COORDS_ReelStrip01                         = 6;
		public const int COORDS_SYM                                 = 7;
		public const int COORDS_MiniReelTemplate_Base               = 8;
		public const int COORDS_MiniReelTemplate_blankReel          = 9;
		public const int COORDS_WinTemplate                         = 10;
		public const int COORDS_MiniFRM_Win_B0_00_Rect              = 11;
		public const int COORDS_MiniTally_Win_B0_00_Rect            = 12;
		public const int COORDS_MiniFRM_B0_02_Rect                  = 13;
		public const int COORDS_MiniSYM_B0_02_Rect                  = 14;
		public const int COORDS_MiniFRM_B0_01_Rect                  = 15;
		public const int COORDS_MiniSYM_B0_01_Rect                  = 16;
		public const int COORDS_MiniFRM_B0_00_Rect                  = 17;
		public const int COORDS_MiniSYM_B0_00_Rect                  = 18;
		/// <summary>
		/// Five info backgrounds, 19 to 23, named in the same order as the GIG_REEL ids.
		/// </summary>
		public const int COORDS_INF_BG_Rect_Blazing                 = 19;
		public const int COORDS_INF_BG_Rect_DiamondLine             = 20;
		public const int COORDS_INF_BG_Rect_DoubleJackpot           = 21;
		public const int COORDS_INF_BG_Rect_TripleJackpot           = 22;
		public const int COORDS_INF_BG_Rect_BlazingSevenTimes       = 23;
		/// <summary>
		/// Five flame rectangles in a contiguous run, 24 to 28, so adding 0 to 4 to the first
		/// reaches each one.
		/// </summary>
		public const int COORDS_CEL_Part_SmallFlames_0              = 24;
		public const int COORDS_CEL_Part_SmallFlames_1              = 25;
		public const int COORDS_CEL_Part_SmallFlames_2              = 26;
		public const int COORDS_CEL_Part_SmallFlames_3              = 27;
		public const int COORDS_CEL_Part_SmallFlames_4              = 28;
		/// <summary>
		/// Tally rectangles for the big win and congrats amounts, 29 and 30.
		/// </summary>
		public const int COORDS_CEL_BigWin_Tally                    = 29;
		public const int COORDS_CEL_Congrats_Tally                  = 30;
		public const int COORDS_Bonus_Wheel_2                       = 31;
		public const int COORDS_Bonus_Wheel_1                       = 32;
		public const int COORDS_GiG_PayOutFont_Tally                = 33;
		public const int COORDS_GiG_MainTallyFont_Tally             = 34;
		/// <summary>
		/// This count covers the rectangle ids only; the layer value that follows is a single
		/// draw-order value outside the group.
		/// </summary>
		public const int COORDS_COUNT                               = 35;

		// Layers - Controlling draw order
		public const int LAYERS_CEL_Congrats_Attach				  = 10;
	}
}
