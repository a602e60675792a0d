namespace RENNOTIA.Foundation.Slot.OMGKittens
{
	/// <summary>
	/// The cat features that the game runs as bonuses. Their values are made for this build; they
	/// follow the game's own bonus ids (OMGK_BONUS_FREE_SPINS to OMGK_BONUS_TRANS_OUT_B, 0 to 6).
	/// </summary>
	public enum OMGKittensBonus
	{
		FIVE_OF_A_CAT = 7,
		FIVE_CATS,
		WHISKERS_BONUS,
		MIXED_SYMBOLS,
		CHOICE
	}

	/// <summary>
	/// The cat spins' sub-state; its value follows the game's own states (OMGK_STATE_INITIAL to
	/// OMGK_STATE_SPINNING_FREESPINS, 0 to 5) and is made for this build.
	/// </summary>
	public enum CatState
	{
		SPINNING_READY = 6
	}

	/// <summary>
	/// The paychart pages, in the order the game shows its pay glass pages one to eleven.
	/// </summary>
	public enum SlotPaychartPages
	{
		BASIC,
		BONUS,
		FH,
		ECAT,
		DOG,
		EL,
		FHORSE,
		FIN,
		FFG,
		TFISH,
		WD
	}
}
