namespace RENNOTIA.Foundation.Slot.SuperJackpotParty
{
	/// <summary>
	/// The symbols of Super Jackpot Party by the ids its reel strips, pays and symbol art use (the
	/// order of SuperJackpotPartySlotGame's symbol constants), and its wild, scatter and bonus
	/// symbols. The green, purple and jackpot sevens are the sevens of the mixed-sevens pay.
	/// </summary>
	public static class SuperJackpotPartySlotSymbols
	{
		public const int SYM_BALLOON = 0;		// balloons
		public const int SYM_BALLOON2 = 1;		// party cups
		public const int SYM_DISCO = 2;			// disco ball
		public const int SYM_BAR = 3;			// green seven
		public const int SYM_4 = 4;				// logo
		public const int SYM_3 = 5;				// party guy
		public const int SYM_2 = 6;				// party horn
		public const int SYM_PRESENT = 7;		// present
		public const int SYM_6 = 8;				// punch bowl
		public const int SYM_5 = 9;				// purple seven
		public const int SYM_JACKPOT = 10;		// jackpot seven

		// The logo pays the most and on two; the disco ball and the party guy pay no line.
		public const int WILD = SYM_4;
		public const int SCATTER = SYM_DISCO;
		public const int BONUS = SYM_3;

		public const int LAST = SYM_JACKPOT;
		public const int COUNT = 11;
	}
}
