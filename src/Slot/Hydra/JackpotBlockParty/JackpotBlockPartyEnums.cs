namespace RENNOTIA.Foundation.Slot.Hydra.JackpotBlockParty
{
	/// <summary>
	/// The block party bonus's states, in the order it runs them.
	/// </summary>
	public enum BlockPartyStates
	{
		BLOCKPARTYSTATE_INIT = 0,
		BLOCKPARTYSTATE_WAITFORINIT,
		BLOCKPARTYSTATE_PICKEMING,
		BLOCKPARTYSTATE_BONUSPLUNGER,
		BLOCKPARTYSTATE_BONUSPRIVATEPARTY,
		BLOCKPARTYSTATE_BONUSPUNCHAPOOPER,
		BLOCKPARTYSTATE_TALLY
	}

	/// <summary>
	/// The states of one pick in the block party.
	/// </summary>
	public enum BlockPartyPickStates
	{
		BLOCKPARTYPICKSTATE_PARTY1PICK = 0,
		BLOCKPARTYPICKSTATE_WAITING,
		BLOCKPARTYPICKSTATE_REVEALPRIZE,
		BLOCKPARTYPICKSTATE_WAITFORFINISHREVEAL,
		BLOCKPARTYPICKSTATE_PRIZEWAIT,
		BLOCKPARTYPICKSTATE_PLUNGER,
		BLOCKPARTYPICKSTATE_LOOKPICKEMBACK
	}

	/// <summary>
	/// The prizes a party's list holds, by the values a party draws them by: pop coins of 1 to 15
	/// (their own values), then the special prizes below 0.
	/// </summary>
	public enum BlockPartyPrizeIDs
	{
		BLOCKPARTYPRIZEIDS_POP1 = 1,
		BLOCKPARTYPRIZEIDS_POP15 = 15,
		BLOCKPARTYPRIZEIDS_BUZZKILL = -10,
		BLOCKPARTYPRIZEIDS_POOPER = -500,
		BLOCKPARTYPRIZEIDS_PLUNGER = -1,
		BLOCKPARTYPRIZEIDS_SUPERPLUNGER = -3,
		BLOCKPARTYPRIZEIDS_PUNCHAPOOPER = -5,
		BLOCKPARTYPRIZEIDS_PRIVATEPARTY = -7
	}

	/// <summary>
	/// The four parties of the block, and their count.
	/// </summary>
	public enum partyIDs
	{
		PARTYID_PARTY1 = 0,
		PARTYID_PARTY2,
		PARTYID_PARTY3,
		PARTYID_PARTY4,
		PARTYID_TOTALPARTIES
	}

	/// <summary>
	/// A party zone is locked (as a party starts), open (unlocked) or disabled, the states a
	/// party sets by number.
	/// </summary>
	public enum PartyZoneStates
	{
		PARTYZONES_LOCKED = 0,
		PARTYZONES_OPEN,
		PARTYZONES_DISABLED
	}

	public enum PrivateTimeStates
	{
		PRIVATETIME_WAITFORINPUT = 0,
		PRIVATETIME_REVEALPRIZE,
		PRIVATETIME_FINISH
	}

	public enum PunchAPooperStates
	{
		PUNCHAPOOPER_REVEAL = 0,
		PUNCHAPOOPER_FINISHING
	}

	/// <summary>
	/// The private party's states.
	/// </summary>
	public enum PVPARTYSTATE
	{
		INACTIVE = 0,
		STARTUP
	}

	/// <summary>
	/// The present pick bonus's states; after PLAYING come 2 (waiting for a pick) and 3 (revealing
	/// it), which the game names by number, and then its clean-ups.
	/// </summary>
	public enum BonusStates
	{
		INACTIVE = 0,
		PLAYING,
		CLEANUP = 4,
		CLEANUP2,
		ENDED
	}

	/// <summary>
	/// The present colours, by their index in the present art.
	/// </summary>
	public enum BlockPartyPresentColors
	{
		BLOCKPARTY_PRESENTCOLORS_BLUE = 0,
		BLOCKPARTY_PRESENTCOLORS_RED,
		BLOCKPARTY_PRESENTCOLORS_YELLOW,
		BLOCKPARTY_PRESENTCOLORS_GREEN
	}

	/// <summary>
	/// The pick'em info text tiles.
	/// </summary>
	public enum BlockPartyInfoTextTilesInArrayNumbers
	{
		BLOCKPARTYINFOTILE_GETPICKSFIRST = 0,
		BLOCKPARTYINFOTILE_GETPICKSSECOND
	}

	/// <summary>
	/// The tally art, by its index in the asset map's pTexture_TallyGfx.
	/// </summary>
	public enum TallyGrafImageLocs
	{
		TALLYGRAF_CONGRATULATIONS = 0,
		TALLYGRAF_INPICKS = 2,
		TALLYGRAF_SPARKLE = 3,
		TALLYGRAF_YOUWON = 4
	}

	/// <summary>
	/// The private party's presents.
	/// </summary>
	public enum BUTTONFLOWER
	{
		MAX = 10
	}

	/// <summary>
	/// The celebration levels the game gives its big and super big win art.
	/// </summary>
	public enum CelebrationTypes
	{
		BIG = 3,
		SUPER_BIG = 4
	}

	/// <summary>
	/// The special events the game reports for achievements.
	/// </summary>
	public enum PLAY_GENERAL_EVENTS
	{
		TRIGGERED_PRESENT_PICK_FEATURE = 0,
		TRIGGERED_BLOCK_PARTY_DONE_A,
		TRIGGERED_BLOCK_PARTY_DONE_B,
		TRIGGERED_BLOCK_PARTY_DONE_BIG
	}

	public enum SlotSpecialEvents
	{
		SPECIALEVENT_UNLOCKEDALLPARTIESINBLOCKPARTY = 4
	}
}
