namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.SnowLeopardHD
{
	/// <summary>
	/// The symbol, bonus and cheat window ids the game reads by role, on SnowLeopardHDSlotEnums'
	/// numbers (which symbol is which role is made for this build): the white leopard wild, the
	/// two pieces of the tall symbol and the bonus logo.
	/// </summary>
	public static class SnowLeopardHDEnums
	{
		public const int _WHITE_LEOPARD_WILD_BASE_ID = SnowLeopardHDSlotEnums.SYMBOL_WILD;
		public const int _TIGER_ID = SnowLeopardHDSlotEnums.SYMBOL_A_TOP;
		public const int _JAGUAR_ID = SnowLeopardHDSlotEnums.SYMBOL_A_BOT;
		public const int _LOGO_ID = SnowLeopardHDSlotEnums.SYMBOL_BONUS;

		public const int _LEOPARD_BONUS = SnowLeopardHDSlotEnums.BONUS_LEOPARD_ANIM;
		public const int _CYCLE_SCATTER_PAY = SnowLeopardHDSlotEnums.BONUS_CYCLE_SCATTER_PAY;

		// The pick windows of the cheat menu, in the order of the game's sOpenCheatWindow.
		public const int _CHEAT_WINDOW_BASE = 0;
		public const int _CHEAT_WINDOW_FREESPINS = 1;
	}

	/// <summary>
	/// The number of symbols of each reel set (the bonus last).
	/// </summary>
	public static class EnumSlotSymbols
	{
		public const int NUMBER_OF_SYMBOLS = SnowLeopardHDSlotEnums.SYMBOL_COUNT;
	}

	/// <summary>
	/// Row numbers of a reel: row 0 is the buffer above the window, the top visible row is 1.
	/// </summary>
	public static class SymbolIdOrderConstants
	{
		public const int ROW_TOP = 1;
	}
}
