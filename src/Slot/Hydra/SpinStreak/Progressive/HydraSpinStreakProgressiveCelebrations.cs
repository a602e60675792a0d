namespace RENNOTIA.Foundation.Slot.Hydra.SpinStreak.Progressive
{
	/// <summary>
	/// The celebrations of a game with the spin streak progressive meter: the meter is handed the
	/// game's manager of this kind, which celebrates as every Hydra game does.
	/// </summary>
	public class HydraSpinStreakProgressiveCelebrations : HydraSlotCelebrations
	{
		public HydraSpinStreakProgressiveCelebrations(bool showingCash) : base(showingCash)
		{
		}
	}
}
