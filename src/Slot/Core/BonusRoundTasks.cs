namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// What a queued bonus task (BonusInformation) does when its turn comes: run free spins, run a
	/// bonus round, or pay out a win.
	/// </summary>
	public enum BonusRoundTasks
	{
		FREE_SPINS,
		BONUS,
		PAYOUT
	}
}
