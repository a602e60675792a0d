using System.Diagnostics;
using UnityEngine;

namespace Solmevio
{
	public static class Assert
	{
		public static void Fail(string message)
		{
			UnityEngine.Debug.LogError("Assert failed: " + message);

			#if UNITY_EDITOR
			if (UnityEditor.EditorApplication.isPlaying)
			{
				UnityEditor.EditorApplication.isPlaying = false;
			}
			#endif
		}

		[Conditional("DEBUG")]
		public static void Debug(bool condition, string message)
		{
			if (!condition)
			{
				Fail(message);
			}
		}

		public static void Release(bool condition, string message)
		{
			if (!condition)
			{
				Fail(message);
			}
		}
	}
}
