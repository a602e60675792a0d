using UnityEngine;

namespace RENNOTIA.Foundation
{
	/// <summary>
	/// Base of the Phantom engine's game scripts (the slot games, the in-game dashboard): the
	/// engine's messages as virtual methods the games override, and the game-wide settings.
	/// </summary>
	public class PhantomGame : MonoBehaviour
	{
		/// <summary>
		/// Turns on the QA cheats (forced outcomes, cheat buttons). Off in a player's build.
		/// </summary>
		public static bool CONFIG_IsCheatingEnabled = false;

		public virtual void Awake()
		{
		}

		public virtual void Start()
		{
		}

		public virtual void Update()
		{
		}

		public virtual void OnDestroy()
		{
		}

		public virtual void OnApplicationFocus(bool focus)
		{
		}
	}
}
