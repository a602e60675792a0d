/*
 * Root login screen. It creates hidden login and register screens once, tries auto login behind
 * the splash screen on Start, and pushes the chosen screen from its button handlers. On auto-login
 * success the startup queue advances. On failure the splash is hidden so the screen's buttons
 * become usable.
 */
using GT.UI;
using UnityEngine;

namespace Solmevio
{
	public class LoginRootScreen : MonoBehaviour
	{
		public GameObject loginScreenPrefab;
		public GameObject registerScreenPrefab;

		private GameObject loginScreenInstance;
	    private GameObject registerScreenInstance;
		
		/// <summary>
		/// Token for this screen's request to keep the splash visible. SplashScreen stays active
		/// until every token shown with it has been hidden.
		/// </summary>
		public static readonly object SPLASH_SCREEN_SHOWER = new object();

		private void Awake()
		{
			loginScreenInstance = Instantiate(loginScreenPrefab);
			registerScreenInstance = Instantiate(registerScreenPrefab);
			
			loginScreenInstance.SetActive(false);
			registerScreenInstance.SetActive(false);
		}
		
		private void Start()
		{
			// This screen's token is shown before the startup token is hidden, so the splash never
			// turns off between the two calls.
			SplashScreen.Show(SPLASH_SCREEN_SHOWER);

			// If we have done the splash screen at least once, turn off the last one
			SplashScreen.Hide(StartupManager.SPLASH_SCREEN_SHOWER);

			PerformanceTracking.TrackEvent("LoginRootScreen: Auto logging in");

			// Try and see if we have an auth token that we can use to log in, if not show the form
			LoginManager.AutoLogin(() =>
			{
				Debug.Log("Auto login succeeded, going to next step");
				StartupManager.NextStep();

			},
	        () =>
	        {
	            Debug.Log("Auto login failed, hiding splash screen");
	            SplashScreen.Hide(SPLASH_SCREEN_SHOWER);
	        });
		}

		public void ShowLoginScreen()
		{
			PerformanceTracking.TrackEvent("LoginRootScreen: Login button pressed.");
			TelemetryManager.TrackViewLogin();
			ScreenManager.Push(loginScreenInstance);
		}

		public void ShowRegisterScreen()
		{
			PerformanceTracking.TrackEvent("LoginRootScreen: Register button pressed.");
			TelemetryManager.TrackViewRegistration();
	        ScreenManager.Push(registerScreenInstance);
		}

	    public void ShowPasswordReset()
	    {
	        Application.OpenURL(ApiHandler.API_URL + "?modal=password-reset-modal");
	        TelemetryManager.TrackForgotPassword();
	    }

		/// <summary>
		/// Cancel restarts the whole startup flow rather than popping back a screen.
		/// </summary>
		public void OnCancel()
		{
			PerformanceTracking.TrackEvent("LoginScreen: Cancel button pressed.");
			Play4FunRestart.ResetToStartup(true);
		}
	}
}
