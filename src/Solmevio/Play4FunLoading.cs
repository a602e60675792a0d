using System;
using System.Collections;
using RENNOTIA.Foundation;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Solmevio
{
	/// <summary>
	/// Moves the player between the lobby and the games. A game load fetches the game's assets,
	/// opens the game's scene and starts its controller; the controller calls GameLoaded once the
	/// game has its bet data, and only then is the load a success.
	/// </summary>
	public class Play4FunLoading : LazyPersistentSingleton<Play4FunLoading>
	{
		public const string LOBBY_SCENE = "Lobby";

		public static event Action OnLobbyLoaded;
		public static event Action<string> OnGameLoadSuccess;

		private string activeGameName;
		private bool gameLoading;

		/// <summary>
		/// The game being played or loaded; null in the lobby.
		/// </summary>
		public static string ActiveGameName
		{
			get { return HasInstance ? Instance.activeGameName : null; }
		}

		public static bool IsLoadingGame
		{
			get { return HasInstance && Instance.gameLoading; }
		}

		public static void LoadLobby()
		{
			Instance.StartCoroutine(Instance.LoadLobbyRoutine());
		}

		public static void LoadGame(SlotInfo game, EnterGameSource source, Action<string, string> onError = null)
		{
			Instance.StartCoroutine(Instance.LoadGameRoutine(game, source, onError));
		}

		/// <summary>
		/// Like LoadGame, but a request while another game is loading is dropped, so a modal's
		/// button pressed twice loads once.
		/// </summary>
		public static void SafeLoadGame(SlotInfo game, EnterGameSource source, Action<string, string> onError = null)
		{
			if (IsLoadingGame)
			{
				PerformanceTracking.TrackEvent("Play4FunLoading: ignored load of " + game.AdminName + " while another game loads");
				return;
			}
			LoadGame(game, source, onError);
		}

		/// <summary>
		/// Called by the game's controller once the game can be played.
		/// </summary>
		public static void GameLoaded()
		{
			Instance.gameLoading = false;
			Play4FunLoadingModal.DismissModal();
			PerformanceTracking.TrackEvent("Play4FunLoading: game loaded " + Instance.activeGameName);
			if (OnGameLoadSuccess != null)
			{
				OnGameLoadSuccess(Instance.activeGameName);
			}
		}

		/// <summary>
		/// Forgets the current game without leaving it, for a restart.
		/// </summary>
		public static void Clear()
		{
			if (HasInstance)
			{
				Instance.activeGameName = null;
				Instance.gameLoading = false;
			}
		}

		private IEnumerator LoadLobbyRoutine()
		{
			if (activeGameName != null)
			{
				TelemetryManager.TrackExitGame();
			}
			activeGameName = null;
			gameLoading = false;

			ModalManager.CloseAllModals();
			GT.UI.ScreenManager.Clear();
			PerformanceTracking.TrackEvent("Play4FunLoading: loading lobby");
			SceneManager.LoadScene(LOBBY_SCENE);

			// The scene's objects wake during the load; their Start runs in the next frame.
			yield return null;

			if (OnLobbyLoaded != null)
			{
				OnLobbyLoaded();
			}

			// Each visit to the lobby counts once toward the loyalty reminder; a game load lets the
			// next visit count.
			LoyaltyModalManager.IncrementCounter();
		}

		private IEnumerator LoadGameRoutine(SlotInfo game, EnterGameSource source, Action<string, string> onError)
		{
			gameLoading = true;
			LoyaltyModalManager.UnsetCounted();
			PerformanceTracking.TransactionBegin(PerformanceTracking.GameLoadTransaction);
			PerformanceTracking.TrackEvent("Play4FunLoading: loading game " + game.AdminName);
			ModalManager.CloseAllModals();
			Play4FunLoadingModal.DisplayModal("Loading " + game.DisplayName + "...");

			bool downloaded = false;
			string error = null;
			if (string.IsNullOrEmpty(game.SceneName))
			{
				error = "The game is not in this build.";
			}
			else
			{
				AssetBundleDownloadManager.LoadGameAssets(game, () => downloaded = true, message => error = message);
			}
			while (!downloaded && error == null)
			{
				yield return null;
			}

			if (error != null)
			{
				gameLoading = false;
				PerformanceTracking.TransactionFail(PerformanceTracking.GameLoadTransaction);
				Play4FunLoadingModal.DismissModal();
				if (onError != null)
				{
					onError(game.AdminName, error);
				}
				else
				{
					DefaultModal.Show("Error", "Unable to load " + game.DisplayName + ". Please try again later.");
				}
				yield break;
			}

			if (activeGameName != null)
			{
				TelemetryManager.TrackExitGame();
			}
			activeGameName = game.AdminName;
			GT.UI.ScreenManager.Clear();
			SceneManager.LoadScene(game.SceneName);

			// The scene is whole once the frame that asked for it ends.
			yield return null;

			TelemetryManager.TrackEnterGame(game, source);
			if (source == EnterGameSource.GUEST)
			{
				GuestPlayGameController.StartGuestGame(game);
			}
			else
			{
				P4FSGSlotGameController.StartGame(game);
			}
		}
	}
}
