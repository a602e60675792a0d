/*
 * Shared base for login-style screens, holding the input fields and buttons, with OnLogin left to
 * subclasses. Button states follow ValidateInput, which requires both fields to be non-empty. They
 * are recomputed on Awake, on each input change, and when the error modal is dismissed.
 */
using GT.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Solmevio
{
	public abstract class LoginScreenBase : MonoBehaviour
	{
		public InputField username;
		public InputField password;
		public Button loginButton;
	    public Button registerButton;
	    public Button cancelButton;
	    public Button guestPlayButton;
	    

	    /// <summary>
	    /// Here both loginButton and registerButton must be assigned, whereas OnInput and
	    /// OnDismissError tolerate a missing one.
	    /// </summary>
	    protected virtual void Awake()
		{
			loginButton.interactable = ValidateInput();
	        registerButton.interactable = ValidateInput();
		}

		public virtual void OnCancel()
		{
			PerformanceTracking.TrackEvent("LoginScreenBase: Cancel button pressed.");
			Play4FunRestart.ResetToStartup(true);
		}

	    /// <summary>
	    /// Dismissing the error modal undoes the button lock that subclasses apply before sending a
	    /// request.
	    /// </summary>
	    public virtual void OnDismissError()
	    {
			cancelButton.interactable = true;

			if(loginButton != null)
			{
	        	loginButton.interactable = ValidateInput();
			}
			if(registerButton != null)
			{
	        	registerButton.interactable = ValidateInput();
			}
	    }

		public abstract void OnLogin();

	    public virtual void OnInput(string input)
		{
			if(loginButton != null)
			{
		        loginButton.interactable = ValidateInput();
			}
			if(registerButton != null)
			{
		        registerButton.interactable = ValidateInput();
			}
	    }

	    /// <summary>
	    /// The signature matches the Action&lt;string&gt; error callbacks of LoginManager, so
	    /// subclasses pass this method directly.
	    /// </summary>
	    protected void OnLoginErrorDefault(string errorMessage)
	    {
			DefaultModal.Show("Login Error", errorMessage, new ButtonConfig("OK", OnDismissError));
	    }

	    protected virtual bool ValidateInput()
	    {
	        bool usernameNotEmpty = !string.IsNullOrEmpty(username.text);
	        bool passwordNotEmpty = !string.IsNullOrEmpty(password.text);
	        return usernameNotEmpty && passwordNotEmpty;
	    }

	    public virtual void TermsOfService()
	    {
	       string URL = ApiHandler.API_URL + "legal/terms_of_service/";
	       Application.OpenURL(URL);
	    }
	}
}
