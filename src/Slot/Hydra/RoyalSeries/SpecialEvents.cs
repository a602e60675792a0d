namespace RENNOTIA.Foundation.Slot.Hydra.RoyalSeries
{
	/// <summary>
	/// The royal series games' achievement events, sent as SlotEventSlotSpecialEvent ids: retrigger
	/// the free spins (0) and win the grand progressive (1).
	/// </summary>
	public static class SpecialEvents
	{
		public const int EVENT_1 = 0;
		public const int EVENT_2 = 1;
	}
}
