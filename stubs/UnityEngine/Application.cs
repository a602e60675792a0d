// Stand-in for the Unity engine (not the engine's code): the running application. Build settings
// (platform, identifier) come from the host; the network state is this machine's.
using System;
using System.IO;
using System.Net.NetworkInformation;

namespace UnityEngine
{
	public enum RuntimePlatform
	{
		IPhonePlayer = 8,
		Android = 11,
		LinuxPlayer = 13,
		MetroPlayerX86 = 18,
		MetroPlayerX64 = 19,
		MetroPlayerARM = 20,
		WSAPlayerX86 = 18,
		WSAPlayerX64 = 19,
		WSAPlayerARM = 20
	}

	public enum NetworkReachability
	{
		NotReachable,
		ReachableViaCarrierDataNetwork,
		ReachableViaLocalAreaNetwork
	}

	public sealed class Application
	{
		public delegate void LogCallback(string condition, string stackTrace, LogType type);

		public static event LogCallback logMessageReceived;

		static RuntimePlatform s_Platform = RuntimePlatform.LinuxPlayer;
		static string s_Identifier = "com.standin.player";
		static bool s_IsEditor;
		static NetworkReachability? s_Reachability;

		public static RuntimePlatform platform
		{
			get { return s_Platform; }
		}

		public static string identifier
		{
			get { return s_Identifier; }
		}

		public static bool isEditor
		{
			get { return s_IsEditor; }
		}

		public static bool isWebPlayer
		{
			get { return false; }
		}

		public static bool runInBackground { get; set; }

		public static int targetFrameRate { get; set; } = -1;

		public static string persistentDataPath
		{
			get { return EngineHost.PersistentDataPath; }
		}

		public static string temporaryCachePath
		{
			get { return Path.Combine(EngineHost.PersistentDataPath, "cache"); }
		}

		// Reachable when this machine has a network interface up besides the loopback one, unless the host says otherwise.
		public static NetworkReachability internetReachability
		{
			get
			{
				if (s_Reachability.HasValue)
					return s_Reachability.Value;
				foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
					if (ni.OperationalStatus == OperationalStatus.Up && ni.NetworkInterfaceType != NetworkInterfaceType.Loopback)
						return NetworkReachability.ReachableViaLocalAreaNetwork;
				return NetworkReachability.NotReachable;
			}
		}

		// Only recorded for the host (EngineHost.OpenedURLs); nothing is opened.
		public static void OpenURL(string url)
		{
			EngineHost.s_OpenedURLs.Add(url);
			Debug.Log("OpenURL: " + url);
		}

		// Only recorded for the host (EngineHost.QuitRequested), which ends the run.
		public static void Quit()
		{
			EngineHost.QuitRequested = true;
		}

		internal static void RaiseLogMessage(string condition, string stackTrace, LogType type)
		{
			LogCallback handler = logMessageReceived;
			if (handler != null)
				handler(condition, stackTrace, type);
		}

		internal static void Configure(RuntimePlatform platform, string identifier, bool isEditor)
		{
			s_Platform = platform;
			s_Identifier = identifier;
			s_IsEditor = isEditor;
		}

		internal static void SetReachability(NetworkReachability? reachability)
		{
			s_Reachability = reachability;
		}

		internal static void Reset()
		{
			logMessageReceived = null;
		}
	}
}
