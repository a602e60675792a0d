namespace RENNOTIA.Foundation.Slot
{
/// <summary>
/// Bonus IDs that a library game reports in SlotEventBonusEnded for an award paid outside its
/// own bonus stack (HydraSlotAnalytics counts the IDs below 500 by bonus).
/// The values are made for this build.
/// </summary>
public static class PhantomSlotLibraryEvent
{
	// the progressive paid by the wheel's free parking stop
	public const int MONOPOLY_WHEEL_LUXURY_DIAMONDS = 300;
}
}
