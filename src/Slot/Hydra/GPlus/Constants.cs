namespace RENNOTIA.Foundation.Slot.Hydra.GPlus
{
	/// <summary>
	/// Shared values of the G+ games.
	/// </summary>
	public static class Constants
	{
		/// <summary>
		/// Celebration levels of a win: NONE is no celebration, LEVEL1 the big win, LEVEL2 the super
		/// big win, LEVEL3 the mega big win and LEVEL4 the top level. The values are the celebration
		/// level numbers, so they index fThresholds and the per-level arrays.
		/// </summary>
		public enum SlotCelebrationLevels
		{
			NONE = 0,
			LEVEL1,
			LEVEL2,
			LEVEL3,
			LEVEL4,
		}
	}
}
