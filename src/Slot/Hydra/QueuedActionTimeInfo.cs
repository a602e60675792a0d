namespace RENNOTIA.Foundation.Slot.Hydra
{
	/// <summary>
	/// When a queued action (IQueuedAction) runs: its start time and its duration, in the ms of
	/// the time accessor that plays it.
	/// </summary>
	public class QueuedActionTimeInfo
	{
		public float StartTime { get; private set; }

		public float Duration { get; private set; }

		public QueuedActionTimeInfo(float fStartTime, float fDuration)
		{
			StartTime = fStartTime;
			Duration = fDuration;
		}
	}
}
