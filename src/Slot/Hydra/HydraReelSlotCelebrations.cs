namespace RENNOTIA.Foundation.Slot.Hydra
{
	/// <summary>
	/// Names of the Hydra reel games' celebration effects, as the celebration levels that carry
	/// them (the big win is the first level past a plain win).
	/// </summary>
	public static class HydraReelSlotCelebrations
	{
		public static class TypeOfEffect
		{
			public const int TypeOfEffect_BigWin = HydraSlotCelebrations.WIN_LEVEL1;
		}
	}
}
