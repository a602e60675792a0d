using System;
using UnityEngine;

namespace Solmevio
{
	/// <summary>
	/// Clocks the app reads: the device's unix time, the time since start-up, and the server's
	/// time, kept as an offset from the device's clock that each server time stamp updates.
	/// </summary>
	public static class TimeManager
	{
		private static long serverOffsetMillis;

		public static long UnixTimeInMs
		{
			get { return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(); }
		}

		public static long MillisSinceStartup
		{
			get { return (long)(Time.realtimeSinceStartup * 1000.0); }
		}

		/// <summary>
		/// The server's unix time in milliseconds, as last told by UpdateTimer.
		/// </summary>
		public static long CurrentTime
		{
			get { return UnixTimeInMs + serverOffsetMillis; }
		}

		public static void UpdateTimer(long serverTimeMillis)
		{
			serverOffsetMillis = serverTimeMillis - UnixTimeInMs;
		}
	}
}
