// Stand-in for the Unity engine (not the engine's code): the engine's shared random number source.
// A xorshift128 generator; the same seed gives the same sequence, so runs can be repeated.
using System;

namespace UnityEngine
{
	public static class Random
	{
		private static uint s_x;
		private static uint s_y;
		private static uint s_z;
		private static uint s_w;

		static Random()
		{
			InitState(Environment.TickCount);
		}

		// Seeds the generator; the host calls it to make a run repeatable.
		public static void InitState(int seed)
		{
			// Spread the seed over the four words of state (a linear congruential step each), so no word is zero.
			uint s = (uint)seed;
			s_x = s = 1812433253u * (s ^ (s >> 30)) + 1u;
			s_y = s = 1812433253u * (s ^ (s >> 30)) + 2u;
			s_z = s = 1812433253u * (s ^ (s >> 30)) + 3u;
			s_w = 1812433253u * (s ^ (s >> 30)) + 4u;
		}

		private static uint NextUInt()
		{
			uint t = s_x ^ (s_x << 11);
			s_x = s_y;
			s_y = s_z;
			s_z = s_w;
			s_w = s_w ^ (s_w >> 19) ^ t ^ (t >> 8);
			return s_w;
		}

		// A float in 0..1, both ends included.
		public static float value
		{
			get { return (float)(NextUInt() / (double)uint.MaxValue); }
		}

		// A float between min and max, both ends included.
		public static float Range(float min, float max)
		{
			return min + (max - min) * value;
		}

		// An int from min up to but not including max; min itself when the two are equal.
		// With max below min the result lies above max, up to and including min.
		public static int Range(int min, int max)
		{
			long span = (long)max - min;
			if(span == 0)
			{
				return min;
			}
			if(span > 0)
			{
				return (int)(min + NextUInt() % span);
			}
			return (int)(min - NextUInt() % -span);
		}
	}
}
