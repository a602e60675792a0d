namespace RENNOTIA.Foundation.Slot.Hydra.Clue2
{
	/// <summary>
	/// Reel, row, symbol and room numbers the game reads by name. The symbol numbers are the
	/// asset map's symbol order (0 jackpot, 12 to 16 the room symbols, 17 pick bonus, 18 free
	/// spins bonus); the times and the cheat fade level are made for this build.
	/// </summary>
	public static class Clue2Constants
	{
		public const int REEL_SET_BASE = 0;
		public const int REELS_ON_REELSET = 5;
		public const int REEL_4 = 4;
		public const int FIRST_VISIBLE_ROW = 1;
		public const int NUMBER_OF_VISIBLE_ROWS = 4;

		public const int ROOM_NUMBER_TWO = 2;
		public const int ROOM_NUMBER_THREE = 3;
		public const int ROOM_NUMBER_FOUR = 4;
		public const int ROOM_NUMBER_FIVE = 5;

		public const int SPECIAL_SYMBOL_COLONEL = 12;
		public const int SPECIAL_SYMBOL_GREEN = 13;
		public const int SPECIAL_SYMBOL_PLUM = 14;
		public const int SPECIAL_SYMBOL_YELLOW = 15;
		public const int SPECIAL_SYMBOL_SCARLET = 16;
		public const int SPECIAL_SYMBOL_DETECTIVE = 17;
		public const int CLUE_FOLDER_SYMBOL_IND = 18;
		public const int FS_EVENT_SYMBOL = 18;

		// the pick bonus needs a detective on each of the first three reels
		public const int DETECTIVE_NEEDED_TO_TRIGGER_BONUS = 3;
		public const int FREE_SPINS_PER_TRIGGER_WITH_BONUS = 5;

		// the free pick starts in its intro (substate 0)
		public const int FREEPICK_STATE_FLASHING = 0;

		// bets per line of this many pennies or more show whole dollars
		public const int ON_DOLLAR = 100;

		public const float FADED = 0f;
		public const float CHEAT_FADE_LEVEL = 0.5f;

		public const float TIME_TO_RESOLVE_SCATTERS = 2000f;
		public const float TIME_TO_RESOLVE_SCATTERS_GR = 1500f;
		public const float INSTASPIN_TIME_TO_RESOLVE_SCATTERS = 5f;
	}
}
