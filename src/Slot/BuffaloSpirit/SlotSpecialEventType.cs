namespace RENNOTIA.Foundation.Slot.BuffaloSpirit
{
	/// <summary>
	/// The special event ids BuffaloSpiritSlotGame puts in a SlotEventSlotSpecialEvent; listeners
	/// (the game controller's achievement tally, special-event infotexts) key on them. As in the
	/// other games, 0 is the free spins win and 1 the bonus that follows a line win.
	/// </summary>
	public enum SlotSpecialEventType
	{
		FREE_SPINS = 0,	///< five bonus symbols won the free spins; data is 5
		BONUS = 1		///< a line with the super wild queued its bonus
	}
}
