namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe.AlexanderTheGreat
{
	/// <summary>
	/// Symbol IDs: they index the asset map's symbol animations, the game's symbol lists and the
	/// reel strips. 0 is the spewing wild whose landing on reel 2 starts the radiating feature, 1
	/// to 4 the plain and multiplier wilds it radiates, 5 to 14 the paying symbols (5 to 12 ranked)
	/// and 15 the bonus scatter.
	/// </summary>
	public enum E_SYMBOL
	{
		SPEWING_WILDS		= 0,
		WILD_X1				= 1,
		WILD_X2				= 2,
		WILD_X3				= 3,
		WILD_X5				= 4,
		WOMAN				= 5,
		SHIP				= 6,
		TOWER				= 7,
		WEAPONS				= 8,
		NECKLACE			= 9,
		COINS				= 10,
		DIAMOND				= 11,
		HEART				= 12,
		CLUB				= 13,
		MYSTERY				= 14,
		BONUS				= 15,
		NUM_SYMBOLS			= 16,
	}

	/// <summary>
	/// The game's reel sets: the base game and the free spins.
	/// </summary>
	public enum reelSetIDs
	{
		BASE				= 0,
		FREE_SPINS			= 1,
	}

	/// <summary>
	/// The math model's reel strip sets, in the order its reel probability keys are added.
	/// </summary>
	public enum PhantomMathReelSetIDs
	{
		BASE_GAME_SET		= 0,
		FREE_SPINS_SET		= 1,
	}
}
