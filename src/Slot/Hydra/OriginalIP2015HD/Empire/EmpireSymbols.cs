namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD.Empire
{
	/// <summary>
	/// The pieces of the two tall bonus symbols, in the order of the game's symbol art: each tall
	/// symbol's top piece, middle piece (1C) and bottom piece (2C). Symbols 6 to 15 are the plain
	/// symbols.
	/// </summary>
	public enum EmpireSymbols
	{
		SYM_LUCIOUS = 0,
		SYM_1C_LUCIOUS = 1,
		SYM_2C_LUCIOUS = 2,
		SYM_COOKIE = 3,
		SYM_1C_COOKIE = 4,
		SYM_2C_COOKIE = 5
	}
}
