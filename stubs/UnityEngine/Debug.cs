// Stand-in for the Unity engine (not the engine's code): the log. Messages go to standard output,
// warnings and errors to standard error, and every one to Application.logMessageReceived.
using System;

namespace UnityEngine
{
	public enum LogType
	{
		Error,
		Assert,
		Warning,
		Log,
		Exception
	}

	public sealed class Debug
	{
		// A released build unless the host says otherwise (EngineHost.SetApplication).
		static bool s_IsDebugBuild;

		public static bool isDebugBuild
		{
			get { return s_IsDebugBuild; }
			internal set { s_IsDebugBuild = value; }
		}

		public static void Log(object message)
		{
			Write(LogType.Log, ToText(message), null);
		}

		public static void Log(object message, Object context)
		{
			Write(LogType.Log, ToText(message), null);
		}

		public static void LogWarning(object message)
		{
			Write(LogType.Warning, ToText(message), null);
		}

		public static void LogError(object message)
		{
			Write(LogType.Error, ToText(message), null);
		}

		public static void LogError(object message, Object context)
		{
			Write(LogType.Error, ToText(message), null);
		}

		public static void LogException(Exception exception)
		{
			Write(LogType.Exception, exception.GetType().Name + ": " + exception.Message, exception.StackTrace ?? string.Empty);
		}

		// Pausing the editor: there is no editor, so nothing happens.
		public static void Break()
		{
		}

		static string ToText(object message)
		{
			return message == null ? "Null" : message.ToString();
		}

		static void Write(LogType type, string message, string stackTrace)
		{
			if (stackTrace == null)
				stackTrace = type == LogType.Log ? string.Empty : Environment.StackTrace;
			if (type == LogType.Log)
				Console.Out.WriteLine(message);
			else
				Console.Error.WriteLine(type + ": " + message + (type == LogType.Exception ? Environment.NewLine + stackTrace : string.Empty));
			Application.RaiseLogMessage(message, stackTrace, type);
		}
	}
}
