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

		public bool isPaused;
		public bool hasFocus = true;
		public bool doneLoadingAssets;

		public bool bHaveHandledInputEvent;
		public bool bInputDisabled;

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

		/// <summary>
		/// The game's frame, called by its GameController once the assets are loaded: UpdateGame,
		/// then HandleInput, then Draw.
		/// </summary>
		public virtual void UpdateGame()
		{
		}

		public virtual void HandleInput()
		{
			bHaveHandledInputEvent = false;
		}

		public virtual void Draw()
		{
		}

		public virtual void UpdateOverSlotBar()
		{
		}

		public virtual void DrawOverSlotBar()
		{
		}

		public virtual void OnApplicationFocus(bool focus)
		{
			hasFocus = focus;
		}

		public virtual void OnApplicationPause(bool pause)
		{
			isPaused = pause;
		}
	}
}
