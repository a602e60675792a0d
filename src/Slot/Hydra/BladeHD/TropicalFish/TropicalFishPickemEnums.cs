namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.TropicalFish
{
	/// <summary>
	/// The two free spin modifiers, in the order the math model's pick scenario loop meets them
	/// (before the spin scenarios) and the order of the FreeSpinModifiers value table.
	/// </summary>
	public enum FREE_SPIN_MODIFIERS
	{
		DOUBLE = 0,
		SUPER_SPINS = 1,
	}

	/// <summary>
	/// The prize types of the free spin pick: the five spin scenarios (TropicalFishSlotEnums.FREE_SPIN_PICK_SCENARIO_*)
	/// and the two modifiers after them, the same values as PhantomPickemPrize.PrizeType.
	/// </summary>
	public enum PICKEM_PRIZES
	{
		FS_SPINS_5 = TropicalFishSlotEnums.FREE_SPIN_PICK_SCENARIO_5_SPINS,
		FS_SPINS_7 = TropicalFishSlotEnums.FREE_SPIN_PICK_SCENARIO_7_SPINS,
		FS_SPINS_10 = TropicalFishSlotEnums.FREE_SPIN_PICK_SCENARIO_10_SPINS,
		FS_SPINS_15 = TropicalFishSlotEnums.FREE_SPIN_PICK_SCENARIO_15_SPINS,
		FS_SPINS_20 = TropicalFishSlotEnums.FREE_SPIN_PICK_SCENARIO_20_SPINS,
		FS_MODIFIER_DOUBLE = TropicalFishSlotEnums.FREE_SPIN_PICK_3X_MODIFIER,
		FS_MODIFIER_SUPER_SPINS = TropicalFishSlotEnums.FREE_SPIN_PICK_2_EXTRA_SPINS_MODIFIER,
	}

	public enum PICKEM_CONSTANTS
	{
		/// <summary>
		/// The pick ends when one spin scenario has been found this many times.
		/// </summary>
		DEFAULT_PICK_COUNT = 3,
	}
}
