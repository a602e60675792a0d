using GT.UI;
using Solmevio;
using UnityEngine.SceneManagement;

/// <summary>
/// Takes the app back to its first scene, where start-up runs again from the start. The scene
/// load ends the game being played; the objects that outlive scene loads are dropped first, so
/// the start finds none of the last session's state. Without reconnect the server connection
/// (its address and casino info) is kept.
/// </summary>
public static class Play4FunRestart
{
	public const string STARTUP_SCENE = "Startup";

	public static void ResetToStartup(bool reconnect)
	{
		PerformanceTracking.TrackEvent("Play4FunRestart: reset to startup, reconnect " + reconnect);

		ModalManager.CloseAllModals();
		ScreenManager.Clear();
		Play4FunLoadingModal.DismissModal();
		Play4FunLoading.Clear();

		PersistentSingleton<StartupManager>.DestroyInstance();
		if (reconnect)
		{
			LazyPersistentSingleton<ApiHandler>.DestroyInstance();
		}

		SceneManager.LoadScene(STARTUP_SCENE);
	}
}
