using RENNOTIA.Foundation.Slot.Hydra.DoubleMoneyBurst;

namespace RENNOTIA.Foundation.Slot.Hydra.DoubleMoneyBurstHD
{
	/// <summary>
	/// The HD double money burst games' celebrations: the family's (bangup and stinger set by the
	/// game, big win tally).
	/// </summary>
	public class HydraDoubleMoneyBurstSlotCelebrationsHD : HydraDoubleMoneyBurstSlotCelebrations
	{
		public HydraDoubleMoneyBurstSlotCelebrationsHD(bool showingCash) : base(showingCash)
		{
		}
	}
}
