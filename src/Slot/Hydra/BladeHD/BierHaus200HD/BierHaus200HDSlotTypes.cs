namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.BierHaus200HD
{
	/// <summary>
	/// Base game symbol ids by role, on the BierHaus200HDSlotEnums symbol numbers (the order of the
	/// asset map's symbol art): the green and purple Heidi bonus symbols, the four reveal cells
	/// and the blank that pays as the wild.
	/// </summary>
	public enum BierHaus200HDSymbolTypesMainGame
	{
		SYM_WILD = BierHaus200HDSlotEnums.SYM_WILD,
		SYM_PRETZEL = BierHaus200HDSlotEnums.SYM_PRETZEL,
		SYM_HEIDI_GREEN = BierHaus200HDSlotEnums.SYM_BONUS,
		SYM_HEIDI_PURPLE = BierHaus200HDSlotEnums.SYM_BONUS_PURPLE,
		SYM_REVEAL_GREEN = BierHaus200HDSlotEnums.SYM_REVEAL_1,
		SYM_REVEAL_PURPLE = BierHaus200HDSlotEnums.SYM_REVEAL_2,
		SYM_REVEAL_USED = BierHaus200HDSlotEnums.SYM_REVEAL_3,
		SYM_REVEAL_BLANK = BierHaus200HDSlotEnums.SYM_REVEAL_4,
		SYM_BLANK = BierHaus200HDSlotEnums.SYM_BONUS_WILD,
		NUM_OF_SYMBOLS = BierHaus200HDSlotEnums.SYM_COUNT,
	}

	/// <summary>
	/// Free game symbol ids by role, on the same numbers: the free game adds the sticky wild and
	/// the sticky Heidi wild that pays as the wild.
	/// </summary>
	public enum BierHaus200HDSymbolTypesFreeGame
	{
		SYM_WILD = BierHaus200HDSlotEnums.SYM_WILD,
		SYM_PRETZEL = BierHaus200HDSlotEnums.SYM_PRETZEL,
		SYM_HEIDI_GREEN = BierHaus200HDSlotEnums.SYM_BONUS,
		SYM_HEIDI_PURPLE = BierHaus200HDSlotEnums.SYM_BONUS_PURPLE,
		SYM_STICKY_WILD = BierHaus200HDSlotEnums.SYM_STICKY_WILD,
		SYM_REVEAL_GREEN = BierHaus200HDSlotEnums.SYM_REVEAL_1,
		SYM_REVEAL_PURPLE = BierHaus200HDSlotEnums.SYM_REVEAL_2,
		SYM_REVEAL_USED = BierHaus200HDSlotEnums.SYM_REVEAL_3,
		SYM_REVEAL_BLANK = BierHaus200HDSlotEnums.SYM_REVEAL_4,
		SYM_STICKY_WILD_HEIDI = BierHaus200HDSlotEnums.SYM_BONUS_WILD,
		NUM_OF_SYMBOLS = BierHaus200HDSlotEnums.SYM_COUNT,
	}

	public enum BierHaus200HDSlotGameReelSets
	{
		MAIN = BierHaus200HDSlotEnums.REEL_SET_MAIN,
		FREE_SPINS = BierHaus200HDSlotEnums.REEL_SET_FREE,
		NUM_REELSETS = BierHaus200HDSlotEnums.REEL_SET_COUNT,
	}

	/// <summary>
	/// The game's own bonus ids: the pay shown as a bonus, the free spin trigger and its
	/// retrigger.
	/// </summary>
	public enum BierHaus200HDBonusBehaviors
	{
		BONUS_PAY = 0,
		FREE_SPIN_TRIGGER = 1,
		FREE_SPIN_RETRIGGER = 2,
	}

	/// <summary>
	/// The win stack's payline type of the main game's lines (the win stack's normal lines).
	/// </summary>
	public enum BierHaus200HDReelFrames
	{
		FRM_MAIN_GAME = 0,
	}
}
