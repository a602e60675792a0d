/*
 * Loyalty linking screen. Once created, it hides the login root's splash token, sends the
 * credentials to LoyaltyLogin, and on success notifies native code and restarts startup. Cancel
 * skips ahead to the next queued startup step instead of restarting.
 */
namespace Solmevio
{
	public class LoyaltyLinkScreen : LoginScreenBase
	{
		protected override void Awake()
		{
			base.Awake();

			SplashScreen.Hide(LoginRootScreen.SPLASH_SCREEN_SHOWER);
		}

		public override void OnLogin()
		{
			PerformanceTracking.TrackEvent("LoyaltyLoginScreen: Login button pressed.");
			loginButton.interactable = false;
			cancelButton.interactable = false;

			LoginManager.LoyaltyLogin(username.text, password.text,
			                          () =>
			                          {
				                          Device.SendNativeNotification("UnityLinkAccountObserver", 200);
				                          Play4FunRestart.ResetToStartup(true);
			                          },
			                          OnLoginErrorDefault);
		}

	    public override void OnCancel()
	    {
	        StartupManager.NextStep();
	    }
	}
}
