namespace RENNOTIA.Foundation.Slot.Hydra.QuickHitPlatinumHD
{
	/// <summary>
	/// The game's ids as enums, each taking its value from QuickHitPlatinumHDSlotEnums (coords,
	/// symbols, reel sets, bonus stages, pick'em substates). Where a name has no constant there
	/// (the game's blank and progressive cheat symbols, the help coords and the help symbols),
	/// the value is made for this build.
	/// </summary>
	public enum HydraRectIndicies
	{
		FULLSCREEN = QuickHitPlatinumHDSlotEnums.COORDS_ReelPlate,
		REELS = QuickHitPlatinumHDSlotEnums.COORDS_ReelFrame,
		CELEBRATION_BANNER = QuickHitPlatinumHDSlotEnums.COORDS_ReelFrame,
		REEL_1 = QuickHitPlatinumHDSlotEnums.COORDS_Reel_01,
		LEFT_PROGRESSIVE_INFO = QuickHitPlatinumHDSlotEnums.COORDS_FiveMeter,
		RIGHT_PROGRESSIVE_INFO = QuickHitPlatinumHDSlotEnums.COORDS_PlatinumMeter,
		QH_PLATINUM_LEFT_DOLLARS_INFO = QuickHitPlatinumHDSlotEnums.COORDS_ProgressiveFont_01,
		QH_PLATINUM_CENTER_DOLLARS_INFO = QuickHitPlatinumHDSlotEnums.COORDS_ProgressiveFont_02,
		CONTROL_PLAY_SYMBOL_BOARD = QuickHitPlatinumHDSlotEnums.COORDS_BonusBackground,
		QH_PLATINUM_PICK_BUTTON_1 = QuickHitPlatinumHDSlotEnums.COORDS_ClickRect_01,
		QH_PLATINUM_PICK_1 = QuickHitPlatinumHDSlotEnums.COORDS_RedCircle_01,
		LOGO_INFO_1 = QuickHitPlatinumHDSlotEnums.COORDS_LogoInfo,
		CONTROL_PAYGLASS = QuickHitPlatinumHDSlotEnums.COORDS_HelpScreenBGcopy,
		CONTROL_PAYGLASS_BANNER = QuickHitPlatinumHDSlotEnums.COORDS_HelpScreenBGOffSet,
	}

	/// <summary>
	/// The help screen's places, by the coords of its symbols, texts and paylines.
	/// </summary>
	public enum QuickHitPlatinumHelpCoords
	{
		GREEN_SEVEN = QuickHitPlatinumHDSlotEnums.COORDS_HelpSymbol_01,
		RED_SEVEN = QuickHitPlatinumHDSlotEnums.COORDS_HelpSymbol_02,
		GOLD_BAR = QuickHitPlatinumHDSlotEnums.COORDS_HelpSymbol_03,
		REPLAY = QuickHitPlatinumHDSlotEnums.COORDS_HelpSymbol_04,
		BELL = QuickHitPlatinumHDSlotEnums.COORDS_HelpSymbol_05,
		BLACK_CHERRY = QuickHitPlatinumHDSlotEnums.COORDS_HelpSymbol_06,
		LEFT_PROGRESSIVE = QuickHitPlatinumHDSlotEnums.COORDS_HelpSymbol_07,
		RIGHT_PROGRESSIVE = QuickHitPlatinumHDSlotEnums.COORDS_HelpSymbol_08,
		PLATINUM_STAR = QuickHitPlatinumHDSlotEnums.COORDS_HelpSymbol_09,
		WEIGHTED_WILD = QuickHitPlatinumHDSlotEnums.COORDS_HelpSymbol_10,
		QUICK_HIT_LOGO = QuickHitPlatinumHDSlotEnums.COORDS_HelpSymbol_11,
		SWEEP = QuickHitPlatinumHDSlotEnums.COORDS_HelpSymbol_12,
		TOP_DESIGN = QuickHitPlatinumHDSlotEnums.COORDS_HelpDesign,
		BONUSTEXT_SECTION_1 = QuickHitPlatinumHDSlotEnums.COORDS_HelpText_02,
		BONUSTEXT_SECTION_2 = QuickHitPlatinumHDSlotEnums.COORDS_HelpText_04,
		BONUSTEXT_SECTION_WILD_PRIZE = QuickHitPlatinumHDSlotEnums.COORDS_HelpText_06,
		REVEALED_SEVEN = QuickHitPlatinumHDSlotEnums.COORDS_HelpText_07,
		REVEALED_BAR = QuickHitPlatinumHDSlotEnums.COORDS_HelpText_08,
		REVEALED_REPLAY = QuickHitPlatinumHDSlotEnums.COORDS_HelpText_09,
		REVEALED_WILD = QuickHitPlatinumHDSlotEnums.COORDS_HelpText_10,
		FREE_SPINS_GRAPHICS = QuickHitPlatinumHDSlotEnums.COORDS_HelpGraphic,
		THIRTY_PAY_LINES = QuickHitPlatinumHDSlotEnums.COORDS_ThirtyPayLine,
		PAYLINE_SAMPLE_1 = QuickHitPlatinumHDSlotEnums.COORDS_HelpPayLine_01,
		PAYLINE_SAMPLE_2 = QuickHitPlatinumHDSlotEnums.COORDS_HelpPayLine_02,
		PAYLINE_SAMPLE_3 = QuickHitPlatinumHDSlotEnums.COORDS_HelpPayLine_03,
		PAYLINE_SAMPLE_4 = QuickHitPlatinumHDSlotEnums.COORDS_HelpPayLine_04,
		PAYLINE_SAMPLE_5 = QuickHitPlatinumHDSlotEnums.COORDS_HelpPayLine_05,
	}

	/// <summary>
	/// The help screen's symbol art, by its place among the asset map's help symbols (HelpSymbol_01 on).
	/// </summary>
	public enum QuickHitPlatinumHelpSymbols
	{
		GREEN_SEVEN,
		RED_SEVEN,
		GOLD_BAR,
		REPLAY,
		BELL,
		BLACK_CHERRY,
		LEFT_PROGRESSIVE,
		RIGHT_PROGRESSIVE,
		PLATINUM_STAR,
		JACKPOT7,
		QUICK_HIT_LOGO,
		SWEEP,
	}

	/// <summary>
	/// The reel symbols the game asks for by name.
	/// </summary>
	public enum HydraSymbolList
	{
		BLANK = QuickHitPlatinumHDSlotEnums.SYMBOL_CHERRY,
		LEFT_PROGRESSIVE = QuickHitPlatinumHDSlotEnums.SYMBOL_FIVE_BAR,
		RIGHT_PROGRESSIVE = QuickHitPlatinumHDSlotEnums.SYMBOL_TRIPLE_SEVEN,
		BONUS = QuickHitPlatinumHDSlotEnums.SYMBOL_BONUS,
		LOGO = QuickHitPlatinumHDSlotEnums.SYMBOL_LOGO,
		SCATTER_PLATINUM = QuickHitPlatinumHDSlotEnums.SYMBOL_PLATINUM,
	}

	public enum QuickHitPlatinumReelSets
	{
		BASE_GAME = QuickHitPlatinumHDSlotEnums.REEL_SET_MAIN,
		FREE_SPINS = QuickHitPlatinumHDSlotEnums.REEL_SET_FREE,
	}

	public enum QuickHitPlatinumBonusIDs
	{
		PICK_EM_TRANS_IN = QuickHitPlatinumHDSlotEnums.BONUS_PICKEM_TRANS_IN,
		PICK_EM = QuickHitPlatinumHDSlotEnums.BONUS_PICKEM,
		TRANS_IN_B = QuickHitPlatinumHDSlotEnums.BONUS_TRANS_IN_B,
		FREE_SPINS = QuickHitPlatinumHDSlotEnums.BONUS_FREE_SPINS,
		RE_TRIGGER = QuickHitPlatinumHDSlotEnums.BONUS_RETRIGGER,
		TALLY = QuickHitPlatinumHDSlotEnums.BONUS_TALLY,
		TRANS_OUT_A = QuickHitPlatinumHDSlotEnums.BONUS_TRANS_OUT_A,
		TRANS_OUT_B = QuickHitPlatinumHDSlotEnums.BONUS_TRANS_OUT_B,
	}

	/// <summary>
	/// The pick'em's substates; LIMBO is the one outside the pick'em.
	/// </summary>
	public enum PickemSubstates
	{
		INITIAL = QuickHitPlatinumHDSlotEnums.SUBSTATE_INITIAL,
		WAIT_FOR_PICK = QuickHitPlatinumHDSlotEnums.SUBSTATE_WAIT_FOR_PICK,
		PICK_REVEAL = QuickHitPlatinumHDSlotEnums.SUBSTATE_PICK_REVEAL,
		PICK_EVALUATE = QuickHitPlatinumHDSlotEnums.SUBSTATE_PICK_EVALUATE,
		COMPLETE = QuickHitPlatinumHDSlotEnums.SUBSTATE_END_PICKEM,
		LIMBO = QuickHitPlatinumHDSlotEnums.SUBSTATE_INVALID,
	}

	/// <summary>
	/// The celebration levels the game gives a message to, as HydraSlotCelebrations counts them.
	/// </summary>
	public enum HydraCelebration
	{
		CELEBRATING_WIN = HydraSlotCelebrations.WIN_LEVEL1,
		BIG_WIN = HydraSlotCelebrations.WIN_LEVEL2,
		HUGE_WIN = HydraSlotCelebrations.WIN_LEVEL3,
	}

	/// <summary>
	/// How a sound ends its fade: the storyboard music stops once faded out.
	/// </summary>
	public enum HydraSoundChannels
	{
		STORYBOARD_MUSIC = PhantomSample.PS_STOP_AFTER_FADE,
	}

	/// <summary>
	/// The places of the family's base coords (pList_HydraBaseCoords) that the game sets.
	/// </summary>
	public enum HydraBaseCoords
	{
		REEL_FRAME = 0,
	}
}
