namespace RENNOTIA.Foundation.Slot.Hydra.GPlusHD.FiveByFourHD.GorillaChiefHD
{
	/// <summary>
	/// The symbols as the game names them; the eight ranked ones are the highest paying, the wild
	/// gorilla first. The IDs match GorillaChiefHDSlotEnums.
	/// </summary>
	public enum GorillaChiefSymbolTypes
	{
		Gorilla = GorillaChiefHDSlotEnums.SYMBOL_WILD,
		Bird = 1,
		Toucan = 2,
		Big4 = 3,
		Small4 = 4,
		Big5 = 5,
		Small5 = 6,
		Big6 = 7,
		Bonus = GorillaChiefHDSlotEnums.SYMBOL_BONUS
	}

	/// <summary>
	/// Symbol images by what they show: the mystery symbol that reveals one drawn symbol a spin.
	/// </summary>
	public enum SymbolImages
	{
		Reveal = GorillaChiefHDSlotEnums.SYMBOL_REVEAL
	}

	public enum BaseGameReelSets
	{
		MySet = GorillaChiefHDSlotEnums.REEL_SET_MAIN
	}

	public enum FreeSpinReelSets
	{
		MySet_FS = GorillaChiefHDSlotEnums.REEL_SET_FREE
	}

	public enum BaseGameReels
	{
		Reel1 = 0,
		Reel2 = 1,
		Reel3 = 2,
		Reel4 = 3,
		Reel5 = 4
	}

	/// <summary>
	/// Rects of the shared G+ 5x4 HD coordinates: the size of one symbol.
	/// </summary>
	public enum GCHDSlotCoords
	{
		SYMBOL = 0
	}

	/// <summary>
	/// Rects of the game's own coordinates: the paychart's payglass.
	/// </summary>
	public enum BaseGameSlotCoords
	{
		PAYGLASS = GorillaChiefHDSlotEnums.COORDS_HelpPage
	}

	/// <summary>
	/// The reel stops the cheats land on: the bonus symbols on every reel, and a big win. The values
	/// are made for this build and fit its reel strips (GorillaChief96MathData).
	/// </summary>
	public enum GCHDReelStrips38
	{
		Reel0_MySet_Bonus = 0,
		Reel1_MySet_Bonus = 0,
		Reel2_MySet_Bonus = 0,
		Reel3_MySet_Bonus = 0,
		Reel4_MySet_Bonus = 0,
		Reel0_MySet_BigWin = 1,
		Reel1_MySet_BigWin = 1,
		Reel2_MySet_BigWin = 1,
		Reel3_MySet_BigWin = 1,
		Reel4_MySet_BigWin = 1
	}

	/// <summary>
	/// The game's bonus IDs: the reveal of the mystery symbols, and the free games a revealed bonus
	/// symbol brings (their transition in, the click to start them, the free games).
	/// </summary>
	public static class BonusIDManager_GCHD
	{
		public static class scBonusIDs_GCHD
		{
			public const int BT_REVEAL = 300;
			public const int BT_REVEAL_TRANS_IN = 301;
			public const int BT_REVEAL_CLICK_FOR_FREE_GAMES = 302;
			public const int BT_REVEAL_FREE_GAMES = 303;
		}
	}
}
