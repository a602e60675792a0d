// The jobs the Player runs, each as a user would: it reads what the screens show and presses
// their buttons (the button's call to its screen), printing what happens.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Jobs
{
	// 1. Start: network check, telemetry, start-up info, server address, casino info, splash, root screen, lobby.
	public static void Start()
	{
		Program.FreshDevice();
		Program.Launch();
		Program.RunUntil(() => Find("RENNOTIA.Foundation.P4F.GuestPlayRootScreen") != null);
		Say("api url: " + Static("Solmevio.ApiHandler", "API_URL") + ", casino: " + Static("Solmevio.CasinoInfo", "CasinoName"));
		Program.RunUntilIdle();
		ShowState();

		Say("user registers");
		Register("returning@example.com", "returning1");
		Program.RunUntil(InLobby);
		ShowState();
		Program.RunUntilIdle();
		Program.PrintServerLog();

		// A returning player's stored token logs in behind the splash and goes on to the lobby.
		Say("the app is closed and opened again");
		Reopen();
		Program.RunUntil(InLobby);
		ShowState();
		Program.RunUntilIdle();
		Program.PrintServerLog();
	}

	// 1b. No network: the error modal offers only a restart.
	public static void NoNetwork()
	{
		Program.FreshDevice();
		EngineHost.SetInternetReachability(NetworkReachability.NotReachable);
		Program.Launch();
		Program.RunUntilIdle();
		ShowState();
		EngineHost.SetInternetReachability(null);
		Say("network back; user presses Exit");
		Press(Find("Solmevio.DefaultModal"), "SingleButtonHandler");
		Program.RunUntil(() => Find("RENNOTIA.Foundation.P4F.GuestPlayRootScreen") != null);
		Program.RunUntilIdle();
		ShowState();
		Program.PrintServerLog();
	}

	// 2. Register: a bad address reaches the error modal; a good one the lobby.
	public static void Register()
	{
		Program.FreshDevice();
		Program.Launch();
		Program.RunUntil(() => Find("RENNOTIA.Foundation.P4F.GuestPlayRootScreen") != null);
		Program.RunUntilIdle();
		Register("not-an-address", "password1");
		Program.RunUntilIdle();
		ShowState();
		Press(Find("Solmevio.DefaultModal"), "SingleButtonHandler");
		Register("newplayer@example.com", "password1");
		Program.RunUntil(InLobby);
		ShowState();
		Program.PrintServerLog();
	}

	// 2b. Log in: a wrong password reaches the code's error path, the right one the lobby; the next start logs in by token.
	public static void Login()
	{
		Program.FreshDevice();
		Program.Launch();
		Program.RunUntil(() => Find("RENNOTIA.Foundation.P4F.GuestPlayRootScreen") != null);
		Program.RunUntilIdle();
		LogIn(Program.SEEDED_EMAIL, "wrong-password");
		Program.RunUntilIdle();
		ShowState();
		Say("user presses OK");
		Press(Find("Solmevio.DefaultModal"), "SingleButtonHandler");
		LogIn(Program.SEEDED_EMAIL, Program.SEEDED_PASSWORD);
		Program.RunUntil(InLobby);
		ShowState();

		Say("the app is closed and opened again: auth by the stored token");
		Reopen();
		Program.RunUntil(InLobby);
		ShowState();
		Program.PrintServerLog();
	}

	// 3. Loyalty start: the native side asks for a loyalty start; link screen, a wrong PIN, a right one, and cancel.
	public static void Loyalty()
	{
		string nativeResources = NativeBuildResources();
		Program.FreshDevice(nativeResources);
		Program.Launch();
		Program.RunFrames(1);
		Say("native side sends the start-up message (loyalty)");
		Send(Find("Solmevio.NativeStartupHelper"), "p4fStartup", "{\"app_id\":\"" + Application.identifier + "\",\"start_type\":\"LOYALTY\"}");
		Program.RunUntil(() => Find("RENNOTIA.Foundation.P4F.GuestPlayRootScreen") != null);
		Program.RunUntilIdle();
		LogIn(Program.SEEDED_EMAIL, Program.SEEDED_PASSWORD);
		Program.RunUntil(() => Find("Solmevio.LoyaltyLinkScreen") != null);
		ShowState();
		var states = (System.Collections.IEnumerable)Static("Solmevio.CasinoInfo", "StateData");
		Say("casino's states: " + (states == null ? "none" : string.Join(", ", states.Cast<object>().Select(state => Get(state, "state_name")))));
		Component link = Find("Solmevio.LoyaltyLinkScreen");
		Fill(link, "username", "700100");
		Fill(link, "password", "0000");
		Say("user links with a wrong PIN");
		Press(link, "OnLogin");
		Program.RunUntilIdle();
		ShowState();
		Press(Find("Solmevio.DefaultModal"), "SingleButtonHandler");
		Fill(link, "password", "1234");
		Say("user links with the right PIN");
		Press(link, "OnLogin");
		Program.RunUntilIdle();
		ShowState();
		Say("club account on the server: " + Program.Server.FindAccount(Program.SEEDED_EMAIL).LoyaltyId);
		Program.PrintServerLog();

		Say("user presses Cancel on the link screen");
		int casinoInfoRequests = Program.Server.Log.Count(line => line.StartsWith("GET /api/v1/casino_ident/"));
		Press(Find("Solmevio.LoyaltyLinkScreen"), "OnCancel");
		Program.RunUntil(() => Program.Server.Log.Count(line => line.StartsWith("GET /api/v1/casino_ident/")) > casinoInfoRequests);
		Program.RunUntilIdle();
		Say("start-up ran again");
		ShowState();
		Program.PrintServerLog();
	}

	// 4. Lobby: the games list, a locked game, launching a game, back to the lobby.
	public static void LobbyAndGame()
	{
		var games = LogInToLobby();
		Say("lobby lists " + games.Count + " games: " + string.Join(", ", games.Select(g => Get(g, "DisplayName") + " (level " + Get(g, "LevelUnlocked") + ")")));

		Program.RunUntil(() => ((Component)Get(Find("Solmevio.BottomBar"), "collectButton")).gameObject.activeSelf);
		Say("bonus button shown; credits " + Static("Solmevio.PlayerInfo", "Credits"));
		Say("user collects the bonus");
		Press(Find("Solmevio.BottomBar"), "CollectBonus");
		Program.RunUntilIdle();
		ShowState();

		Component menu = Find("RENNOTIA.Foundation.UI.GameMenu");
		object locked = games.FirstOrDefault(g => (int)Get(g, "LevelUnlocked") > 1);
		if (locked != null)
		{
			Say("user taps " + Get(locked, "DisplayName"));
			Call(menu, "SelectGame", locked);
			Program.RunFrames(2);
			ShowState();
			Press(Find("Solmevio.DefaultModal"), "SingleButtonHandler");
		}
		object open = games.First(g => (int)Get(g, "LevelUnlocked") <= 1);
		Say("user taps " + Get(open, "DisplayName"));
		Call(menu, "SelectGame", open);
		Program.RunUntil(() => !(bool)Static("Solmevio.Play4FunLoading", "IsLoadingGame"), 3000);
		Program.RunUntilIdle();
		ShowState();

		Say("user goes back to the lobby");
		CallStatic("Solmevio.Play4FunLoading", "LoadLobby");
		Program.RunUntil(InLobby);
		Program.RunFrames(2);
		ShowState();
		Program.PrintServerLog();
	}

	// 5. In a game: the dashboard, a spin's bet and win submitted to the server, the balance shown;
	// auto-spin and turbo; the game's pay table opened, paged on and back and closed; back to the lobby.
	/// <summary>A fresh device, the seeded player logs in, and the lobby lists its games.</summary>
	static List<object> LogInToLobby()
	{
		Program.FreshDevice();
		Program.Launch();
		Program.RunUntil(() => Find("RENNOTIA.Foundation.P4F.GuestPlayRootScreen") != null);
		Program.RunUntilIdle();
		LogIn(Program.SEEDED_EMAIL, Program.SEEDED_PASSWORD);
		Program.RunUntil(InLobby);
		Program.RunUntil(() => Get(Find("Solmevio.Lobby"), "Games") != null);
		var games = ((System.Collections.IEnumerable)Get(Find("Solmevio.Lobby"), "Games")).Cast<object>().ToList();
		return games;
	}

	public static void InGame()
	{
		var games = LogInToLobby();
		object game = games.First(g => (string)Get(g, "AdminName") == IN_GAME);
		Say("user taps " + Get(game, "DisplayName"));
		Call(Find("RENNOTIA.Foundation.UI.GameMenu"), "SelectGame", game);
		Program.RunUntil(() => Find("Solmevio.InGameDashboard") != null && !(bool)Static("Solmevio.Play4FunLoading", "IsLoadingGame"), 3000);
		Program.RunUntilIdle();
		ShowState();
		Component dashboard = Find("Solmevio.InGameDashboard");
		if (dashboard == null)
		{
			throw new InvalidOperationException("the game's dashboard is not showing");
		}
		Component award = Find("Solmevio.CreditAwardModal");
		if (award != null)
		{
			Say("a credit award shows; user collects it");
			Press(award, "AwardTapped");
			Program.RunUntil(() => Find("Solmevio.CreditAwardModal") == null);
			Program.RunUntilIdle();
			Program.RunUntil(() => ShownCredits(dashboard) == (long)Static("Solmevio.PlayerInfo", "Credits"), 3000);
		}
		ShowDashboard(dashboard);

		Say("user presses spin");
		SpinAndShow(dashboard, () => Press(dashboard, "HandleSpinButton"), 1);

		Say("user opens auto-spin and picks 10 spins");
		Press(dashboard, "HandleAutoSpinButton");
		var cells = ((System.Collections.IEnumerable)Get(Get(dashboard, "autoSpinOptionList"), "cells")).Cast<Component>().ToList();
		Component ten = cells.First(c => (int)Get(c, "SpinCount") == 10);
		Say("auto-spin options: " + string.Join(", ", cells.Select(c => Get(Get(c, "spinCountText"), "text"))));
		AutoSpins(dashboard, () => Press(ten, "ButtonPressed"), 3);

		Say("user turns turbo on and starts auto-spin again");
		AutoSpins(dashboard, () =>
		{
			CallStaticWith("Solmevio.P4FSGSlotGameController", "StartTurbo");
			Press(dashboard, "HandleAutoSpinButton");
			Press(ten, "ButtonPressed");
		}, 3);
		CallStaticWith("Solmevio.P4FSGSlotGameController", "EndTurbo");

		// The pay table opens on the request a paytable button sends (this family's own menu button
		// is a retail dashboard button, which the app leaves off); the game's own page buttons page
		// it and its close button goes back to the reels.
		Component slot = Find("RENNOTIA.Foundation.Slot.SlotGame");
		Action shows = () =>
		{
			Program.RunFrames(30);
			Say("the game shows " + ("SHOWING_PAYCHARTS".Equals("" + Get(slot, "m_eRenderState")) ? "its pay table, page " + ((int)Get(slot, "m_iCurrentPaychartIndex") + 1) + " of " + Get(slot, "m_iNumberOfPaycharts") : "" + Get(slot, "m_eRenderState")));
		};
		Say("user asks for the game's pay table");
		ServiceJobs.BroadcastSlotEvent("RENNOTIA.Foundation.Slot.SlotEventRequestPayglassExternal");
		shows();
		foreach (string button in new[] { "nextPageButton", "previousPageButton", "closeMenuButton" })
		{
			Say("user taps the game's " + button);
			ServiceJobs.Tap(ServiceJobs.OnScreen(Get(slot, button)));
			shows();
		}

		Say("user goes back to the lobby");
		Press(dashboard, "HandleLobbyButton");
		Program.RunUntil(InLobby, 3000);
		Program.RunFrames(2);
		ShowState();
		Program.PrintServerLog();
	}

	const string IN_GAME = "reelsofdublin";

	/// <summary>Does what starts the spin(s), waits for the server's answer to each and shows what the server kept and the dashboard shows.</summary>
	static void SpinAndShow(Component dashboard, Action start, int count)
	{
		int before = SpinsSubmitted();
		long balance = Program.Server.FindAccount(Program.SEEDED_EMAIL).Credits;
		start();
		for (int i = 1; i <= count; i++)
		{
			if (!Program.RunUntil(() => SpinsSubmitted() >= before + i && !(bool)Scenes.FindType("StaticClient").GetMethod("GetWaitingForServerResponse").Invoke(null, null), 6000))
			{
				throw new InvalidOperationException("no spin reached the server");
			}
			CasinoServer.Spin spin = Program.Server.FindAccount(Program.SEEDED_EMAIL).Spins[before + i - 1];
			Say("spin submitted: bet " + spin.Bet + ", win " + spin.Win + "; server balance " + balance + " -> " + spin.CreditsAfter + (spin.CreditsAfter - balance != spin.Win - spin.Bet ? " (level-up bonus " + (spin.CreditsAfter - balance - spin.Win + spin.Bet) + ")" : string.Empty));
			balance = spin.CreditsAfter;
			// The dashboard counts the win up to the balance.
			Program.RunUntil(() => ShownCredits(dashboard) == spin.CreditsAfter, 3000);
			ShowDashboard(dashboard);
		}
	}

	static long ShownCredits(Component dashboard)
	{
		long credits;
		return long.TryParse(((string)Get(Get(dashboard, "creditsText"), "text") ?? string.Empty).Replace(",", string.Empty), out credits) ? credits : -1;
	}

	/// <summary>Auto-spin until that many spins reached the server; the user stops it and waits for the last spin to end.</summary>
	static void AutoSpins(Component dashboard, Action start, int count)
	{
		int before = SpinsSubmitted();
		long balance = Program.Server.FindAccount(Program.SEEDED_EMAIL).Credits;
		start();
		Say("auto-spin " + (Static("Solmevio.P4FSGSlotGameController", "AutoSpinActive") is true ? "running" : "stopped") + ", turbo " + (Static("Solmevio.P4FSGSlotGameController", "TurboActive") is true ? "on" : "off"));
		// A level-up screen holds the auto-spin until the user closes it.
		Program.RunUntil(() => SpinsSubmitted() >= before + count || Find("Solmevio.Play4FunLevelUp") != null, 20000);
		CloseLevelUp();
		Program.RunUntil(() => SpinsSubmitted() >= before + count, 20000);
		Say("user stops auto-spin");
		Press(dashboard, "HandleAutoSpinButton");
		Program.RunUntil(() => !(bool)Static("Solmevio.P4FSGSlotGameController", "SpinInProgress") && !(bool)Scenes.FindType("StaticClient").GetMethod("GetWaitingForServerResponse").Invoke(null, null), 6000);
		List<CasinoServer.Spin> spins = Program.Server.FindAccount(Program.SEEDED_EMAIL).Spins.Skip(before).ToList();
		CloseLevelUp();
		foreach (CasinoServer.Spin spin in spins)
		{
			Say("spin submitted: bet " + spin.Bet + ", win " + spin.Win + "; server balance " + balance + " -> " + spin.CreditsAfter + (spin.CreditsAfter - balance != spin.Win - spin.Bet ? " (level-up bonus " + (spin.CreditsAfter - balance - spin.Win + spin.Bet) + ")" : string.Empty));
			balance = spin.CreditsAfter;
		}
		Program.RunUntil(() => ShownCredits(dashboard) == balance, 3000);
		Say("auto-spin " + (Static("Solmevio.P4FSGSlotGameController", "AutoSpinActive") is true ? "running" : "stopped") + " after " + spins.Count + " spins");
		ShowDashboard(dashboard);
	}

	static void CloseLevelUp()
	{
		Component levelUp = Find("Solmevio.Play4FunLevelUp");
		if (levelUp != null)
		{
			Say("the level-up screen shows: level " + Static("Solmevio.PlayerInfo", "Level") + "; user closes it");
			Press(levelUp, "Close");
			Program.RunUntil(() => !(bool)Static("Solmevio.ModalManager", "ModalIsActive"), 600);
		}
	}

	static int SpinsSubmitted()
	{
		return Program.Server.FindAccount(Program.SEEDED_EMAIL).Spins.Count;
	}

	static void ShowDashboard(Component dashboard)
	{
		Say("dashboard: credits " + Get(Get(dashboard, "creditsText"), "text") + ", bet " + Get(Get(dashboard, "totalBetText"), "text") + ", win " + Get(Get(dashboard, "winText"), "text") + "; player credits " + Static("Solmevio.PlayerInfo", "Credits"));
	}

	static void CallStaticWith(string type, string method, params object[] args)
	{
		Scenes.FindType(type).GetMethod(method, BindingFlags.Static | BindingFlags.Public).Invoke(null, args);
	}

	// ---- what the user does ----

	static void Register(string email, string password)
	{
		Component screen = Find("RENNOTIA.Foundation.P4F.GuestPlayRootScreen");
		Fill(screen, "username", email);
		Fill(screen, "password", password);
		Say("user registers as " + email);
		Press(screen, "OnRegister");
	}

	static void LogIn(string email, string password)
	{
		Component screen = Find("RENNOTIA.Foundation.P4F.GuestPlayRootScreen");
		Fill(screen, "username", email);
		Fill(screen, "password", password);
		Say("user logs in as " + email + " / " + password);
		Press(screen, "OnLogin");
	}

	/// <summary>The app closed and opened again on the same device: its preferences stay.</summary>
	internal static void Reopen()
	{
		// The stand-in's reset clears the preferences of the folder it is given, so it is given
		// another one and the device's folder is read again afterwards.
		PlayerPrefs.Save();
		string device = EngineHost.PersistentDataPath;
		EngineHost.PersistentDataPath = Path.Combine(Path.GetTempPath(), "casino-player", "reset");
		EngineHost.Reset();
		EngineHost.PersistentDataPath = device;
		Program.Launch();
	}

	static bool InLobby()
	{
		// The lobby shows once it has started and has its games.
		return SceneManager.GetActiveScene().name == Scenes.LOBBY && Get(Find("Solmevio.Lobby"), "Games") != null;
	}

	/// <summary>What a user sees: the scene, the screen on top, the splash, any dialog, the balance.</summary>
	static void ShowState()
	{
		Say("scene " + SceneManager.GetActiveScene().name);
		Component root = Find("RENNOTIA.Foundation.P4F.GuestPlayRootScreen");
		if (root != null)
		{
			Say("screen: Guest Play Root Screen");
		}
		Component link = Find("Solmevio.LoyaltyLinkScreen");
		if (link != null)
		{
			Say("screen: Loyalty Link Screen");
		}
		Component splash = Find("Solmevio.SplashScreen");
		Say("splash " + (splash != null ? "showing" : "hidden"));
		Component modal = Find("Solmevio.DefaultModal");
		if (modal != null)
		{
			Say("dialog: \"" + Get(Get(modal, "errorHeaderText"), "text") + "\" - \"" + Get(Get(modal, "errorBoddyText"), "text") + "\"");
		}
		if ((bool)(Static("Solmevio.PlayerInfo", "IsLoggedIn") ?? false))
		{
			Say("player " + Static("Solmevio.PlayerInfo", "PlayerID") + " level " + Static("Solmevio.PlayerInfo", "Level") + " credits " + Static("Solmevio.PlayerInfo", "Credits"));
		}
		SayPlaying();
	}

	/// <summary>The game being played, once it has said it has loaded; a game still loading is named as such.</summary>
	internal static void SayPlaying()
	{
		object game = Static("Solmevio.Play4FunLoading", "ActiveGameName");
		if (game != null)
		{
			Say(((bool)Static("Solmevio.Play4FunLoading", "IsLoadingGame") ? "still loading " : "playing ") + game);
		}
	}

	internal static void Say(string text)
	{
		Console.WriteLine("-> " + text);
	}

	/// <summary>A copy of the resources without the standalone marker: the build the native app embeds.</summary>
	static string NativeBuildResources()
	{
		string source = Program.ResourcesRoot;
		string copy = Path.Combine(Path.GetTempPath(), "casino-player", "native-resources");
		if (Directory.Exists(copy))
		{
			Directory.Delete(copy, true);
		}
		foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
		{
			string target = Path.Combine(copy, Path.GetRelativePath(source, file));
			Directory.CreateDirectory(Path.GetDirectoryName(target));
			File.Copy(file, target);
		}
		foreach (string marker in Directory.GetFiles(copy, "StandAloneBuild.*"))
		{
			File.Delete(marker);
		}
		return copy;
	}

	// ---- reaching the scripts by name, as the engine's scene files do ----

	internal static Component Find(string type)
	{
		Type t = Scenes.FindType(type);
		return t == null ? null : (Component)UnityEngine.Object.FindObjectOfType(t);
	}

	internal static object Static(string type, string member)
	{
		Type t = Scenes.FindType(type);
		if (t == null)
		{
			return null;
		}
		PropertyInfo property = t.GetProperty(member, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy);
		return property != null ? property.GetValue(null) : null;
	}

	internal static object Get(object target, string member)
	{
		if (target == null)
		{
			return null;
		}
		PropertyInfo property = target.GetType().GetProperty(member, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		if (property != null)
		{
			return property.GetValue(target);
		}
		FieldInfo field = Scenes.Field(target.GetType(), member);
		return field != null ? field.GetValue(target) : null;
	}

	static void Fill(Component screen, string inputField, string text)
	{
		if (screen == null)
		{
			throw new InvalidOperationException("the screen to type into is not showing");
		}
		object input = Get(screen, inputField);
		input.GetType().GetProperty("text").SetValue(input, text);
	}

	/// <summary>A button press: the call its click is wired to.</summary>
	static void Press(Component target, string method)
	{
		if (target == null)
		{
			Say("nothing to press for " + method);
			return;
		}
		Call(target, method);
	}

	static void Send(Component target, string method, string message)
	{
		Call(target, method, message);
	}

	static void Call(Component target, string method, params object[] args)
	{
		if (target == null)
		{
			throw new InvalidOperationException("nothing on screen takes " + method);
		}
		MethodInfo info = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		info.Invoke(target, args);
	}

	static void CallStatic(string type, string method)
	{
		Scenes.FindType(type).GetMethod(method, BindingFlags.Static | BindingFlags.Public).Invoke(null, new object[0]);
	}
}
