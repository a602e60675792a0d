// The start: does the engine's part and no more. It starts the casino server stand-in where the
// url_dict setting says, builds the first scene (the StartupManager), runs frames until the
// program is idle, and acts as a user would on the screens, printing what happens.
//
//   dotnet run --project Player [-- job ...]     jobs: start nonetwork register login loyalty lobby ingame (default: all)
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using CasinoServer;
using Newtonsoft.Json.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
	public const string SEEDED_EMAIL = "player@example.com";
	public const string SEEDED_PASSWORD = "lucky777";
	public const string STREAMING_ASSET_HOST = "ondemand.example";

	static CasinoHost s_server;
	static string s_resourcesRoot;
	static string s_identifier;
	static RuntimePlatform s_platform;
	static bool s_debugBuild;
	static int s_lastLogCount;

	static int Main(string[] args)
	{
		Boot();
		var jobs = new Dictionary<string, Action>
		{
			{ "start", Jobs.Start },
			{ "nonetwork", Jobs.NoNetwork },
			{ "register", Jobs.Register },
			{ "login", Jobs.Login },
			{ "loyalty", Jobs.Loyalty },
			{ "lobby", Jobs.LobbyAndGame },
			{ "ingame", Jobs.InGame },
		};
		ServiceJobs.AddTo(jobs);
		// "seed=N" seeds the debug modal's spins (1 without it); the other words name jobs.
		string seed = args.FirstOrDefault(a => a.StartsWith("seed="));
		if (seed != null)
		{
			ServiceJobs.DebugSeed = int.Parse(seed.Substring("seed=".Length));
			args = args.Where(a => a != seed).ToArray();
		}
		string[] chosen = args.Length > 0 ? args : jobs.Keys.ToArray();
		int failures = 0;
		foreach (string job in chosen)
		{
			Console.WriteLine();
			Console.WriteLine("==== job: " + job);
			try
			{
				jobs[job]();
			}
			catch (Exception e)
			{
				failures++;
				Exception cause = e is TargetInvocationException && e.InnerException != null ? e.InnerException : e;
				Console.WriteLine("job " + job + " stopped: " + (cause is InvalidOperationException ? cause.Message : cause.ToString()));
			}
			if (Scenes.Missing.Count > 0)
			{
				Console.WriteLine("scripts not in this build yet: " + string.Join(", ", Scenes.Missing));
			}
		}
		PrintServerLog();
		s_server.Dispose();
		return failures;
	}

	/// <summary>
	/// The device and the server, once a process: the build settings, the server where the
	/// client's url_dict setting points for this app id (with one registered player), the scenes.
	/// </summary>
	public static void Boot()
	{
		if (s_server != null)
		{
			return;
		}
		JObject settings = JObject.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "PlayerSettings.json")));
		s_identifier = (string)settings["identifier"];
		s_platform = (RuntimePlatform)Enum.Parse(typeof(RuntimePlatform), (string)settings["platform"]);
		s_debugBuild = (bool)settings["debugBuild"];
		EngineHost.SetApplication(s_platform, s_identifier, false, s_debugBuild);

		s_resourcesRoot = EngineHost.ResourcesRoot;
		string url = ServerUrl(s_resourcesRoot, s_identifier);
		var server = new CasinoHost();
		server.CdnRoot = EngineHost.BundlesRoot;
		try
		{
			server.Start(url);
		}
		catch (HttpListenerException)
		{
			// Another program holds the address: this run's copy of the settings points the
			// client at a free port instead.
			server = new CasinoHost();
			server.CdnRoot = EngineHost.BundlesRoot;
			url = "http://127.0.0.1:" + FreePort() + "/";
			s_resourcesRoot = ResourcesWithServer(s_resourcesRoot, s_identifier, url);
			server.Start(url);
		}
		Console.WriteLine("Casino server stand-in at " + url + " for app " + s_identifier);
		// The streaming asset server that HydraOnDemandPaychart's constructor names: its CDN answers.
		ServiceJobs.RedirectHost(STREAMING_ASSET_HOST, new Uri(url + "cdn/"));
		server.CreateAccount(SEEDED_EMAIL, SEEDED_PASSWORD);
		s_server = server;

		Scenes.Register();
		ServiceScenes.Register();
		server.Games.AddRange(Scenes.Games);
	}

	static int FreePort()
	{
		var probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		return port;
	}

	/// <summary>A copy of the resources whose url_dict sends this app to the given address.</summary>
	static string ResourcesWithServer(string source, string identifier, string url)
	{
		string copy = Path.Combine(Path.GetTempPath(), "casino-player", "resources-" + Guid.NewGuid().ToString("N"));
		foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
		{
			string target = Path.Combine(copy, Path.GetRelativePath(source, file));
			Directory.CreateDirectory(Path.GetDirectoryName(target));
			File.Copy(file, target);
		}
		string dictPath = Path.Combine(copy, "url_dict.json");
		JObject dict = JObject.Parse(File.ReadAllText(dictPath));
		foreach (JToken item in dict["items"])
		{
			if ((string)item["bundle_id"] == identifier)
			{
				item["url"] = url;
			}
		}
		File.WriteAllText(dictPath, dict.ToString());
		return copy;
	}

	/// <summary>The resources this run's client reads.</summary>
	public static string ResourcesRoot { get { return s_resourcesRoot; } }

	static string ServerUrl(string resourcesRoot, string identifier)
	{
		JObject dict = JObject.Parse(File.ReadAllText(Path.Combine(resourcesRoot, "url_dict.json")));
		foreach (JToken item in dict["items"])
		{
			if ((string)item["bundle_id"] == identifier)
			{
				return (string)item["url"];
			}
		}
		throw new InvalidOperationException("url_dict has no entry for " + identifier);
	}

	public static CasinoHost Server { get { return s_server; } }

	/// <summary>The app's data folder: one path for the run, as a device keeps one (the app may read it once); a fresh device empties it.</summary>
	static readonly string s_deviceFolder = Path.Combine(Path.GetTempPath(), "casino-player", Guid.NewGuid().ToString("N"));

	/// <summary>A fresh device with this build on it: no objects, empty preferences in an emptied data folder.</summary>
	public static void FreshDevice(string resourcesRoot = null)
	{
		EngineHost.Reset();
		// The stand-in keeps build settings across its reset, and a test may have given it others.
		EngineHost.SetApplication(s_platform, s_identifier, false, s_debugBuild);
		EngineHost.SetInternetReachability(null);
		EngineHost.ResourcesRoot = resourcesRoot ?? s_resourcesRoot;
		if (Directory.Exists(s_deviceFolder))
		{
			Directory.Delete(s_deviceFolder, true);
		}
		Directory.CreateDirectory(s_deviceFolder);
		EngineHost.PersistentDataPath = s_deviceFolder;
		s_lastLogCount = s_server.Log.Count;
	}

	/// <summary>The app as the device opens it: the first scene.</summary>
	public static void Launch()
	{
		SceneManager.LoadScene(Scenes.STARTUP);
	}

	/// <summary>
	/// Runs frames until the condition holds or the program is idle: no server request for a
	/// while. While a request is out, frames run in real time too, since the server answers in
	/// real time; else they run as fast as they can. Frames spent waiting for an answer don't count
	/// against maxFrames for the first 60 s of real time, so a slow machine doesn't run out of them.
	/// </summary>
	public static bool RunUntil(Func<bool> condition, int maxFrames = 600)
	{
		int quietFrames = 0;
		var clock = System.Diagnostics.Stopwatch.StartNew();
		int requests = s_server.Log.Count;
		for (int i = 0; i < maxFrames; i++)
		{
			if (condition != null && condition())
			{
				return true;
			}
			EngineHost.RunFrame();
			bool waiting = WaitForAnswers();
			if (waiting && clock.ElapsedMilliseconds < 60000)
			{
				i--;
			}
			if (s_server.Log.Count != requests)
			{
				requests = s_server.Log.Count;
				quietFrames = 0;
			}
			// A frame spent waiting for an answer is not quiet: the program is idle once its requests are answered.
			else if (condition == null && !waiting && ++quietFrames > 120)
			{
				return true;
			}
		}
		return condition != null && condition();
	}

	public static void RunFrames(int count)
	{
		for (int i = 0; i < count; i++)
		{
			EngineHost.RunFrame();
			WaitForAnswers();
		}
	}

	static bool WaitForAnswers()
	{
		if (BestHTTP.HTTPRequest.InFlight > 0)
		{
			Thread.Sleep(5);
			return true;
		}
		return false;
	}

	public static void RunUntilIdle()
	{
		RunUntil(null);
	}

	public static void PrintServerLog()
	{
		lock (s_server.Log)
		{
			for (int i = s_lastLogCount; i < s_server.Log.Count; i++)
			{
				Console.WriteLine("  server: " + s_server.Log[i]);
			}
			s_lastLogCount = s_server.Log.Count;
		}
	}
}
