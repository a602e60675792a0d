namespace RENNOTIA.Foundation.Slot.SuperJackpotParty
{
	/// <summary>
	/// Ids of Super Jackpot Party's special events (SlotEventSlotSpecialEvent, counted by the
	/// achievements): the dance bonus sends 0; the whack present's special animation is the next.
	/// </summary>
	public static class Base_SpecialAnimation
	{
		public const int DO_SPECIAL_ANIM = 1;
	}
}
