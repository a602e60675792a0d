// The values of these constants (symbol and bonus IDs, counts, times, scales, tiles and coord
// lines) are made for this build, from how the game uses them.
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.CashSpin
{
	/// <summary>
	/// The game's symbols, in the order of its asset map's symbol animations: the wild is 0, the
	/// money bag 11 and the spin symbol 12, the bonus scatter that starts the wheel.
	/// </summary>
	public static class SymbolIds
	{
		public const int WILD = 0;
		public const int BONUS = 12;
	}

	public static class CashSpinConstants
	{
		public const int SCATTER_ID = SymbolIds.BONUS;
		public const int BONUS_SYMBOL_ID = SymbolIds.BONUS;
		public const int MONEY_BAG_ID = 11;

		// Unique IDs of the queued bonuses.
		public const int MONEY_BAG_BONUS_ID = 1;
		public const int WHEEL_BONUS_ID = 2;
		public const int FREE_SPIN_BONUS_ID = 3;
		public const int TRANSITION_IN_TO_FREE_SPIN_BONUS_ID = 4;
		public const int TRANSISTION_OUT_OF_FREE_SPIN_BONUS_ID = 5;

		public const int FREE_SPINS_IN_FREE_SPIN_BONUS = 10;
		public const int TOTAL_RETRIGGER_FREE_SPINS_CAP = 50;

		// Symbol size as a fraction of the screen, five reels of three rows.
		public const float SYMBOL_WIDTH = 0.1046875f;
		public const float SYMBOL_HEIGHT = 0.18611111f;

		public const int NUM_OF_SPIN_TRACKS = 3;
		public const int NUMBER_OF_WEDGES = 30;
		public const int NUM_OF_LIGHT_POSITIONS = 18;
		public const float FULL_CIRLCE_RANGE = 360.0f;

		// Times in milliseconds.
		public const float LOCK_IN_TIME = 150.0f;
		public const float ANTICIPATION_DELAY_TIME = 100.0f;
		public const float SUB_REGION_RECT_TIME = 1000.0f;
		public const float TRANSITION_IN_MODE_DURATION = 2000.0f;
		public const float TRANSITION_OUT_OF_FREE_SPIN_MODE_DURATION = 2000.0f;
		public const float FADE_OUT_FREE_SPIN_BG_TIME = 500.0f;
		public const float FREE_SPIN_END_FADE_OUT_TIME = 500.0f;
		public const float TRANSITION_OUT_FG_FADE_IN_TIME = 250.0f;
		public const float TRANSITION_OUT_FG_FADE_DELAY = 500.0f;
	}

	/// <summary>
	/// The money bag pick: three bags, one pick.
	/// </summary>
	public static class PickemBonusConstants
	{
		public enum ePickemBonusState
		{
			INPUT,
			CHOICE,
			REVEAL,
			TRANSITION_OUT,
			TRANSITION_OUT_2
		}

		public const int NUM_OF_MONEY_BAGS = 3;
		public const int NUM_OF_SYMBOLS = 13;

		// Tiles of the money bag sheet.
		public const int MONEY_BAG_ACTIVE_TILE = 0;
		public const int MONEY_BAG_SEL_TILE = 1;
		public const int MONEY_BAG_DEACTIVE_TILE = 2;

		public const int SHUFFLE_MIN_NUM = 3;
		public const int SHUFFLE_MAX_NUM = 10;

		public const float PICK_A_BAG_TEXT_SCALE = 1.0f;
		public const float PICK_A_BAG_TEXT_SCALE_UP = 1.2f;
		public const float DEFAULT_FONT_SCALE = 1.0f;
		public const float WIN_AMOUNT_FONT_SCALE = 1.0f;

		public const int MONEY_BAG_LOOP_MAX_VOLUME = 100;
		public const int MONEY_BAG_LOOP_RANDOM_WEIGHT = 100;
		// The free spin music's volume while the pick's own music plays.
		public const int MUSIC_SECOND_TRACK = 0;

		// Times in milliseconds.
		public const float BACKGROUND_FADE_IN_TIME = 500.0f;
		public const float POST_BACKGROUND_FADE_IN_DELAY = 250.0f;
		public const float PICK_A_BAG_FADE_IN_TIME = 250.0f;
		public const float PICK_A_BAG_PLAY_SOUND_DELAY = 250.0f;
		public const float PICK_A_BAG_TEXT_SCALE_DELAY = 125.0f;
		public const float POST_PICK_A_BAG_TEXT_SCALE_DELAY = 250.0f;
		public const float BUTTON_INPUT_DELAY = 250.0f;
		public const float INPUT_CYCLE_TIME = 3000.0f;
		public const float IDLE_INPUT_CYCLE_TIME = 3000.0f;
		public const float CHOICE_MADE_FADE_TIME = 250.0f;
		public const float POST_CHOICE_DELAY = 1000.0f;
		public const float WIN_FADE_IN_TIME = 250.0f;
		public const float WIN_MONEY_BAG_DELAY = 2000.0f;
		public const float TRANSITION_OUT_FRAME_DURATION = 500.0f;
		public const float TRANSITION_OUT_PADDING = 250.0f;
		public const float FADE_OUT_TIME = 500.0f;
	}

	public static class PickemBonusRoundAnimations
	{
		public const float MUSIC_FADE_IN_DURATION = 500.0f;
	}

	/// <summary>
	/// Reel sizes as a fraction of the screen, and the reels' spin time in milliseconds.
	/// </summary>
	public static class HydraReelConstants
	{
		public const float REEL_WIDTH = 0.1046875f;
		public const float REEL_HEIGHT = 0.55833333f;
		public const float SPIN_TIME = 1000.0f;
	}

	public static class AnimationIds
	{
		/// <summary>
		/// The reel plate borders, in the order of the asset map's border textures.
		/// </summary>
		public static class BorderAnimations
		{
			public const int BORDER_TOP = 0;
			public const int BORDER_LEFT = 1;
			public const int BORDER_BOTTOM = 2;
			public const int BORDER_RIGHT = 3;
		}
	}

	// Indices of the Velranex paychart coords, and the lines of the family's DASH coords they take.
	public static class NavButtonPositions
	{
		public const int PREVIOUS_PAGE = 0;
		public const int RETURN_TO_GAME = 1;
		public const int NEXT_PAGE = 2;
		public const int P_PREVIOUS_PAGE = 13;
		public const int P_RETURN_TO_GAME = 14;
		public const int P_NEXT_PAGE = 15;
	}

	public static class PaychartImagePositions
	{
		public const int POSITION_WATERMARK = 3;
		public const int P_POSITION_WATERMARK = 12;
	}

	// Lines of the game's screen coords (CashSpinUNITYScreenCoords), in file order.
	public static class BaseGameGraphicIds
	{
		public const int BASEGAME_MAIN = 0;
	}

	public static class CashSpinGameCoords
	{
		public const int P_LAYOUT_BG_TEXTCONTAINER = 0;
		public const int P_LAYOUT_MESSAGE_BAR = 1;
	}

	public static class CashSpinReels
	{
		public const int P_LAYOUT_REEL_1 = 2;
		public const int P_LAYOUT_REEL_2 = 3;
		public const int P_LAYOUT_REEL_3 = 4;
		public const int P_LAYOUT_REEL_4 = 5;
		public const int P_LAYOUT_REEL_5 = 6;
		public const int P_LAYOUT_TOP_BORDER = 7;
		public const int P_LAYOUT_LEFT_SIDE_BORDER = 8;
		public const int P_LAYOUT_BOTTOM_BORDER = 9;
		public const int P_LAYOUT_RIGHT_SIDE_BORDER = 10;
	}

	public static class CashSpinGraphics
	{
		public const int P_LAYOUT_CASHSPIN_LOGO = 11;
		public const int P_LAYOUT_REELFRAME = 12;
		public const int P_LAYOUT_REELHEADER = 13;
		public const int P_LAYOUT_WAYSTOWIN = 14;
		public const int P_LAYOUT_WS_DARK_BACKGROUND = 15;
		public const int P_LAYOUT_WS_CENTER_CIRCLE = 16;
		public const int P_LAYOUT_WS_POINTER = 17;
		public const int P_LAYOUT_WS_WINMETER = 18;
		public const int P_LAYOUT_WS_MONEYMETER = 19;
		public const int P_LAYOUT_WS_WHEELHIGHLIGHTER = 20;
		public const int P_LAYOUT_WS_PRESSTOSPIN = 21;
		public const int P_LAYOUT_WS_L1 = 22;
		public const int P_LAYOUT_WS_L2 = 23;
		public const int P_LAYOUT_WS_L3 = 24;
		public const int P_LAYOUT_WS_L4 = 25;
		public const int P_LAYOUT_WS_L5 = 26;
		public const int P_LAYOUT_WS_L6 = 27;
		public const int P_LAYOUT_WS_L7 = 28;
		public const int P_LAYOUT_WS_L8 = 29;
		public const int P_LAYOUT_WS_L9 = 30;
		public const int P_LAYOUT_WS_L10 = 31;
		public const int P_LAYOUT_WS_L11 = 32;
		public const int P_LAYOUT_WS_L12 = 33;
		public const int P_LAYOUT_WS_L13 = 34;
		public const int P_LAYOUT_WS_L14 = 35;
		public const int P_LAYOUT_WS_L15 = 36;
		public const int P_LAYOUT_WS_L16 = 37;
		public const int P_LAYOUT_WS_L17 = 38;
		public const int P_LAYOUT_WS_L18 = 39;
	}

	public static class PickemBonusRoundCoords
	{
		public const int P_LAYOUT_PICK_BACKGROUND = 40;
		public const int P_LAYOUT_MB_BONUS_TITLE = 41;
		public const int P_LAYOUT_PICK_TEXT = 42;
		public const int P_LAYOUT_A_TEXT = 43;
		public const int P_LAYOUT_PRIZE_TEXT = 44;
		// The bags and their prize texts, one line a bag.
		public const int P_LAYOUT_MB_PICK_OPTION = 45;
		public const int P_LAYOUT_MB_CREDIT_TEXT_OPTION1 = 48;
	}
}
