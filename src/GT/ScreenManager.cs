using System.Collections.Generic;
using Solmevio;
using UnityEngine;

namespace GT.UI
{
	/// <summary>
	/// Holds the stack of full screens. Only the top screen is active; pushing hides the one below.
	/// Clear removes every screen: the ones made from a prefab here are destroyed, the ones handed
	/// in by their owner are only hidden so the owner can push them again.
	/// </summary>
	public class ScreenManager : LazyPersistentSingleton<ScreenManager>
	{
		private readonly List<GameObject> screens = new List<GameObject>();
		private readonly HashSet<GameObject> ownedScreens = new HashSet<GameObject>();

		public static GameObject PushPrefab(string prefabPath)
		{
			GameObject screen = Utils.LoadAndInstantiatePrefab(prefabPath);
			Instance.ownedScreens.Add(screen);
			Push(screen);
			return screen;
		}

		public static void Push(GameObject screen)
		{
			List<GameObject> stack = Instance.screens;
			if (stack.Count > 0 && stack[stack.Count - 1] != null)
			{
				stack[stack.Count - 1].SetActive(false);
			}
			stack.Remove(screen);
			stack.Add(screen);
			screen.SetActive(true);
		}

		public static void Clear()
		{
			foreach (GameObject screen in Instance.screens)
			{
				if (screen == null)
				{
					continue;
				}
				if (Instance.ownedScreens.Contains(screen))
				{
					Destroy(screen);
				}
				else
				{
					screen.SetActive(false);
				}
			}
			Instance.screens.Clear();
			Instance.ownedScreens.Clear();
		}
	}
}
