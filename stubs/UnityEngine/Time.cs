// Stand-in for the Unity engine (not the engine's code): frame time. Each frame advances by the
// fixed step the host sets (EngineHost.SetFrameStep), so runs are deterministic.
namespace UnityEngine
{
	public sealed class Time
	{
		internal static double s_Time;
		internal static double s_Realtime;
		internal static float s_DeltaTime;
		internal static int s_FrameCount;

		public static float time
		{
			get { return (float)s_Time; }
		}

		public static float deltaTime
		{
			get { return s_DeltaTime; }
		}

		// Time has no scale here, so the unscaled step is the step.
		public static float unscaledDeltaTime
		{
			get { return s_DeltaTime; }
		}

		public static float smoothDeltaTime
		{
			get { return s_DeltaTime; }
		}

		// Frames run so far; the first frame is frame 1.
		public static int frameCount
		{
			get { return s_FrameCount; }
		}

		public static float realtimeSinceStartup
		{
			get { return (float)s_Realtime; }
		}

		internal static void Advance(float step)
		{
			s_FrameCount++;
			s_DeltaTime = step;
			s_Time += step;
			s_Realtime += step;
		}

		internal static void Reset()
		{
			s_Time = s_Realtime = 0;
			s_DeltaTime = 0f;
			s_FrameCount = 0;
		}
	}
}
