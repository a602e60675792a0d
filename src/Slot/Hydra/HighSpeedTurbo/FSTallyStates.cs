namespace RENNOTIA.Foundation.Slot.Hydra.HighSpeedTurbo
{
	/// <summary>
	/// The sub-states of the free spin tally: it comes in, stays up for its time, then goes out.
	/// </summary>
	public enum FSTallyStates
	{
		ENTERING,
		STAYING,
		EXITING,
	}
}
