using System;
using System.IO;
using UnityEngine;

namespace RENNOTIA.Foundation
{
	/// <summary>
	/// The engine's leveled log. A message goes out when its level is at or above the current
	/// threshold in importance (CRITICAL first, TESTING last). Test logs go out only while the
	/// test override is on (the cheat window turns it on) or when forced; they also go to the
	/// debug output window and, when allowed, to the test log file.
	/// </summary>
	public static class PhantomDebug
	{
		public enum DebugLevelEnum
		{
			NONE,
			CRITICAL,
			MAJOR,
			MINOR,
			TRIVIAL,
			VERBOSE,
			TESTING
		}

		private static DebugLevelEnum s_debugLevel = DebugLevelEnum.MINOR;
		private static bool s_testOverrideOn = false;
		private static bool s_allowTestLogOutputToFile = false;
		private static string s_testLogOutputFileName = string.Empty;

		public static DebugLevelEnum DebugLevel
		{
			get { return s_debugLevel; }
			set { s_debugLevel = value; }
		}

		public static void Log(DebugLevelEnum level, string message)
		{
			if (level == DebugLevelEnum.NONE || level > s_debugLevel)
			{
				return;
			}

			if (level == DebugLevelEnum.CRITICAL)
			{
				Debug.LogError(message);
			}
			else if (level == DebugLevelEnum.MAJOR)
			{
				Debug.LogWarning(message);
			}
			else
			{
				Debug.Log(message);
			}
		}

		public static void LogWithTime(DebugLevelEnum level, string message)
		{
			Log(level, PhantomUtil.PhantomGetTimeMS().ToString("0") + "ms: " + message);
		}

		public static void TestLog(string message, bool bForce = false)
		{
			if (!s_testOverrideOn && !bForce)
			{
				return;
			}

			Debug.Log(message);

			if (s_testOverrideOn)
			{
				DebugOutputWindow.AppendLine(message);
			}

			if (s_allowTestLogOutputToFile && !string.IsNullOrEmpty(s_testLogOutputFileName))
			{
				try
				{
					File.AppendAllText(s_testLogOutputFileName, message + Environment.NewLine);
				}
				catch (Exception ex)
				{
					Debug.LogWarning("PhantomDebug: unable to write test log " + s_testLogOutputFileName + ": " + ex.Message);
				}
			}
		}

		public static void SetTestOverrideOn(bool bOn)
		{
			s_testOverrideOn = bOn;
		}

		public static void SetAllowTestLogOutputToFile(bool bAllow)
		{
			s_allowTestLogOutputToFile = bAllow;
		}

		public static void SetTestLogOutputFileName(string fileName)
		{
			s_testLogOutputFileName = fileName;
		}
	}
}
