/*
 * Integer ids shared by the game's classes: symbol and wheel-slot ids, reel-set and bonus-state
 * ids, pick'em buttons and prizes, and layer and coordinate indices. Most groups count up from
 * zero. The symbol, wheel, reel-set, pick'em prize and coordinate groups end in a _COUNT member
 * equal to the number of ids before it. The negative values are markers that sit outside every id
 * range.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.PeekaBooPixieHD
{
	public class PeekaBooPixieHDEnums
	{
		//symbols
		public const int SYM_WILD 				= 0;
		public const int SYM_SQUARE_PIXIE 		= 1;
		public const int SYM_OVAL_PIXIE			= 2;
		public const int SYM_MIRROR	 			= 3;
		public const int SYM_PERFUME 			= 4;
		public const int SYM_PURPLE_FLOWER 		= 5;
		public const int SYM_ORANGE_FLOWER	 	= 6;
		public const int SYM_BLUE_MUSHROOM 		= 7;
		public const int SYM_ORANGE_MUSHROOM 	= 8;
		public const int SYM_PURPLE_MUSHROOM	= 9;
		public const int SYM_BONUS_FREE_GAMES 	= 10;
		public const int SYM_BONUS_WHEEL 		= 11;
		/// <summary>
		/// Twelve symbol ids, 0–11. The math model decodes its clump symbols as base-12 digits
		/// (value % 12), which also fall in 0–11. So every decoded digit is a valid symbol id here.
		/// </summary>
		public const int SYM_COUNT				= 12;

		/// <summary>
		/// Being negative, this can never equal a real symbol id 0–11, so it is safe to use as a
		/// marker.
		/// </summary>
		public const int SYM_CLUMP = -1;

		//wheel symbols
		public const int WHEEL_SYM_1		= 0;
		public const int WHEEL_SYM_2		= 1;
		public const int WHEEL_SYM_3		= 2;
		public const int WHEEL_SYM_4		= 3;
		public const int WHEEL_SYM_5		= 4;
		public const int WHEEL_SYM_6		= 5;
		public const int WHEEL_SYM_7		= 6;
		public const int WHEEL_SYM_8		= 7;
		public const int WHEEL_SYM_9		= 8;
		public const int WHEEL_SYM_10		= 9;
		public const int WHEEL_SYM_11		= 10;
		public const int WHEEL_SYM_12		= 11;
		public const int WHEEL_SYM_13		= 12;
		public const int WHEEL_SYM_14		= 13;
		public const int WHEEL_SYM_15		= 14;
		public const int WHEEL_SYM_16		= 15;
		public const int WHEEL_SYM_17		= 16;
		public const int WHEEL_SYM_18		= 17;
		public const int WHEEL_SYM_19		= 18;
		public const int WHEEL_SYM_20		= 19;
		public const int WHEEL_SYM_21		= 20;
		public const int WHEEL_SYM_22		= 21;
		public const int WHEEL_SYM_23		= 22;
		public const int WHEEL_SYM_24		= 23;
		public const int WHEEL_SYM_25		= 24;
		public const int WHEEL_SYM_26		= 25;
		public const int WHEEL_SYM_27		= 26;
		public const int WHEEL_SYM_28		= 27;
		public const int WHEEL_SYM_29		= 28;
		public const int WHEEL_SYM_30		= 29;
		/// <summary>
		/// Thirty wheel slots, 0–29. This matches the 30-entry stop list built by GetWheelProbs in
		/// the math model.
		/// </summary>
		public const int WHEEL_SYM_COUNT	= 30;

		//reelsets
		public const int REEL_SET_MAIN	= 0;
		/// <summary>
		/// The math model compares the reel set id with this value. Only on this reel set does a
		/// full-reel clump use the free-spin symbol choice; any other id takes its symbol from the
		/// per-reel clump pattern instead.
		/// </summary>
		public const int REEL_SET_FREE	= 1;
		public const int REEL_SET_COUNT = 2;

		//reels, rows, paylines
		public const int REEL_COUNT			= 5;
		public const int REEL_ROW_COUNT		= 4;
		public const int BONUS_WHEEL_ROW_COUNT = 5;
		/// <summary>
		/// Negative payline index that marks a full-stack win rather than a real payline. The
		/// payline renderer draws no payboxes for a line with this index.
		/// </summary>
		public const int PAYLINE_FULLSTACK	= -9;

		//bonus types
		public const int BONUS_BIG_WIN			= 0;
		public const int BONUS_PICKEM			= 1;
		public const int BONUS_TRANS_OUT 		= 2;
		public const int BONUS_FOAK				= 3;
		public const int BONUS_WHEEL			= 4;
		public const int BONUS_RETRIGGER		= 5;

		//transout substates
		public const int BONUS_TRANSOUT_SUBSTATE_PLAY_LEAF_ANIM		= 0;
		public const int BONUS_TRANSOUT_SUBSTATE_MAKE_REEL_SWITCH	= 1;
		public const int BONUS_TRANSOUT_SUBSTATE_DONE				= 2;
		
		//pickem enums
		public const int PICKEM_BUTTON_RED		= 0;
		public const int PICKEM_BUTTON_PURPLE	= 1;
		public const int PICKEM_BUTTON_BLUE		= 2;
		public const int PICKEM_BUTTON_GREEN	= 3;
		
		//pickem prizes
		public const int PICKEM_PRIZE_TYPE_FREE_SPINS	= 0;
		/// <summary>
		/// There is only one prize type. GetFreeSpinPickemPrizeList tags every prize with
		/// PICKEM_PRIZE_TYPE_FREE_SPINS.
		/// </summary>
		public const int PICKEM_PRIZE_TYPE_COUNT		= 1;

		// Layers
		public const int LAYERS_INF_XX_Congratulations_Frame = 3;
		public const int LAYERS_INF_XX_Retrigger_Frame = 6;
		public const int LAYERS_PICKEM_BACKGROUND_PICK_YOUR_FREE_GAMES = 3;
		public const int LAYERS_PICKEM_BOBBING_WINDOW_SHADOW = 7;
		public const int LAYERS_PICKEM_OPENING_WINDOW_FONT = 9;
		public const int LAYERS_PICKEM_OPENING_WINDOW_SHADOW = 12;
		public const int LAYERS_CEL_Wheel_Spin_Wood_Shadow = 0;

		// Coordinates
		public const int COORDS_FRM_XX_Reel_04 = 0;
		public const int COORDS_FRM_XX_Reel_03 = 1;
		public const int COORDS_FRM_XX_Reel_02 = 2;
		public const int COORDS_FRM_XX_Reel_01 = 3;
		public const int COORDS_FRM_XX_Reel_00 = 4;
		public const int COORDS_ANTC_Rect_04 = 5;
		public const int COORDS_ANTC_Rect_03 = 6;
		public const int COORDS_ANTC_Rect_02 = 7;
		public const int COORDS_ANTC_Rect_01 = 8;
		public const int COORDS_ANTC_Rect_00 = 9;
		public const int COORDS_Symbol_Rect = 10;
		public const int COORDS_Big_Winner_Font_Rect = 11;
		public const int COORDS_Congratulations_Tally_Rect = 12;
		public const int COORDS_Bonus_Wheel_Wood_Rect = 13;
		public const int COORDS_Pick_Rect_03 = 14;
		public const int COORDS_Pick_Rect_02 = 15;
		public const int COORDS_Pick_Rect_01 = 16;
		public const int COORDS_Pick_Rect_00 = 17;
		public const int COORDS_Wheel_Spin_Rect = 18;
		public const int COORDS_Idle_BR = 19;
		public const int COORDS_Idle_BL = 20;
		public const int COORDS_Idle_TR = 21;
		public const int COORDS_Idle_TL = 22;
		public const int COORDS_Wheel_Spin_Font_Rect = 23;
		public const int COORDS_COUNT = 24;	
	}
}
