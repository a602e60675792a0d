namespace RENNOTIA.Foundation.Slot.Hydra.QuickHitProBGFGF
{
	// The values of these ids are made for this build. Texture, sound and composition ids index
	// the asset map's tables (the texture and sound ids point at the constants of
	// QuickHitProBGFGFTextureEnums and QuickHitProBGFGFSoundEnums); coordinate ids index the
	// layout's rects.

	/// <summary>
	/// Ids of the symbols the game names.
	/// </summary>
	public enum QuickDrawSymbols
	{
		Wild2x = 0,
		Wild3x = 1,
		Seven = 2,
	}

	/// <summary>
	/// The reel sets the pick bonus switches to. The values follow the slot game's reel sets: 1 the
	/// multiplier free spins (2x and 3x rounds), 2 fever and 3 locking, as its rounds 0 to 3 use them.
	/// </summary>
	public enum QuickHitBgFgfReelSetId
	{
		MAIN_REEL = 0,
		TWO_X_REEL = 1,
		LOCK_N_LOAD_REEL = 2,
		THREE_X_REEL = 3,
	}

	public enum TexturesId
	{
		LEVEL_METER_TEXTURE = QuickHitProBGFGFTextureEnums.THERMOMETER,
		EMPTY_METER_TEXTURE = QuickHitProBGFGFTextureEnums.THERMOMETER_RED,
		QUICK_HIT_REEL_PLATE = QuickHitProBGFGFTextureEnums.FEVER_REEL_PLATE,
		MATCH_ANY_THREE = QuickHitProBGFGFTextureEnums.MATCH_ANY_THREE,
		REEL_PLATE_3X = QuickHitProBGFGFTextureEnums.LOCK_REEL_PLATE,
		PICK_BG = QuickHitProBGFGFTextureEnums.PICK_BACKGROUND,
		REEL_FRAME_2X_REEL = QuickHitProBGFGFTextureEnums.FREE_GAME_REEL_PLATE,
		FRAME_2_HEXES = QuickHitProBGFGFTextureEnums.FREE_GAME_FRAME,
		FRAME_3_HEXES = QuickHitProBGFGFTextureEnums.X_REEL_FRAME,
		TWO_X_WILD_TEXTURE = QuickHitProBGFGFTextureEnums.TWO_X_LOGO,
		THREE_X_WILD_TEXTURE = QuickHitProBGFGFTextureEnums.THREE_X_LOGO,
		LOCK_NEXT_LOAD_PROGRESSIVE_TEXTURE = QuickHitProBGFGFTextureEnums.LOCKING_WILD_LOGO,
		QUICK_HIT_PROGRESSIVE_TEXTURE = QuickHitProBGFGFTextureEnums.QUICK_HIT_LOGO,
	}

	public enum SoundsId
	{
		PICK_TRANSITION = QuickHitProBGFGFSoundEnums.TRANS_IN_PICK,
		ANTICIPATION = QuickHitProBGFGFSoundEnums.BELL_ALARM,
		IDLE_SHOOTING = QuickHitProBGFGFSoundEnums.FREE_GAME_MUSIC,
	}

	/// <summary>
	/// Ids of the compositions that the slot game does not index itself (it uses 0 to 6, 9 to 17,
	/// 21, 24, 27 and 30).
	/// </summary>
	public enum CompsId
	{
		CAN_IDLE = 7,
		CAN_OPEN = 8,
		THREE_X_DING = 18,
		QUICK_HIT_DING = 19,
		TWO_X_WILD_DING = 20,
		FREEZING_WILD_DING = 22,
		PICKEM_INTRO_TRANSITION = 23,
		THREE_X_BG_TRANSITION = 25,
		QUICK_HIT_REEL_TRANSITION = 26,
		TWO_X_BG_TRANSITION = 28,
		LOCKNGOAD_BG_TRANSITION = 29,
		FEVER_SHOOTER = 31,
		COUNT = 32,
	}

	/// <summary>
	/// Layers of the fever shooter composition: its four corner layers follow FEVER_CORNER0.
	/// </summary>
	public enum LayerId
	{
		FEVER_CORNER0 = 1,
	}

	/// <summary>
	/// Ids of the particle systems that the slot game does not index itself (it uses 1, 2 and 5 to 8).
	/// </summary>
	public enum PSystemsId
	{
		PICK_EM_INTRO_TRANSITION = 0,
		FEVER_TRANSITION = 3,
		EXPLODE_REEL_TIME = 4,
		COUNT = 9,
	}

	/// <summary>
	/// Coordinate ids of the pick screen that the slot game does not index itself.
	/// </summary>
	public enum MiscCoordinateIds
	{
		REEL_FRAME = 1,
		THREE_X_LOGO_POSITION = 20,
		QUICK_HIT_LOGO_POSITION = 21,
		TWO_X_LOGO_POSITION = 22,
		LOCK_N_LOAD_LOGO_POSITION = 23,
		TWO_X_WILD_TEXTURE_POSITION = 24,
		THREE_X_WILD_TEXTURE_POSITION = 25,
		LNL_PROGRESSIVE_TEXTURE_POSITION = 26,
		QUICK_HIT_SUPER_JUMBO_POSITION = 28,
		MATCH_ANY_THREE = 29,
	}
}
