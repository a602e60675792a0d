using RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015;

namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD.MJDragonsFire
{
	/// <summary>
	/// The game's bonus IDs (those of MJDragonsFireSlotEnums).
	/// </summary>
	public enum MJDragonsFireBonusIDList
	{
		BONUS_TRANS_IN_A = MJDragonsFireSlotEnums.BONUS_TRANS_IN_A,
		BONUS_TRANS_IN_B = MJDragonsFireSlotEnums.BONUS_TRANS_IN_B,
		BONUS_FREE_SPINS = MJDragonsFireSlotEnums.BONUS_FREE_SPINS,
		BONUS_RETRIGGER = MJDragonsFireSlotEnums.BONUS_RETRIGGER,
		BONUS_TRANS_OUT_A = MJDragonsFireSlotEnums.BONUS_TRANS_OUT_A,
		BONUS_TRANS_OUT_B = MJDragonsFireSlotEnums.BONUS_TRANS_OUT_B,
		BONUS_REPLICATION = MJDragonsFireSlotEnums.BONUS_REPLICATION
	}

	public enum ReelSetType
	{
		REELSET_MAIN = MJDragonsFireSlotEnums.REEL_SET_MAIN,
		REELSET_FREE_SPINS = MJDragonsFireSlotEnums.REEL_SET_FREE
	}

	/// <summary>
	/// The symbols the game names: the hooded man (the feature wild), the red bird (the wild) and the
	/// plum blossom bonus.
	/// </summary>
	public enum SymbolType
	{
		SYMBOL_HOODED_MAN = MJDragonsFireSlotEnums.SYMBOL_SWILD,
		SYMBOL_RED_BIRD = MJDragonsFireSlotEnums.SYMBOL_WILD,
		SYMBOL_BONUS_PLUM_BLOSSOM = MJDragonsFireSlotEnums.SYMBOL_BONUS
	}

	/// <summary>The steps of the transitions, the retrigger and the replication, in order.</summary>
	public enum TransInState
	{
		STATE_TRANS_IN_START,
		STATE_TRANS_IN_A,
		STATE_TRANS_IN_B,
		STATE_TRANS_IN_C,
		STATE_TRANS_IN_END
	}

	public enum TransOutState
	{
		STATE_TRANS_OUT_A,
		STATE_TRANS_OUT_B,
		STATE_TRANS_OUT_C,
		STATE_TRANS_OUT_D,
		STATE_TRANS_OUT_END
	}

	public enum RetriggerState
	{
		STATE_RETRIGGER_A,
		STATE_RETRIGGER_B,
		STATE_RETRIGGER_END
	}

	public enum ReplicationState
	{
		STATE_REPLICATION_A,
		STATE_REPLICATION_B,
		STATE_REPLICATION_C,
		STATE_REPLICATION_D,
		STATE_REPLICATION_E
	}

	/// <summary>
	/// The celebration music by celebration level (OriginalIPSlot2015CelebrationThresholds).
	/// </summary>
	public enum MJDragonsFireSampleSet
	{
		MUSIC_MICRO_PAY = OriginalIPSlot2015CelebrationThresholds.MICROPAY,
		MUSIC_SMALL_PAY = OriginalIPSlot2015CelebrationThresholds.SMALLPAY,
		MUSIC_COUNTER_1 = OriginalIPSlot2015CelebrationThresholds.ONE,
		MUSIC_COUNTER_2 = OriginalIPSlot2015CelebrationThresholds.TWO,
		MUSIC_COUNTER_3 = OriginalIPSlot2015CelebrationThresholds.THREE,
		MUSIC_SMALL_JACKPOT_1 = OriginalIPSlot2015CelebrationThresholds.FOUR,
		MUSIC_SMALL_JACKPOT_2 = OriginalIPSlot2015CelebrationThresholds.FIVE,
		MUSIC_LARGE_JACKPOT_1 = OriginalIPSlot2015CelebrationThresholds.SIX,
		MUSIC_LARGE_JACKPOT_2 = OriginalIPSlot2015CelebrationThresholds.SEVEN
	}

	/// <summary>The voice of the game's win calls.</summary>
	public enum CelebrationVoiceType
	{
		CELEBRATION_TYPE_MJ = CELEBVOICETYPE.EPICMALE
	}
}
