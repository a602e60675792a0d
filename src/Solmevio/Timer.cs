namespace Solmevio
{
	/// <summary>
	/// Counts down a span of milliseconds from its creation, on the app's start-up clock.
	/// </summary>
	public class Timer
	{
		private readonly long endMillis;

		public Timer(long durationMillis)
		{
			endMillis = TimeManager.MillisSinceStartup + durationMillis;
		}

		public long MillisRemaining
		{
			get { return System.Math.Max(endMillis - TimeManager.MillisSinceStartup, 0); }
		}

		public bool IsDone
		{
			get { return TimeManager.MillisSinceStartup >= endMillis; }
		}
	}
}
