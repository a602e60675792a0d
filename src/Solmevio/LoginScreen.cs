/*
 * Email login screen. With both fields filled, it locks its buttons and calls EmailLogin, then
 * either advances startup on success or shows the shared error modal, whose dismissal re-enables
 * the buttons.
 */
namespace Solmevio
{
	public class LoginScreen : LoginScreenBase
	{
		public override void OnLogin()
		{
			PerformanceTracking.TrackEvent("LoginScreen: Login button pressed.");
			if (username.text.Length > 0 && password.text.Length > 0)
			{
				loginButton.interactable = false;
				cancelButton.interactable = false;

				LoginManager.EmailLogin(username.text, password.text,
				() =>
				{
					StartupManager.NextStep();
				},
				OnLoginErrorDefault);
			}
		}
	}
}
