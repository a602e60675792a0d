namespace RENNOTIA.Foundation.Slot.Hydra.Blade.GreatZeus
{
	/// <summary>
	/// Symbol ids and symbol art indices by role, on the GreatZeusSlotEnums symbol numbers: the
	/// blue Zeus is the Zeus symbol; the source red Zeus is the one that lands on the last reel
	/// (its red art) and the red Zeus the one it makes of the blue ones; the retrigger scatter is
	/// the bonus. The ANIM_ values index the base symbol animations of the asset map (its art
	/// names in the same order).
	/// </summary>
	public enum SYMBOL_TYPES
	{
		WILD = GreatZeusSlotEnums.SYMBOL_WILD,
		FSZEUS_BLUE = GreatZeusSlotEnums.SYMBOL_ZEUS,
		SCATTER_FREESPIN_RETRIGGER = GreatZeusSlotEnums.SYMBOL_BONUS,
		FSZEUS_RED = GreatZeusSlotEnums.SYMBOL_FS_ZEUS,
		SOURCE_FSZEUS_RED = GreatZeusSlotEnums.SYMBOL_RED_ZEUS,
		ANIM_OVERLAY_FSZEUS = GreatZeusSlotEnums.SYMBOL_FS_ZEUS,
		ANIM_OVERLAY_FSZEUS_RED = GreatZeusSlotEnums.SYMBOL_RED_ZEUS,
		ANIM_REGULAR_FSZEUS_RED = GreatZeusSlotEnums.SYMBOL_RED_ZEUS,
		ANIM_SCATTER_FREESPIN_RETRIGGER = GreatZeusSlotEnums.SYMBOL_RESPIN,
		NUM_SYMBOLS = GreatZeusSlotEnums.SYMBOL_COUNT,
	}

	/// <summary>
	/// Bonus ids of the game's bonus queue, on the GreatZeusSlotEnums bonus step numbers.
	/// </summary>
	public enum BONUS_TYPES
	{
		WIN_HIT_ANIMS = GreatZeusSlotEnums.BONUS_FINISH_HITS,
		BONUS_HIT_INFO_WINS = GreatZeusSlotEnums.BONUS_FS_INTRO,
		TRANS_IN = GreatZeusSlotEnums.BONUS_TRANS_IN,
		FREE_SPINS = GreatZeusSlotEnums.BONUS_FREE_SPINS,
		TRANSITION_OUT = GreatZeusSlotEnums.BONUS_TRANS_OUT,
		EXTRA_FREE_SPIN = GreatZeusSlotEnums.BONUS_ONE_RESPIN,
		RED_ZEUS_CREATION = GreatZeusSlotEnums.BONUS_ZEUS_CREATION,
		SHOW_BONUS_GUARANTEE = GreatZeusSlotEnums.BONUS_SHOW_BONUS_GUARANTEE,
	}

	/// <summary>
	/// The game's two reel sets, in the order they are made.
	/// </summary>
	public enum REEL_SET
	{
		MAIN = GreatZeusSlotEnums.REELSET_MAIN,
		FREE_SPINS = GreatZeusSlotEnums.REELSET_FREE,
	}

	public static class SlotMetrics
	{
		/// <summary>
		/// The ids of the game's special events, each an achievement counter the lobby keeps.
		/// </summary>
		public enum Achievements
		{
			HIT_25_FREE_SPINS = 0,
			COMPLETE_15_BONUS_ROUNDS = 1,
			COMPLETE_30_BONUS_ROUNDS = 2,
		}
	}
}
