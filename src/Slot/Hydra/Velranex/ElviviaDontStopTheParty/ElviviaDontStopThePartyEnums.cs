namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.ElviviaDontStopTheParty
{
	// Made for this build: the ids and values below are worked out from how the game's pieces use
	// them (the gig bonus ids its queue functions give as numbers, the free games wild substate it
	// switches to as 1336, the gig ids its set counts and reel sets name, its symbol lists); the
	// other numbers are made for this build, each once.

	/// <summary>
	/// Bonus ids (BonusInformation.iUniqueID). The gig ids are the numbers the gig queue functions
	/// give (500 starts the gig, 501 and 502 are its spins); the others are made for this build.
	/// </summary>
	public enum ElviviaDontStopThePartyBonuses
	{
		TRANS_IN = 1,
		RETRIGGER_BONUS = 2,
		WILD_BUNNY_FREE_BONUS = 3,
		WILD_BUNNY_BASE_BONUS = 4,
		TALLY_SCREEN = 5,
		TRANS_OUT = 6,
		MR_WORLD_WILD_BONUS = 7,
		GIG_TRANS_IN = 500,
		GIG_FADE_MULTIPLIERS_BONUS = 503,
		GIG_TALLY = 504,
		GIG_DEACTIVATE_NEXT_GIG_SET_BONUS = 505,
		GIG_TRANS_OUT = 506,
		SUPER_GIG_TO_PAYLINE_EVAL = 507,
		SUPER_GIG_SWITCH_TO_MINI_REELS = 508
	}

	/// <summary>
	/// The bonus substates, keys of the enter, update and exit tables; the free games wild bunny
	/// switches to its change-symbols state as 1336.
	/// </summary>
	public enum ElviviaDontStopThePartySubStates
	{
		Wild_Bunny_Bonus = 1331,
		World_Wild_Bonus_Animate = 1332,
		World_Wild_Bonus_Change_Symbols = 1333,
		World_Wild_Bonus_Uncover_Reels = 1334,
		FG_Wild_Bunny_Bonus = 1335,
		FG_Wild_Bunny_Bonus_Change_Symbols = 1336,
		Super_Gig_Nudge_And_Lock_Reels = 1337,
		Super_Gig_Switch_To_Mini_Reels = 1338
	}

	public enum WildBunnyBaseBonusSubstates
	{
		CREATE_MOVING_SYMBOLS = ElviviaDontStopThePartySubStates.Wild_Bunny_Bonus
	}

	public enum WildBunnyFreeBonusSubstates
	{
		CREATE_MOVING_SYMBOLS = ElviviaDontStopThePartySubStates.FG_Wild_Bunny_Bonus
	}

	/// <summary>
	/// Mr WorldWild's substates in the order they run: play the animation, uncover the reels, then
	/// the endless wilds, which change the covered reels' symbols to wilds and end the bonus.
	/// </summary>
	public enum MrWorldBonusSubstates
	{
		PLAY_FULL_ANIMATION = ElviviaDontStopThePartySubStates.World_Wild_Bonus_Animate,
		UNCOVER_WILDS = ElviviaDontStopThePartySubStates.World_Wild_Bonus_Uncover_Reels,
		ENDLESS_WILDS = ElviviaDontStopThePartySubStates.World_Wild_Bonus_Change_Symbols
	}

	public enum BonusSubStates
	{
		SuperGigNudgeAndLockReels = ElviviaDontStopThePartySubStates.Super_Gig_Nudge_And_Lock_Reels,
		SuperGigSwitchToMiniReels = ElviviaDontStopThePartySubStates.Super_Gig_Switch_To_Mini_Reels
	}

	/// <summary>
	/// The gig ids: four sets of reels at 4x, six at 3x, nine at 2x, and the super gig.
	/// </summary>
	public enum ElviviaDontStopThePartyGigIds
	{
		FOUR_X_GIG = 0,
		THREE_X_GIG = 1,
		TWO_X_GIG = 2,
		LARGE_BONUS_WIN_GIG = 3
	}

	/// <summary>
	/// The reel sets the cheats and gig sets name, as the math model's reel sets.
	/// </summary>
	public enum ElviviaDontStopThePartyReelsets
	{
		BaseGameSet = eReelSetID.Main,
		NonSuperGigSet = eReelSetID.Gig,
		SuperGigSet = eReelSetID.SuperGig
	}

	/// <summary>
	/// Base game symbols: 11 the bonus symbol and 14 the bonus symbol turned wild, which counts
	/// with it.
	/// </summary>
	public enum SymbolIndex
	{
		BONUS = 11,
		HIGH = 14
	}

	/// <summary>
	/// The symbols drawn with the background composition when they pay: every base game symbol
	/// but the progressive wild (16).
	/// </summary>
	public enum ElviviaDontStopThePartySymbolIdMap
	{
		WorldWild = 0,
		Pitbull = 1,
		Trio = 2,
		RedBunny = 3,
		PurpleBunny = 4,
		Bull = 5,
		RedBunnySilver = 6,
		PurpleBunnySilver = 7,
		BullSilver = 8,
		ThreeBar = 9,
		TwoBar = 10,
		EnterDoor = 11,
		GigBar = 12,
		OneBar = 13,
		OneWild = 14,
		TwoWild = 15
	}

	public enum WILD_BUNNY_HELPPAGE
	{
		POP = 0,
		REVEAL = 1,
		CELEBRATION = 2,
		FLY = 3,
		TOTAL_PAGES = 4
	}

	/// <summary>
	/// Coordinates of the game's layout that the code names: the payline bars of each colour.
	/// </summary>
	public enum ePB_Coords
	{
		PAYLINE_BAR_YELLOW = 386,
		PAYLINE_BAR_ORANGE = 387,
		PAYLINE_BAR_GREEN = 388,
		PAYLINE_BAR_PURPLE = 389
	}

	public enum ETransOutCoords
	{
		COORD_RELATIVE_TO_FULL_REEL = 1
	}

	/// <summary>
	/// Layers of the free games trans out composition; the ranges the outro walks run from the
	/// first named layer to the last. Layer 4 is the trio's mask, which the code reads by number.
	/// </summary>
	public enum ETransOutLayers
	{
		embossed_black_frame_mask = 0,
		lock_mimic_1 = 1,
		reveal_diamond = 2,
		lights_1 = 3,
		grunge_1 = 5,
		master_mask_silver = 6,
		silver_hue = 7,
		spinning_1 = 8,
		silver_strips_part_2 = 9,
		group_mask_stair_symbol = 10,
		transition_mimmic = 11,
		transition = 12,
		group_mask_mini_bunny = 13,
		embossed_mimmic_bunny = 14,
		fregames_trans_01_k_1_30fps_bunny = 15,
		group_mask_mini_bull = 16,
		embossed_mimmic_bull = 17,
		fregames_trans_01_k_1_30fps_bull = 18,
		group_mask_stair_symbol_silver = 19,
		transition_symbol_silver = 20,
		grunge_2 = 21,
		reveal_diamond_2 = 22
	}

	/// <summary>
	/// The super gig: its gig id, its three mini reels and the big reels' symbols (25 the gold
	/// wild bunny that locks its reel, 26 to 28 the wild bunnies adding one, two and three to the
	/// multiplier).
	/// </summary>
	public static class LootTheShipPlaySession
	{
		public const int nSuperGigId = 3;
		public const int nNumberOfSuperGigMiniReels = 3;
		public const int nIndexWildGoldBunny = 25;
		public const int nIndexSuperGigMultiplierPlusOneWildBunny = 26;
		public const int nIndexSuperGigMultiplierPlusTwoWildBunny = 27;
		public const int nIndexSuperGigMultiplierPlusThreeWildBunny = 28;
		public const int nSuperGigMultiplierIncrementThreeValue = 3;
	}

	public partial class ElviviaDontStopThePartySlotGame
	{
		private const float VAL_ALPHA_SHOW = 1.0f;
		private const float VAL_ALPHA_HIDE = 0.0f;

		// The super gig multiplier starts at 2x and stops at 15x, the first and last of its tiles.
		private const int VAL_GIGSUPER_DEFAULTMULTIPLIER = 2;
		private const int VAL_GIGSUPER_MAXMULTIPLIER = 15;

		// The paycodes of GetPaycodeFromSymbolsOnPayline that have no PAYCODE_ name: one and two
		// wilds on a line, three wilds, three three-bars, any bars.
		private const int LINE_ONEONESNBAR = 1;
		private const int LINE_TWOONESNBAR = 2;
		private const int LINE_DOUBLE_GRAYSCALE_CHERRY = 4;
		private const int LINE_SINGLE_GRAYSCALE_CHERRY = 8;
		private const int PAYCODE_FULL_ORANGE_SUPERGIG_WILD = 256;

		// The free games tally's steps (m_eSubGameState).
		private static class SubGameStates
		{
			public const int INIT_TALLY = 0;
			public const int TALLY_WINNINGS = 1;
			public const int END_TALLY = 2;
		}
	}
}
