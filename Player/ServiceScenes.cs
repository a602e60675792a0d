// The engine's part for the app's services: what the prefabs of the store, award, event, offer,
// rate-us, guest play and debug modals hold. Each is built as Scenes builds its prefabs (the
// scripts with their engine references filled); here the references to the game's own parts are
// added (a store's package buttons, a panel's scripts) and the texts the prefabs' labels carry.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

static class ServiceScenes
{
	public static void Register()
	{
		EngineHost.RegisterPrefab("Prefabs/Play4FunBuyCredits", () =>
		{
			GameObject root = Prefab("Play4FunBuyCredits", "Solmevio.BuyCreditsModal");
			SetList(root, "Solmevio.BuyCreditsModal", "storePackages", "Solmevio.BuyCreditButton", "Package ", 6, true);
			return root;
		});
		// The bottom bar's event widgets: only the spin-to-win one has a counter label.
		EngineHost.RegisterPrefab("Prefabs/LobbyActiveEventDisplay", () =>
		{
			GameObject root = Prefab("LobbyActiveEventDisplay", "Solmevio.LobbyActiveEventDisplay");
			Set(Scenes.Script(root, "Solmevio.LobbyActiveEventDisplay"), "eventCounterText", null);
			return root;
		});
		EngineHost.RegisterPrefab("Prefabs/LobbySpin2WinDisplay", () => Prefab("LobbySpin2WinDisplay", "Solmevio.LobbyActiveEventDisplay"));
		EngineHost.RegisterPrefab("Prefabs/CreditAwardModal", () => Prefab("CreditAwardModal", "Solmevio.CreditAwardModal"));
		EngineHost.RegisterPrefab("Prefabs/Play4FunCollectBonus", () => Prefab("Play4FunCollectBonus", "Solmevio.Play4FunCollectBonus"));
		EngineHost.RegisterPrefab("Prefabs/Play4FunLevelUp", () => Prefab("Play4FunLevelUp", "Solmevio.Play4FunLevelUp"));
		EngineHost.RegisterPrefab("Prefabs/HotOfferModal", () =>
		{
			GameObject root = Prefab("HotOfferModal", "Solmevio.HotOfferModal");
			Label(root, "Solmevio.HotOfferModal", "purchaseButtonText", "BUY FOR {0}");
			return root;
		});
		EngineHost.RegisterPrefab("Prefabs/SneakPeekModal", () =>
		{
			GameObject root = Prefab("SneakPeekModal", "Solmevio.SneakPeekModal");
			// The meter fill is drawn by an image.
			GameObject fill = AddEngine(new GameObject("newSneakPeekMeterFill", typeof(RectTransform)), "UnityEngine.UI.Image");
			fill.transform.SetParent(root.transform, false);
			Set(Scenes.Script(root, "Solmevio.SneakPeekModal"), "newSneakPeekMeterFill", fill.GetComponent(EngineType("UnityEngine.UI.Image")));
			return root;
		});
		foreach (string ending in new[] { "Ended", "Congrats", "MinBet" })
		{
			string name = "Spin2WinModal-" + ending;
			EngineHost.RegisterPrefab("Prefabs/" + name, () => Spin2WinPrefab(name, "Solmevio.Spin2WinModal", null, true));
		}
		EngineHost.RegisterPrefab("Prefabs/Spin2WinModal-1Game", () => Spin2WinPrefab("Spin2WinModal-1Game", "Solmevio.Spin2WinModal1Game", "Spin {0} times on {1} by {2} to win {3} credits!", true));
		EngineHost.RegisterPrefab("Prefabs/Spin2WinModal-2Games", () =>
		{
			GameObject root = Spin2WinPrefab("Spin2WinModal-2Games", "Solmevio.Spin2WinModal2Game", "Spin {0} times on {1} or {2} by {3} to win {4} credits!", true);
			SetList(root, "Solmevio.Spin2WinModal2Game", "SlotImages", "UnityEngine.UI.Image", "Slot Image ", 2, false);
			return root;
		});
		EngineHost.RegisterPrefab("Prefabs/Spin2WinModal-3Games", () => Spin2WinPrefab("Spin2WinModal-3Games", "Solmevio.Spin2WinModal3Game", "Spin {0} times on the offer's games by {1} to win {2} credits!", true));
		EngineHost.RegisterPrefab("Prefabs/Spin2WinModal-Chained", () =>
		{
			GameObject root = Spin2WinPrefab("Spin2WinModal-Chained", "Solmevio.Spin2WinModalChained", "Spin {0} times on {1} to win {2} credits!", false);
			Label(root, "Solmevio.Spin2WinModalChained", "BottomTextWithMinBet", "Bet at least {0} by {1}");
			Label(root, "Solmevio.Spin2WinModalChained", "BottomTextWithoutMinBet", "Play by {0}");
			return root;
		});
		foreach (string nag in new[] { "EarnNagModal", "LinkNagModal", "PointsAwardedModal" })
		{
			string script = "Solmevio." + nag;
			EngineHost.RegisterPrefab("Prefabs/LoyaltyModal/" + nag, () => Prefab(nag, script));
		}
		EngineHost.RegisterPrefab("Prefabs/Play4FunRateUsModal", () =>
		{
			GameObject root = Prefab("Play4FunRateUsModal", "Solmevio.Play4FunRateUsModal");
			Component modal = Scenes.Script(root, "Solmevio.Play4FunRateUsModal");
			Component good = Child(root, "Good", "Solmevio.Play4FunRateUsGood");
			Component bad = Child(root, "Bad", "Solmevio.Play4FunRateUsBad");
			if (good == null || bad == null)
			{
				return root;
			}
			AddEngine(bad.gameObject, "UnityEngine.UI.ToggleGroup");
			Set(modal, "goodPanel", good);
			Set(modal, "badPanel", bad);
			Label(good.gameObject, "Solmevio.Play4FunRateUsGood", "subheader", "Rate us and get {0} credits!");
			Label(bad.gameObject, "Solmevio.Play4FunRateUsBad", "subheader", "Tell us what's wrong and get {0} credits");
			GameObject option = AddEngine(new GameObject("Option"), "UnityEngine.UI.Toggle");
			AddEngine(new GameObject("Label"), "UnityEngine.UI.Text").transform.SetParent(option.transform, false);
			option.transform.SetParent(bad.transform, false);
			Set(bad, "optionPrefab", option);
			return root;
		});
		// The guest bar is the in-game dashboard's kind: it holds the same parts. The guest modals'
		// labels carry the prefab's own texts, which Show keeps when given none.
		EngineHost.RegisterPrefab("Prefabs/GuestPlayDashboard", () =>
		{
			GameObject bar = Prefab("GuestPlayDashboard", "GuestPlayBar");
			Scenes.WireDashboard(Scenes.Script(bar, "GuestPlayBar"));
			return bar;
		});
		EngineHost.RegisterPrefab("prefabs/GuestPlayGetCredits", () =>
		{
			GameObject root = Prefab("GuestPlayGetCredits", "GuestPlayGetCredits");
			Label(root, "GuestPlayGetCredits", "messageTitleText", "Log in or register to get more credits!");
			return root;
		});
		EngineHost.RegisterPrefab("prefabs/GuestPlayOutOfCredits", () =>
		{
			GameObject root = Prefab("GuestPlayOutOfCredits", "GuestPlayOutOfCredits");
			Label(root, "GuestPlayOutOfCredits", "titleText", "Out of Credits");
			Label(root, "GuestPlayOutOfCredits", "messageTitleText", "Log in or register to keep playing!");
			return root;
		});
		EngineHost.RegisterPrefab("prefabs/GuestPlayLevelUP", () =>
		{
			GameObject root = Prefab("GuestPlayLevelUP", "GuestPlayLevelUP");
			Label(root, "GuestPlayLevelUP", "messageTitleText", "Log in or register to keep your level!");
			return root;
		});
		EngineHost.RegisterPrefab("Prefabs/DebugModal", () =>
		{
			// It stays through the scene loads of the games it runs (the Persistant script).
			GameObject root = Prefab("DebugModal", "Solmevio.DebugModal", "Persistant");
			GameObject console = (GameObject)Get(Scenes.Script(root, "Solmevio.DebugModal"), "console");
			if (console != null)
			{
				AddEngine(new GameObject("Console Text"), "UnityEngine.UI.Text").transform.SetParent(console.transform, false);
			}
			return root;
		});
	}

	/// <summary>
	/// The lobby's bottom bar: its event widgets are made from the widget prefab, into containers
	/// laid out in a row, shrinking along the bar's curve when a widget closes.
	/// </summary>
	public static void WireBottomBar(Component bar)
	{
		if (bar == null)
		{
			return;
		}
		AddEngine(bar.gameObject, "UnityEngine.UI.HorizontalLayoutGroup");
		foreach (string kind in new[] { "sneakPeek", "hotOffer", "spin2Win" })
		{
			AddEngine(((Component)Get(bar, kind + "Container")).gameObject, "UnityEngine.UI.LayoutElement");
		}
		Component widget = Scenes.Script(Resources.Load<GameObject>("Prefabs/LobbyActiveEventDisplay"), "Solmevio.LobbyActiveEventDisplay");
		Set(bar, "sneakPeekPrefab", widget);
		Set(bar, "activeEventPrefab", widget);
		Set(bar, "spin2WinPrefab", Scenes.Script(Resources.Load<GameObject>("Prefabs/LobbySpin2WinDisplay"), "Solmevio.LobbyActiveEventDisplay"));
		Set(bar, "lobbyWidgetLerpCurve", new AnimationCurve(new Keyframe(0f, 1f), new Keyframe(1f, 0f)));
	}

	/// <summary>The chained layout shows its minimum bet in its bottom texts instead.</summary>
	static GameObject Spin2WinPrefab(string name, string script, string description, bool minimumBetLabel)
	{
		GameObject root = Prefab(name, script);
		if (minimumBetLabel)
		{
			Label(root, script, "MinimumBetText", "Minimum bet {0}");
		}
		if (description != null)
		{
			Label(root, script, "DescriptionText", description);
		}
		return root;
	}

	// ---- building, as Scenes does ----

	static readonly MethodInfo ScenesObject = typeof(Scenes).GetMethod("Object", BindingFlags.Static | BindingFlags.NonPublic);

	/// <summary>An object holding the scripts with their engine references filled (Scenes' own builder).</summary>
	static GameObject Prefab(string name, params string[] scripts)
	{
		return (GameObject)ScenesObject.Invoke(null, new object[] { name, scripts });
	}

	/// <summary>Engine components, named as the scene files name them.</summary>
	static GameObject AddEngine(GameObject go, params string[] components)
	{
		foreach (string component in components)
		{
			Type type = EngineType(component);
			if (type != null && go.GetComponent(type) == null)
			{
				AddComponent.MakeGenericMethod(type).Invoke(go, null);
			}
		}
		return go;
	}

	static readonly MethodInfo AddComponent = typeof(GameObject).GetMethod("AddComponent", Type.EmptyTypes);

	static Type EngineType(string fullName)
	{
		return typeof(Component).Assembly.GetType(fullName);
	}

	static Component Child(GameObject parent, string name, params string[] scripts)
	{
		GameObject child = Prefab(name, scripts);
		child.transform.SetParent(parent.transform, false);
		return Scenes.Script(child, scripts[0]);
	}

	/// <summary>A list or array field holding count children, each with the element script.</summary>
	static void SetList(GameObject root, string script, string field, string elementScript, string namePrefix, int count, bool array)
	{
		Component owner = Scenes.Script(root, script);
		Type elementType = elementScript.StartsWith("UnityEngine.") ? EngineType(elementScript) : Scenes.FindType(elementScript);
		if (owner == null || elementType == null)
		{
			return;
		}
		System.Collections.IList items = array ? (System.Collections.IList)Array.CreateInstance(elementType, count) : (System.Collections.IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(elementType));
		for (int i = 0; i < count; i++)
		{
			GameObject child = elementScript.StartsWith("UnityEngine.") ? AddEngine(new GameObject(namePrefix + (i + 1)), elementScript) : Prefab(namePrefix + (i + 1), elementScript);
			child.transform.SetParent(root.transform, false);
			Component element = child.GetComponent(elementType);
			if (array)
			{
				items[i] = element;
			}
			else
			{
				items.Add(element);
			}
		}
		Set(owner, field, items);
	}

	/// <summary>The text a label of the prefab carries (a format template where the script fills it in).</summary>
	static void Label(GameObject root, string script, string field, string text)
	{
		object label = Get(Scenes.Script(root, script), field);
		if (label != null)
		{
			label.GetType().GetProperty("text").SetValue(label, text);
		}
	}

	static void Set(Component component, string field, object value)
	{
		FieldInfo info = component == null ? null : Scenes.Field(component.GetType(), field);
		if (info != null)
		{
			info.SetValue(component, value);
		}
	}

	static object Get(Component component, string field)
	{
		FieldInfo info = component == null ? null : Scenes.Field(component.GetType(), field);
		return info == null ? null : info.GetValue(component);
	}
}
