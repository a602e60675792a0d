/*
 * Static login flows that call ApiHandler and report back through success and error callbacks
 * passed in by the caller. Auto, email and register logins follow the same two-stage pattern. A
 * first API call authenticates or creates the account. Only in its success callback is
 * GetCasinoUser called with PlayerInfo.PlayerID, and its result goes to
 * PlayerInfo.OnPlayerInfoReturn before onSuccess fires. Loyalty linking and logout instead work
 * through a keychain entry and native notifications.
 */
using System;
using UnityEngine;

namespace Solmevio
{
	public class LoginManager : RENNOTIA.SGMonoBehaviourSingleton<LoginManager>
	{
		/// <summary>
		/// Attempts login with the stored mobile API token. With no token, onError fires at once
		/// and no network call is made. The error callback carries no message, so callers can only
		/// tell that the login failed.
		/// </summary>
		public static void AutoLogin(Action onSuccess, Action onError)
	    {
		    if (!string.IsNullOrEmpty(PlayerInfo.MobileAPIToken))
		    {
			    ApiHandler.Auth(response =>
			    {
				    PerformanceTracking.TrackEvent("LoginManager: Auto login success");

				    // The player record is requested only after Auth has succeeded, so
				    // PlayerInfo.PlayerID is read at that point rather than before authentication.
				    ApiHandler.GetCasinoUser(PlayerInfo.PlayerID, data =>
				    {
					    PerformanceTracking.TrackEvent("LoginManager: Casino user success");

					    PlayerInfo.OnPlayerInfoReturn(data);
					    onSuccess.Invoke();
				    },
				    error =>
				    {
					    PerformanceTracking.TrackEvent("LoginManager: Casino user error");

					    onError.Invoke();
				    });

	                // This sits after the GetCasinoUser call rather than inside its callbacks. It
	                // therefore does not wait on that call's outcome and runs even when the user
	                // fetch fails.
	                TelemetryManager.UpdateLoyaltyId(response.loyaltyId);
			    },
			    error =>
			    {
				    PerformanceTracking.TrackEvent("LoginManager: Auto login error");

				    onError.Invoke();
			    });
		    }
		    else
		    {
			    onError.Invoke();
		    }
		}

	    /// <summary>
	    /// Logs in with email credentials. On success the username is saved to the keychain and a
	    /// native observer is notified before the player record is loaded. Both error paths pass
	    /// the server's message to onError and are tracked as login failures.
	    /// </summary>
	    public static void EmailLogin(string username, string password, Action onSuccess, Action<string> onError)
	    {
	        ApiHandler.CasinoEmailLogin(username, password, UpsightManager.UpsightSid,
	            response =>
	            {
	                PerformanceTracking.TrackEvent("LoginManager: Email login success");
	                var keychainEntry = string.Empty;
	                var serviceName = string.Empty;

	                // The keychain write and the native notification come before the player record
	                // is fetched, so native code learns of the login even if that later fetch
	                // fails.
	                keychainEntry = "KEY_USERNAME";
	                Device.UnityStoreInKeychain(keychainEntry, username, serviceName);
	                Device.SendNativeNotification("UnityLoginObserver", 200);


	                ApiHandler.GetCasinoUser(PlayerInfo.PlayerID, data =>
	                {
	                    PerformanceTracking.TrackEvent("LoginManager: Casino user success");

	                    PlayerInfo.OnPlayerInfoReturn(data);
	                    TelemetryManager.TrackLoginSuccess();
	                    onSuccess.Invoke();
	                },
	                error =>
	                {
	                    PerformanceTracking.TrackEvent("LoginManager: Casino user error");

	                    // If the user fetch fails after a successful login, stored login data is
	                    // cleared before the error is reported.
	                    PlayerInfo.ClearLoginData();

	                    TelemetryManager.TrackLoginFailure();
	                    onError.Invoke(error.ErrorMessage);
	                });
	            },
	            error =>
	            {
	                PerformanceTracking.TrackEvent("LoginManager: Email user error");
	                TelemetryManager.TrackLoginFailure();
	                onError.Invoke(error.ErrorMessage);
	            });
	    }

	    /// <summary>
	    /// Links a loyalty account. On success the returned token is written to the same keychain
	    /// entry and service that Logout blanks, then onSuccess fires. Unlike the other flows, it
	    /// fetches no player record and tracks no telemetry.
	    /// </summary>
	    public static void LoyaltyLogin(string username, string password, Action onSuccess, Action<string> onError)
	    {
			ApiHandler.CasinoLoyaltyLink(username, password,
			                             response =>
			                             {
				                             Device.UnityStoreInKeychain("Bribevan", response.token, "com.wi.loginLib");
											 onSuccess.Invoke();
			                             },
			                             error =>
			                             {
				                             onError.Invoke(error.ErrorMessage);
			                             });
	    }


	    /// <summary>
	    /// Creates an account, then loads the player record the same way a login does; the
	    /// registration response itself is never read. Registration success is tracked only once
	    /// the player record arrives, so a failed fetch counts as a failed registration.
	    /// </summary>
	    public static void RegisterPlayer(string username, string password, Action onSuccess, Action<string> onError)
	    {
			ApiHandler.CasinoRegister(username, password, UpsightManager.UpsightSid,
			                          registerResponse =>
			                          {
				                          PerformanceTracking.TrackEvent("LoginManager: Register success");

				                          ApiHandler.GetCasinoUser(PlayerInfo.PlayerID, data =>
				                          {
					                          PerformanceTracking.TrackEvent("LoginManager: Casino user success");

					                          PlayerInfo.OnPlayerInfoReturn(data);
					                          TelemetryManager.TrackRegistrationSuccess(true, string.Empty);

					                          onSuccess.Invoke();
				                          },
				                          error =>
				                          {
					                          PerformanceTracking.TrackEvent("LoginManager: Casino user error");

	                                          TelemetryManager.TrackRegistrationFailure();

					                          onError.Invoke(error.ErrorMessage);
				                          });
			                          },
			                          error =>
			                          {
				                          PerformanceTracking.TrackEvent("LoginManager: Register error");

	                                      TelemetryManager.TrackRegistrationFailure();

				                          onError.Invoke(error.ErrorMessage);
			                          });

		}

		/// <summary>
		/// Clears local login state: the tracked username, two PlayerPrefs keys, and the loyalty
		/// keychain token, which is overwritten with an empty string. It then notifies native code.
		/// It makes no server call and does not touch PlayerInfo.
		/// </summary>
		public static void Logout()
		{
			PerformanceTracking.TrackEvent("Player LogOut");
			PerformanceTracking.SetUsername(string.Empty);
			
			PlayerPrefs.DeleteKey("Play4FunUsername");
			PlayerPrefs.DeleteKey("Play4FunAuthToken");
			
			Device.UnityStoreInKeychain("Bribevan", string.Empty, "com.wi.loginLib");
			Device.SendNativeNotification("UnityLogoutObserver", 200);
		}
	}
}
