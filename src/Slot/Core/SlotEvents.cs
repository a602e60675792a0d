namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// The ids a game puts in a SlotEventSlotSpecialEvent (SLOT_SPECIAL_EVENT) to say which special
	/// event of its own happened; listeners compare specialEventID with them.
	/// </summary>
	public static class SlotEvents
	{
		/// <summary>Six of a kind landed (beside SlotEventSlotSpecialEvent.FIVE_OF_A_KIND_WIN).</summary>
		public const int SLOT_SPECIAL_6_OF_KIND = 6;

		/// <summary>The tea-time wheel gave a multiplier; eventData carries the wheel's value.</summary>
		public const int SPECIAL_EVENT_ENCHANTED_MIRROR_TEA_TIME_MULTIPLIER = 7;
	}
}
