/*
 * Sends the game's requests to a casino backend over HTTP and hands parsed results back through
 * callbacks. Each public static entry point builds a URL from the shared base address and, for
 * POSTs, a JSON body from a Hashtable. It wraps the caller's callbacks with performance-tracking
 * begin/end/fail calls, then starts HttpRequestRoutine as a coroutine on the singleton instance.
 * That routine sets headers and, for secure calls, a signed Authorization header, waits for the
 * reply, and sends a 200 to a good-return handler and anything else to a bad-return handler.
 * API_URL must be set before any call, and only GetCasinoInfo changes IsReady.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using UnityEngine;

namespace Solmevio
{
	/// <summary>
	/// All mutable state lives on the single Instance, and every static member reaches it through
	/// Instance. Every request therefore shares one base URL, app id, HTTP provider and cached
	/// build number.
	/// </summary>
	public class ApiHandler : LazyPersistentSingleton<ApiHandler>
	{
		//api url paths
		public static readonly string url_casino_info = "api/v1/casino_ident/";
		/// <summary>
		/// Paths are relative and have no leading slash, so API_URL must end with '/'. For example,
		/// base "h/" plus url_user plus 42 plus "/" gives "h/api/v1/user/42/".
		/// </summary>
		public static readonly string url_login_email = "user/mobile-email-login/";
		public static readonly string url_mobile_register = "user/mobileregister/";
		public static readonly string url_user_auth = "api/v1/user/auth";
		public static readonly string url_user = "api/v1/user/";
		public static readonly string url_submit_spin = "api/v1/user/gamedata/";
		public static readonly string url_collect_bonus = "api/v1/user/bonus/";
		/// <summary>
		/// Same path as url_loyalty_auth. CasinoLoyaltyLink posts here with a user_id field, and
		/// LoyaltyLink posts to the other constant with an optional us_state field.
		/// </summary>
		public static readonly string url_loyalty_linking = "user/mobile-profile/";
		public static readonly string url_mc_loyalty = "api/v1/save_loyalty_token/";
		public static readonly string url_promo_code = "api/v1/redeem_promo/";
		public static readonly string url_rate_us_reward = "api/v1/ratings/resolution/";
		public static readonly string url_loyalty_auth = "user/mobile-profile/";
		public static readonly string url_loyalty_data = "api/v1/user/loyalty/";
		public static readonly string url_bet_data = "api/v1/user/bet_data/";
		public static readonly string url_store_credits = "api/v1/iap_products/";
		public static readonly string url_store_credits_anon = "api/v1/iap_products/anonymous/";
		/// <summary>
		/// The credit-award paths go to MakeRequest, which prepends API_URL itself, so callers pass
		/// only the relative path.
		/// </summary>
		public static readonly string url_get_credit_award = "api/v1/credit_awards/next";
		public static readonly string url_redeem_credit_award = "api/v1/credit_awards/redeem";

		public static readonly string PREVIEW_TOGGLE = "preview=true";
		public static readonly string url_store_credits_receipt = "api/v1/google_iap/";

		/// <summary>
		/// Null until the first API_URL assignment and fixed after that, because the setter only
		/// writes while it is still null.
		/// </summary>
		private string baseUrl;
		/// <summary>
		/// Sent as the BundleID header on every request. It stays empty unless APP_ID is assigned.
		/// </summary>
		private string appId = string.Empty;
		private const int MAX_RETRY_COUNT = 0;
		private const double TIMEOUT_SECONDS = 6;
		private const float RETRY_BACKOFF_SECONDS = 1.0f;
		/// <summary>
		/// Creates every IHttpRequest in HttpRequestRoutine. Replacing it through HTTP_PROVIDER
		/// affects only requests started after the swap.
		/// </summary>
		private IHttpProvider httpProvider = new DefaultHttpProvider();
		
		public static string API_URL
		{
			get
			{
				return Instance.baseUrl;
			}

			// Set-once: assigning "a/" and then "b/" leaves "a/", so the first value wins for the
			// life of the instance.
			set
			{
				if (Instance.baseUrl == null)
				{
					Instance.baseUrl = value;
				}
			}
		}
		public static string APP_ID
		{
			get
			{
				return Instance.appId;
			}

			// Unlike API_URL, this can be overwritten at any time. The new value is sent from the
			// next request on.
			set
			{
				Instance.appId = value;
			}
		}
		public static IHttpProvider HTTP_PROVIDER
		{
			get
			{
				return Instance.httpProvider;
			}

			set
			{
				Instance.httpProvider = value;
			}
		}

		/// <summary>
		/// Used twice in each request: as the start of the User-Agent header, and inside the data
		/// signed by GenerateAuthString. Changing it therefore changes every signature.
		/// </summary>
		private string _userAgent = "Reshiram/643.0 (Pokemon; Pokedex; rv:45.0) Dragon/Fire/Turboblaze";
		/// <summary>
		/// Sent as x-identity in the Authorization header and also included in the signed data.
		/// </summary>
		private string _wiGameID = "HOLYMOLYMOLE";
		/// <summary>
		/// Key for the HMAC-SHA1 signature computed by hashedValue.
		/// </summary>
		private string _secretKey = "secret_key";
		/// <summary>
		/// Filled lazily by BuildNumber and never cleared afterwards.
		/// </summary>
		private string _buildNumber;

		//http codes
		public const int HTTP_CODE_NO_CODE = 0;
		public const int HTTP_CODE_OK = 200;
		public const int HTTP_CODE_BAD_REQUEST = 400;
		public const int HTTP_CODE_UNAUTHORIZED = 401;
		public const int HTTP_CODE_FORBIDDEN = 403;
		public const int HTTP_CODE_NOT_FOUND = 404;
		public const int HTTP_CODE_METHOD_NOT_ALLOWED = 405;
		public const int HTTP_CODE_EXPECTATION_FAILED = 417;
		/// <summary>
		/// 422 maps to ApiSgGatewayErrorResponse in GetBadReturnType. 401 has no case there and
		/// falls through to ApiStandardErrorResponse.
		/// </summary>
		public const int HTTP_CODE_SG_GATEWAY_ERROR = 422;

		/// <summary>
		/// Reads the "VersionNumber" text resource once and trims surrounding whitespace. If the
		/// resource is missing it stores "NONE". Because "NONE" is non-null, the resource is not
		/// looked up again.
		/// </summary>
		public static string BuildNumber
		{
			get
			{
				if (Instance._buildNumber == null)
				{
					TextAsset userNamePropTxtAsset = Resources.Load<TextAsset>("VersionNumber");
					if (userNamePropTxtAsset != null)
					{
						Instance._buildNumber = userNamePropTxtAsset.text.Trim();
					}
					else
					{
						Instance._buildNumber = "NONE";
					}
				}
				return Instance._buildNumber;
			}
		}

		/// <summary>
		/// Becomes true only when GetCasinoInfo succeeds, and goes back to false when it fails.
		/// Nothing else in this class sets it.
		/// </summary>
		private bool isReady = false;
		public static bool IsReady
		{
			get { return Instance.isReady; }
		}			   	


		#region GetCasinoUser

		/// <summary>
		/// Each region keeps its good/bad handler delegates in static fields of the matching
		/// response type. GenericGoodReturn&lt;T&gt; parses the 200 body into T, and
		/// GenericBadReturn builds an error object.
		/// </summary>
		static onWWWGoodReturnHandlers<ApiCasinoUserResponse> _OnApiCasinoUserReturn = GenericGoodReturn<ApiCasinoUserResponse>;
		static onWWWBadReturnHandlers _OnApiCasinoUserError = GenericBadReturn;
		/// <summary>
		/// Secure GET of one user by id. For userID 42 the URL is API_URL + "api/v1/user/42/".
		/// </summary>
		public static void GetCasinoUser(int userID, Action<ApiCasinoUserResponse> cbReturn, Action<BaseError> cbError)
		{
			PerformanceTracking.TransactionBegin(PerformanceTracking.CasinoUserTransaction);
			string url = ApiHandler.API_URL + url_user + userID + "/";

			// The transaction ends before the caller's callback runs, so tracking records the
			// request time, not the caller's handling time. The failure wrapper does the same with
			// TransactionFail.
			Action<ApiCasinoUserResponse> transSuccess = (response) =>
			{
				PerformanceTracking.TransactionEnd(PerformanceTracking.CasinoUserTransaction);
				cbReturn (response);
			};

			Action<BaseError> transFail = (error) =>
			{
				PerformanceTracking.TransactionFail(PerformanceTracking.CasinoUserTransaction);
				cbError(error);
			};

			// Starts the coroutine and returns at once. The wrapped callbacks fire in a later
			// frame, after the response arrives or the request fails.
			LazyPersistentSingleton<ApiHandler>.Instance.
			StartCoroutine(LazyPersistentSingleton<ApiHandler>.Instance.
				HttpRequestRoutine<ApiCasinoUserResponse>
				(url, HttpMethod.Get, null, true, _OnApiCasinoUserReturn, _OnApiCasinoUserError, transSuccess, transFail));
		}
		#endregion


		#region GetCasinoCollectBonus
        static onWWWGoodReturnHandlers<ApiCollectBonusGoodResponse> _OnApiCollectBonusGoodReturn = GenericGoodReturn<ApiCollectBonusGoodResponse>;
        static onWWWBadReturnHandlers _OnApiCollectBonusBadReturn = GenericBadReturn;
		/// <summary>
		/// Collecting the bonus is a GET with no body. The user id is placed in the path with a
		/// trailing slash.
		/// </summary>
		public static void GetCasinoCollectBonus(int userId, Action<ApiCollectBonusGoodResponse> cbReturn, Action<BaseError> cbError)
		{
			PerformanceTracking.TransactionBegin(PerformanceTracking.CollectBonusTransaction);
			string url = ApiHandler.API_URL + url_collect_bonus + userId + "/";

			Action<ApiCollectBonusGoodResponse> transSuccess = (response) =>
			{
				PerformanceTracking.TransactionEnd(PerformanceTracking.CollectBonusTransaction);
				cbReturn (response);
			};

			Action<BaseError> transFail = (error) =>
			{
				PerformanceTracking.TransactionFail(PerformanceTracking.CollectBonusTransaction);
				cbError(error);
			};

			LazyPersistentSingleton<ApiHandler>.Instance.
			StartCoroutine(LazyPersistentSingleton<ApiHandler>.Instance.
				HttpRequestRoutine<ApiCollectBonusGoodResponse>
				(url, HttpMethod.Get, null, true, _OnApiCollectBonusGoodReturn, _OnApiCollectBonusBadReturn, transSuccess, transFail));
		}		
		#endregion

		#region GetCasinoSpin
        static onWWWGoodReturnHandlers<ApiSpinGoodResponse> _OnApiSpinGoodReturn = GenericGoodReturn<ApiSpinGoodResponse>;
        static onWWWBadReturnHandlers _OnApiSpinBadReturn = GenericBadReturn;

		/// <summary>
		/// Reuses the spin endpoint with a bet of 0. The signed amounts therefore become
		/// x-bet-amount=0 and x-win-amount equal to the award.
		/// </summary>
		public static void SpecialAward(long win, string game, Action<ApiSpinGoodResponse> cbReturn, Action<BaseError> cbError)
		{
			GetCasinoSpin( win, 0, game, cbReturn, cbError);
		}

		/// <summary>
		/// Posts one spin result. The same win and bet values go into both the JSON body and the
		/// request signature.
		/// </summary>
		public static void GetCasinoSpin(long win, long bet, string game, Action<ApiSpinGoodResponse> cbReturn, Action<BaseError> cbError)
		{
			PerformanceTracking.TransactionBegin(PerformanceTracking.SpinApiTransaction);
			PerformanceTracking.TrackEvent(string.Format("SpinData: win: {0} bet: {1} game: {2}" , win , bet , game));

			// Hashtable keys become JSON property names, and their order is not guaranteed. For
			// win 500, bet 100 and game "g", the body holds winAmount 500, betAmount 100 and
			// gameName "g".
			Hashtable postSpinDataParams = new Hashtable ();
			postSpinDataParams.Add("winAmount", win);
			postSpinDataParams.Add("betAmount", bet);
			postSpinDataParams.Add("gameName", game);

			string postBody = Newtonsoft.Json.JsonConvert.SerializeObject(postSpinDataParams);
			string url = ApiHandler.API_URL + url_submit_spin;

			Action<ApiSpinGoodResponse> transSuccess = (response) =>
			{
				PerformanceTracking.TransactionEnd(PerformanceTracking.SpinApiTransaction);
				cbReturn (response);
			};

			Action<BaseError> transFail = (error) =>
			{
				PerformanceTracking.TransactionFail(PerformanceTracking.SpinApiTransaction);
				cbError(error);
			};

            // Passes hashSpinData as true along with bet and win, so GenerateAuthString appends
            // both amounts to the signed data. This is the only caller that does so.
            LazyPersistentSingleton<ApiHandler>.Instance.
            StartCoroutine(LazyPersistentSingleton<ApiHandler>.Instance.
                HttpRequestRoutine<ApiSpinGoodResponse>
                (url, HttpMethod.Post, postBody, true, _OnApiSpinGoodReturn, _OnApiSpinBadReturn, transSuccess, transFail, true, bet, win));
		}
		#endregion

		#region RateUsReward
		static onWWWGoodReturnHandlers<ApiRateUsGoodResponse> _OnApiRateUsGoodReturn = GenericGoodReturn<ApiRateUsGoodResponse>;
		static onWWWBadReturnHandlers _OnApiRateUsBadReturn = GenericBadReturn;
		/// <summary>
		/// Posts a single boolean "completed" field and returns the server's reward response.
		/// </summary>
		public static void RateUsReward(bool completed, Action<ApiRateUsGoodResponse> cbReturn , Action<BaseError> cbError)
		{
			PerformanceTracking.TransactionBegin(PerformanceTracking.RateUsRewardTransaction);

			Hashtable postParams = new Hashtable ();
			postParams.Add("completed", completed);

			string postBody = Newtonsoft.Json.JsonConvert.SerializeObject(postParams);
			string url = ApiHandler.API_URL + url_rate_us_reward;

			Action<ApiRateUsGoodResponse> transSuccess = (response) =>
			{
				PerformanceTracking.TransactionEnd(PerformanceTracking.RateUsRewardTransaction);
				cbReturn (response);
			};

			Action<BaseError> transFail = (error) =>
			{
				PerformanceTracking.TransactionFail(PerformanceTracking.RateUsRewardTransaction);
				cbError(error);
			};

			LazyPersistentSingleton<ApiHandler>.Instance.
			StartCoroutine(LazyPersistentSingleton<ApiHandler>.Instance.
				HttpRequestRoutine<ApiRateUsGoodResponse>
				(url, HttpMethod.Post, postBody, true, _OnApiRateUsGoodReturn, _OnApiRateUsBadReturn, transSuccess, transFail));
		}
		#endregion

		#region GetCasinoInfo
        static onWWWGoodReturnHandlers<ApiCasinoDataGoodResponse> _OnGetCasinoInfoGoodReturn = GetCasinoInfoGoodReturn;
        static onWWWBadReturnHandlers _OnGetCasinoInfoBadReturn = GenericBadReturn;

		/// <summary>
		/// Loads the casino configuration. This is the only call that writes CasinoInfo and
		/// isReady. On success both are set before the caller's callback; on any failure CasinoInfo
		/// is set to null and isReady to false.
		/// </summary>
		public static void GetCasinoInfo(Action<ApiCasinoDataGoodResponse> cbReturn, Action<BaseError> cbErrorReturn)
		{
			PerformanceTracking.TransactionBegin(PerformanceTracking.CasinoIdentTransaction);
			Action<ApiCasinoDataGoodResponse> transSuccess = (response) =>
			  {
				  PerformanceTracking.TransactionEnd(PerformanceTracking.CasinoIdentTransaction);
				  CasinoInfo.SetCasinoInfo(response);
				  Instance.isReady = true;
				  cbReturn(response);
			  };

			Action<BaseError> transFail = (error) =>
			{
				PerformanceTracking.TransactionFail(PerformanceTracking.CasinoIdentTransaction);
				CasinoInfo.SetCasinoInfo(null);
				Instance.isReady = false;
				cbErrorReturn(error);
			};

			LazyPersistentSingleton<ApiHandler>.Instance.
						StartCoroutine(LazyPersistentSingleton<ApiHandler>.Instance.
				HttpRequestRoutine<ApiCasinoDataGoodResponse>
				(ApiHandler.API_URL + url_casino_info, HttpMethod.Get, null, true, _OnGetCasinoInfoGoodReturn, _OnGetCasinoInfoBadReturn, transSuccess, transFail));
		}

		/// <summary>
		/// Runs the generic two-step parse first, then checks the parsed object. A response that
		/// parses but fails the checks is turned into an ApiInternalFailureErrorResponse carrying
		/// the raw text, so GetCasinoInfo's failure path runs.
		/// </summary>
		private static void GetCasinoInfoGoodReturn(string json, Action<ApiCasinoDataGoodResponse> cbReturn, Action<BaseError> cbError)
		{
			GenericGoodReturn<ApiCasinoDataGoodResponse>(json, (response) => {
				// Starts as missing and is cleared only when every check passes. The checks are a
				// non-empty mobileCdnUrl, a non-null casinoName, and all six flags non-null. A
				// flag that is false passes; a flag that is null fails.
				var hasMissingEssentialField = true;
				if (false == string.IsNullOrEmpty(response.mobileCdnUrl))
				{
					if (null != response.casinoName)
					{
						if (null != response.userPadding &&
							null != response.enableLoyaltyLogin &&
							null != response.registrationEnabled &&
							null != response.profileEnabled &&
							null != response.hasStates &&
							null != response.enableRegistrationLegal)
						{
							hasMissingEssentialField = false;
						}
					}
				}

				//at a minimum, if we don't have a CDN url here, our game will be basically broken
				if (hasMissingEssentialField)
				{
					PerformanceTracking.TrackEvent("Casino info missing essential field");

					ApiInternalFailureErrorResponse e = new ApiInternalFailureErrorResponse();
					e.rawResponseString = response.rawResponseString;
					cbError(e);
				}
				else
				{
					cbReturn(response);
				}
			}, cbError);
		}		
		#endregion

		#region CasinoLoyaltyLink
        static onWWWGoodReturnHandlers<ApiLoyaltyLinkGoodResponse> _OnApiLoyaltyLinkGoodReturn = GenericGoodReturn<ApiLoyaltyLinkGoodResponse>;
        static onWWWBadReturnHandlers _OnApiLoyaltyLinkBadReturn = GenericBadReturn;
		/// <summary>
		/// Links a loyalty account to the current player, using PlayerInfo.PlayerID sent as a
		/// string. Unlike LoyaltyLink, success does not run OnLoginComplete.
		/// </summary>
		public static void CasinoLoyaltyLink(string loyaltyID, string loyaltyPassword, Action<ApiLoyaltyLinkGoodResponse> cbReturn, Action<BaseError> cbError)
		{
			PerformanceTracking.TransactionBegin(PerformanceTracking.CasinoLoyaltyLinkTransaction);
			PerformanceTracking.TrackEvent("LoyaltyLink ID: " + loyaltyID);

			int playerId = PlayerInfo.PlayerID;

			string url = ApiHandler.API_URL + url_loyalty_linking;
			Hashtable hash = new Hashtable();
			hash.Add("linked_loyalty_id", loyaltyID);
			hash.Add("loyalty_password", loyaltyPassword);
			hash.Add("user_id", playerId.ToString());
			string postBody = Newtonsoft.Json.JsonConvert.SerializeObject(hash);


			Action<ApiLoyaltyLinkGoodResponse> transSuccess = (response) => 
			{
				PerformanceTracking.TransactionEnd(PerformanceTracking.CasinoLoyaltyLinkTransaction);
				cbReturn(response);
			};

			Action<BaseError> transFail = (error) =>
			{
				PerformanceTracking.TransactionFail(PerformanceTracking.CasinoLoyaltyLinkTransaction);
				cbError(error);
			};

			LazyPersistentSingleton<ApiHandler>.Instance.
			StartCoroutine(LazyPersistentSingleton<ApiHandler>.Instance.
				HttpRequestRoutine<ApiLoyaltyLinkGoodResponse>
				(url, HttpMethod.Post, postBody, true, _OnApiLoyaltyLinkGoodReturn, _OnApiLoyaltyLinkBadReturn, transSuccess, transFail));
		}

		#endregion


		#region GetCasinoApplyPromo

		static onWWWGoodReturnHandlers<ApiApplyPromoGoodResponse> _OnGetApiApplyPromoGoodReturn = GenericGoodReturn<ApiApplyPromoGoodResponse>;
		static onWWWBadReturnHandlers _OnGetApiApplyPromoBadReturn = GenericBadReturn;

		/// <summary>
		/// Posts the promo code as the single "promoCode" field.
		/// </summary>
		public static void GetCasinoApplyPromo(string promocode, Action<ApiApplyPromoGoodResponse> cbReturn, Action<BaseError> cbError)
		{
			PerformanceTracking.TransactionBegin(PerformanceTracking.ApplyPromoTransaction);
			Hashtable postApplyParams = new Hashtable ();
			postApplyParams.Add("promoCode", promocode);

			string postBody = Newtonsoft.Json.JsonConvert.SerializeObject(postApplyParams);
			string url = ApiHandler.API_URL + url_promo_code;

			Action<ApiApplyPromoGoodResponse> transSuccess = (response) =>
				{
					PerformanceTracking.TransactionEnd(PerformanceTracking.ApplyPromoTransaction);
					cbReturn (response);
				};

			Action<BaseError> transFail = (error) =>
				{
					PerformanceTracking.TransactionFail(PerformanceTracking.ApplyPromoTransaction);
					cbError(error);
				};

			LazyPersistentSingleton<ApiHandler>.Instance.
				StartCoroutine(LazyPersistentSingleton<ApiHandler>.Instance.
					HttpRequestRoutine<ApiApplyPromoGoodResponse>
					(url, HttpMethod.Post, postBody, true, _OnGetApiApplyPromoGoodReturn, _OnGetApiApplyPromoBadReturn, transSuccess, transFail));


		}
		#endregion

		#region CasinoEmailLogin
        static onWWWGoodReturnHandlers<ApiLoginGoodResponse> _OnApiCasinoEmailLoginGoodReturn = GenericGoodReturn<ApiLoginGoodResponse>;
        static onWWWBadReturnHandlers _OnApiCasinoEmailLoginBadReturn = GenericBadReturn;
		/// <summary>
		/// The password is sent under the "epassword" key. On success PlayerInfo is updated from
		/// response.data before OnLoginComplete runs. That order matters because OnLoginComplete
		/// reads PlayerInfo.MCToken.
		/// </summary>
		public static void CasinoEmailLogin(string username, string password, string upsightSid, Action<ApiLoginGoodResponse> cbReturn, Action<BaseError> cbError)
		{
			PerformanceTracking.TransactionBegin(PerformanceTracking.LoginTransaction);
			PerformanceTracking.TrackEvent("Email Login Username: " + username);

			Hashtable postLoginParams = new Hashtable ();
			postLoginParams.Add("username", username);
			postLoginParams.Add("epassword", password);
			postLoginParams.Add("upsight_sid", upsightSid);

			string postBody = Newtonsoft.Json.JsonConvert.SerializeObject(postLoginParams);
			string url = ApiHandler.API_URL + url_login_email;

			Action<ApiLoginGoodResponse> transSuccess = (response) =>
			{
				PerformanceTracking.TransactionEnd(PerformanceTracking.LoginTransaction);

				PlayerInfo.UpdateWithLoginData(response.data);
				OnLoginComplete();
				cbReturn (response);
			};

			Action<BaseError> transFail = (error) =>
			{
				PerformanceTracking.TransactionFail(PerformanceTracking.LoginTransaction);
				cbError(error);
			};

			LazyPersistentSingleton<ApiHandler>.Instance.
			StartCoroutine(LazyPersistentSingleton<ApiHandler>.Instance.
				HttpRequestRoutine<ApiLoginGoodResponse>
				(url, HttpMethod.Post, postBody, true, _OnApiCasinoEmailLoginGoodReturn, _OnApiCasinoEmailLoginBadReturn, transSuccess, transFail));
		}
		#endregion

		#region CasinoRegister
        static onWWWGoodReturnHandlers<ApiRegisterGoodResponse> _OnApiCasinoRegisterGoodReturn = GenericGoodReturn<ApiRegisterGoodResponse>;
        static onWWWBadReturnHandlers _OnApiCasinoRegisterBadReturn = GenericBadReturn;
		/// <summary>
		/// Uses the keys "email_addr" and "password1". On success the whole response, not a data
		/// member, goes to PlayerInfo.UpdateWithLoginData before OnLoginComplete.
		/// </summary>
		public static void CasinoRegister(string email, string password, string upsightSid, Action<ApiRegisterGoodResponse> cbReturn, Action<BaseError> cbError)
		{
			PerformanceTracking.TransactionBegin(PerformanceTracking.RegistrationTransaction);
			PerformanceTracking.TrackEvent("Register Username: " + email);

			Hashtable postRegisterParams = new Hashtable ();
			postRegisterParams.Add("email_addr", email);
			postRegisterParams.Add("password1", password);
			postRegisterParams.Add("upsight_sid", upsightSid);

			string postBody = Newtonsoft.Json.JsonConvert.SerializeObject(postRegisterParams);
			string url = ApiHandler.API_URL + url_mobile_register;

			Action<ApiRegisterGoodResponse> transSuccess = (response) =>
			{
				PerformanceTracking.TransactionEnd(PerformanceTracking.RegistrationTransaction);

				PlayerInfo.UpdateWithLoginData(response);
				OnLoginComplete();
				cbReturn (response);
			};

			Action<BaseError> transFail = (error) =>
			{
				PerformanceTracking.TransactionFail(PerformanceTracking.RegistrationTransaction);
				cbError(error);
			};


			LazyPersistentSingleton<ApiHandler>.Instance.
			StartCoroutine(LazyPersistentSingleton<ApiHandler>.Instance.
				HttpRequestRoutine<ApiRegisterGoodResponse>
				(url, HttpMethod.Post, postBody, true, _OnApiCasinoRegisterGoodReturn, _OnApiCasinoRegisterBadReturn, transSuccess, transFail));
		}
		#endregion

		#region Auth
        static onWWWGoodReturnHandlers<BaseApiLoginGoodResponse> _OnAuthGoodReturn = GenericGoodReturn<BaseApiLoginGoodResponse>;
        static onWWWBadReturnHandlers _OnAuthBadReturn = GenericBadReturn;
		/// <summary>
		/// A GET with no body that relies only on the Authorization header. That header includes
		/// x-auth-token once PlayerInfo.MobileAPIToken is set. Success runs the same player update
		/// and OnLoginComplete as login.
		/// </summary>
		public static void Auth(Action<BaseApiLoginGoodResponse> cbReturn, Action<BaseError> cbError)
		{
			PerformanceTracking.TransactionBegin(PerformanceTracking.AuthTransaction);

			Action<BaseApiLoginGoodResponse> transSuccess = (response) =>
			{
				PerformanceTracking.TransactionEnd(PerformanceTracking.AuthTransaction);

				PlayerInfo.UpdateWithLoginData(response);
				OnLoginComplete();
				cbReturn (response);
			};

			Action<BaseError> transFail = (error) =>
			{
				PerformanceTracking.TransactionFail(PerformanceTracking.AuthTransaction);
				cbError(error);
			};

			LazyPersistentSingleton<ApiHandler>.Instance.
			StartCoroutine(LazyPersistentSingleton<ApiHandler>.Instance.
				HttpRequestRoutine<BaseApiLoginGoodResponse>
				(ApiHandler.API_URL + url_user_auth, HttpMethod.Get, null, true, _OnAuthGoodReturn, _OnAuthBadReturn, transSuccess, transFail));
		}
		#endregion

		/// <summary>
		/// Runs after each successful email login, registration, Auth or LoyaltyLink. The loyalty
		/// step runs only when CasinoInfo.MCLoyaltyEnabled is true, and telemetry is told of the
		/// login last.
		/// </summary>
		static void OnLoginComplete()
		{
			if (CasinoInfo.MCLoyaltyEnabled)
			{
				MCLoyaltyCall();
			}

			TelemetryManager.LoginComplete();
		}

		/// <summary>
		/// Handles three cases. If the player already has an MC token, it is stored in the keychain
		/// and no request is made. If there is no pending MCLoyaltyInfo token, nothing happens.
		/// Otherwise the pending token is posted as "gatewayToken". No caller callback exists;
		/// results only reach performance tracking.
		/// </summary>
		static void MCLoyaltyCall()
		{
			if (false == string.IsNullOrEmpty(PlayerInfo.MCToken))
			{
				Device.UnityStoreInKeychain("mc_token", PlayerInfo.MCToken, "com.example.casinoapp");
				return;
			}

			if (string.IsNullOrEmpty(MCLoyaltyInfo.MCLoyaltyToken))
			{
				return;
			}

			PerformanceTracking.TransactionBegin(PerformanceTracking.McLoyaltyCallTransaction);
			Hashtable postLoyaltyParams = new Hashtable ();
			postLoyaltyParams.Add("gatewayToken", MCLoyaltyInfo.MCLoyaltyToken);
			
			string postBody = Newtonsoft.Json.JsonConvert.SerializeObject(postLoyaltyParams);
			string url = ApiHandler.API_URL + url_mc_loyalty;
			
			Action<BaseResponse> transSuccess = (response) =>
			{
				PerformanceTracking.TransactionEnd(PerformanceTracking.McLoyaltyCallTransaction);
			};
			
			Action<BaseError> transFail = (error) =>
			{
				PerformanceTracking.TransactionFail(PerformanceTracking.McLoyaltyCallTransaction);
			};

			// Passes the generic handlers directly instead of through static fields. The response
			// is typed as BaseResponse because only success or failure is used.
			LazyPersistentSingleton<ApiHandler>.Instance.
			StartCoroutine(LazyPersistentSingleton<ApiHandler>.Instance.
				HttpRequestRoutine<BaseResponse>
				(url, HttpMethod.Post, postBody, true, GenericGoodReturn<BaseResponse>, GenericBadReturn, transSuccess, transFail));
		}

		
		#region LoyaltyLink
        static onWWWGoodReturnHandlers<ApiLoyaltyLinkGoodResponse> _OnApiLoyaltyLink2GoodReturn = GenericGoodReturn<ApiLoyaltyLinkGoodResponse>;
        static onWWWBadReturnHandlers _OnApiLoyaltyLink2BadReturn = GenericBadReturn;
		/// <summary>
		/// us_state is added only when dropdownSelection is neither null nor empty. Success runs
		/// OnLoginComplete without first updating PlayerInfo from the response.
		/// </summary>
		public static void LoyaltyLink(string idInput, string pinInput, string dropdownSelection, Action<ApiLoyaltyLinkGoodResponse> cbReturn , Action<BaseError> cbError)
		{
			PerformanceTracking.TransactionBegin(PerformanceTracking.LoyaltyLinkTransaction);
			PerformanceTracking.TrackEvent("Loyalty Link with Username: " + idInput);

			Hashtable hash = new Hashtable();
			hash.Add("linked_loyalty_id", idInput);
			hash.Add("loyalty_password", pinInput);

			if (!string.IsNullOrEmpty(dropdownSelection))
			{
				hash.Add("us_state", dropdownSelection);
			}

			string postBody = Newtonsoft.Json.JsonConvert.SerializeObject(hash);
			string url = ApiHandler.API_URL + url_loyalty_auth;

			Action<ApiLoyaltyLinkGoodResponse> transSuccess = (response) =>
			{
				PerformanceTracking.TransactionEnd(PerformanceTracking.LoyaltyLinkTransaction);
				OnLoginComplete();
				cbReturn (response);
			};

			Action<BaseError> transFail = (error) =>
			{
				PerformanceTracking.TransactionFail(PerformanceTracking.LoyaltyLinkTransaction);
				cbError(error);
			};

			LazyPersistentSingleton<ApiHandler>.Instance.
			StartCoroutine(LazyPersistentSingleton<ApiHandler>.Instance.
				HttpRequestRoutine<ApiLoyaltyLinkGoodResponse>
				(url, HttpMethod.Post, postBody, true, _OnApiLoyaltyLink2GoodReturn, _OnApiLoyaltyLink2BadReturn, transSuccess, transFail));
		}
		#endregion

		#region LoyaltyData
        static onWWWGoodReturnHandlers<ApiLoyaltyDataGoodResponse> _OnApiLoyaltyDataGoodReturn = GenericGoodReturn<ApiLoyaltyDataGoodResponse>;
        static onWWWBadReturnHandlers _OnApiLoyaltyDataBadReturn = GenericBadReturn;
		/// <summary>
		/// Telemetry receives response.data before the caller's callback, so telemetry is already
		/// updated by the time the UI sees the result.
		/// </summary>
		public static void LoyaltyData(Action<ApiLoyaltyDataGoodResponse> cbReturn , Action<BaseError> cbError)
		{
			PerformanceTracking.TransactionBegin(PerformanceTracking.LoyaltyDataTransaction);

			string url = ApiHandler.API_URL + url_loyalty_data;

			Action<ApiLoyaltyDataGoodResponse> transSuccess = (response) =>
			{
				PerformanceTracking.TransactionEnd(PerformanceTracking.LoyaltyDataTransaction);

				TelemetryManager.UpdateLoyaltyData(response.data);
				cbReturn (response);
			};

			Action<BaseError> transFail = (error) =>
			{
				PerformanceTracking.TransactionFail(PerformanceTracking.LoyaltyDataTransaction);
				cbError(error);
			};

			LazyPersistentSingleton<ApiHandler>.Instance.
			StartCoroutine(LazyPersistentSingleton<ApiHandler>.Instance.
				HttpRequestRoutine<ApiLoyaltyDataGoodResponse>
				(url, HttpMethod.Get, null, true, _OnApiLoyaltyDataGoodReturn, _OnApiLoyaltyDataBadReturn, transSuccess, transFail));
		}
		#endregion

		#region GetBetData
		static onWWWGoodReturnHandlers<ApiBetDataGoodResponse> _OnApiBetDataGoodReturn = GenericGoodReturn<ApiBetDataGoodResponse>;
		static onWWWBadReturnHandlers _OnApiBetDataBadReturn = GenericBadReturn;
		/// <summary>
		/// game must not be null. Its AdminName is read synchronously, so a null game throws in the
		/// caller before any request starts.
		/// </summary>
		public static void GetBetData(SlotInfo game, Action<ApiBetDataGoodResponse> cbReturn, Action<BaseError> cbError)
		{
			PerformanceTracking.TransactionBegin(PerformanceTracking.GetBetDataTransaction);

			Hashtable postRelevanceFilterParams = new Hashtable ();
			postRelevanceFilterParams.Add("gameName", game.AdminName);
			
			string postBody = Newtonsoft.Json.JsonConvert.SerializeObject(postRelevanceFilterParams);
			string url = ApiHandler.API_URL + url_bet_data;

			Action<ApiBetDataGoodResponse> transSuccess = (response) =>
				{
					PerformanceTracking.TransactionEnd(PerformanceTracking.GetBetDataTransaction);
					cbReturn (response);
				};

			Action<BaseError> transFail = (error) =>
				{
					PerformanceTracking.TransactionFail(PerformanceTracking.GetBetDataTransaction);
					cbError(error);
				};

			LazyPersistentSingleton<ApiHandler>.Instance.
				StartCoroutine(LazyPersistentSingleton<ApiHandler>.Instance.
					HttpRequestRoutine<ApiBetDataGoodResponse>
					(url, HttpMethod.Post, postBody, true, _OnApiBetDataGoodReturn, _OnApiBetDataBadReturn, transSuccess, transFail));
			}
		#endregion	

		#region GetCreditAwards
		/// <summary>
		/// Uses MakeRequest, which applies API_URL, the generic handlers and a secure request by
		/// default.
		/// </summary>
		public static void GetCreditAwards(Action<ApiGetCreditAwardsGoodResponse> cbReturn, Action<BaseError> cbError)
		{
			PerformanceTracking.TransactionBegin(PerformanceTracking.GetCreditAwardsTransaction);

			Action<ApiGetCreditAwardsGoodResponse> transSuccess = (response) =>
			{
				PerformanceTracking.TransactionEnd(PerformanceTracking.GetCreditAwardsTransaction);
				cbReturn (response);
			};

			Action<BaseError> transFail = (error) =>
			{
				PerformanceTracking.TransactionFail(PerformanceTracking.GetCreditAwardsTransaction);
				cbError(error);
			};

			MakeRequest<ApiGetCreditAwardsGoodResponse>(url_get_credit_award, HttpMethod.Get, transSuccess, transFail);
		}
		#endregion	

		#region RedeemCreditAward
		/// <summary>
		/// The award id travels in the JSON body as "award_id". MakeRequest forwards it as
		/// postData, which HttpRequestRoutine encodes only for POST.
		/// </summary>
		public static void RedeemCreditAward(string awardId, Action<ApiRedeemCreditAwardsGoodResponse> cbReturn, Action<BaseError> cbError)
		{
			PerformanceTracking.TransactionBegin(PerformanceTracking.RedeemCreditAwardsTransaction);

			Hashtable postRedeemCreditAwardParams = new Hashtable ();
			postRedeemCreditAwardParams.Add("award_id", awardId);

			string postBody = Newtonsoft.Json.JsonConvert.SerializeObject(postRedeemCreditAwardParams);

			Action<ApiRedeemCreditAwardsGoodResponse> transSuccess = (response) =>
			{
				PerformanceTracking.TransactionEnd(PerformanceTracking.RedeemCreditAwardsTransaction);
				cbReturn (response);
			};
			
			Action<BaseError> transFail = (error) =>
			{
				PerformanceTracking.TransactionFail(PerformanceTracking.RedeemCreditAwardsTransaction);
				cbError(error);
			};
			
			MakeRequest<ApiRedeemCreditAwardsGoodResponse>(url_redeem_credit_award, HttpMethod.Post, transSuccess, transFail, postBody);
		}
		#endregion	

		#region CasinoGames

		/// <summary>
		/// The endpoint is a literal relative path. MakeRequest turns it into API_URL +
		/// "api/v1/games/".
		/// </summary>
		public static void GetGames(Action<CasinoGamesResponse> cbReturn, Action<BaseError> cbError)
		{
			PerformanceTracking.TransactionBegin(PerformanceTracking.CasinoGamesTransaction);

			Action<CasinoGamesResponse> transSuccess = (response) =>
			{
				PerformanceTracking.TransactionEnd(PerformanceTracking.CasinoGamesTransaction);
				cbReturn(response);
			};

			Action<BaseError> transFail = (error) =>
			{
				PerformanceTracking.TransactionFail(PerformanceTracking.CasinoGamesTransaction);
				cbError(error);
			};

			MakeRequest<CasinoGamesResponse>("api/v1/games/", HttpMethod.Get, transSuccess, transFail);
		}

		#endregion

		#region Tournament

		/// <summary>
		/// Secure GET through MakeRequest. The tracking wrappers are the only extra work.
		/// </summary>
		public static void GetTournamentData(Action<ApiTournamentDataGoodResponse> cbReturn, Action<BaseError> cbError)
		{
			PerformanceTracking.TransactionBegin(PerformanceTracking.GetTournamentDataTransaction);

			Action<ApiTournamentDataGoodResponse> transSuccess = (response) =>
			{
				PerformanceTracking.TransactionEnd(PerformanceTracking.GetTournamentDataTransaction);
				cbReturn(response);
			};
			
			Action<BaseError> transFail = (error) =>
			{
				PerformanceTracking.TransactionFail(PerformanceTracking.GetTournamentDataTransaction);
				cbError(error);
			};
			
			MakeRequest<ApiTournamentDataGoodResponse>("api/v1/tournaments/", HttpMethod.Get, transSuccess, transFail);
		}
		#endregion

		//error code 0 with exception TimeoutException indicates request has timed out
		#region Good return/Bad return
        private static Type GetBadReturnType(string data, bool isTimeout, int errorCode, Exception exception)
		{	
			// The timeout flag is checked before the status code. So a timed-out request always
			// maps to ApiTimeoutErrorResponse, whatever code was passed.
			if (isTimeout)
			{
				return typeof(ApiTimeoutErrorResponse);
			}

			// Status 200 skips every mapping below and yields ApiStandardErrorResponse.
			if (errorCode != HTTP_CODE_OK)
			{
				// Any 5xx, such as 503, is an internal failure. Only 403 and 417 count as auth
				// failures; 400, 401 and any other code become ApiStandardErrorResponse.
				if (errorCode >= 500 && errorCode <= 599)
				{
					return typeof(ApiInternalFailureErrorResponse);
				}

				switch(errorCode)
				{
				// HttpRequestRoutine passes code 0 with isTimeout false for non-timeout
				// exceptions. Those also come back as ApiTimeoutErrorResponse.
				case HTTP_CODE_NO_CODE:
					return typeof(ApiTimeoutErrorResponse);

				case HTTP_CODE_FORBIDDEN:
				case HTTP_CODE_EXPECTATION_FAILED:
					return typeof(ApiAuthFailureErrorResponse);
					
				case HTTP_CODE_SG_GATEWAY_ERROR:
					return typeof(ApiSgGatewayErrorResponse);
					
				case HTTP_CODE_NOT_FOUND:
				case HTTP_CODE_METHOD_NOT_ALLOWED:
					return typeof(ApiInternalFailureErrorResponse);
				}
			}

			return typeof(ApiStandardErrorResponse);
		}

        /// <summary>
        /// First tries to parse the body as the chosen error type. If that fails, for example when
        /// the body is the plain text "Timeout occured in request.", it creates an empty instance
        /// with Activator, which needs a parameterless constructor. Either way the error carries
        /// the code, exception, override message and raw text.
        /// </summary>
        private static void ParseBadReturn(string data, Action<BaseError> cbReturn, Type errorType, int errorCode = HTTP_CODE_NO_CODE, Exception exception = null, string errorMessageOverride = null)
		{
			JsonUtils.Deserialize(data, errorType,
			(parsedError) =>
				{
					BaseError err = (BaseError)parsedError;
					err.exception = exception;
					err.responseCode = errorCode;
					err.errorMessageOverride = errorMessageOverride;
					err.rawResponseString = data;
					cbReturn(err);
				},
			(errorMessage) =>
				{
					BaseError err = (BaseError)Activator.CreateInstance(errorType);
					err.exception = exception;
					err.responseCode = errorCode;
					err.errorMessageOverride = errorMessageOverride;
					err.rawResponseString = data;
					cbReturn(err);
				});
		}

		/// <summary>
		/// Parses a 200 body in two passes. First it parses as BaseError to catch bodies with
		/// success false; a failed parse here is ignored. Only if no error was reported does it
		/// parse as T. hadErrors is read right after the first call, so this depends on Deserialize
		/// running its callback before returning.
		/// </summary>
		public static void GenericGoodReturn<T>(string data, Action<T> cbReturn, Action<BaseError> cbError) where T : BaseResponse
		{					
			//first check for errors
			bool hadErrors = false;
			JsonUtils.Deserialize<BaseError>(data,
			(parsedData) =>
				{
					if(!parsedData.success)
					{
						hadErrors = true;
						parsedData.rawResponseString = data;
                        // The transport succeeded even though the body reported failure, so the
                        // error records 200 rather than 0.
                        parsedData.responseCode = HTTP_CODE_OK;
						cbError(parsedData);
					}
				},
			(error) => {});

			if (hadErrors)
			{
				return;
			}

			//now must be all cool
			JsonUtils.Deserialize<T>(data, (parsedData) =>
				{
					parsedData.rawResponseString = data;
					cbReturn(parsedData);
				},
			(error) =>
				{
					PerformanceTracking.TrackEvent("Json parse error in good response");
						
					ApiFailedDeserializationErrorResponse e = new ApiFailedDeserializationErrorResponse(error);
					e.rawResponseString = data;
					cbError(e);
				});
		}
		
		/// <summary>
		/// Its optional parameters let HttpRequestRoutine call it with only a message and callback,
		/// or with timeout, code and exception. It maps to an error type and then parses.
		/// </summary>
		public static void GenericBadReturn(string data, Action<BaseError> cbReturn, bool isTimeout = false, int errorCode = HTTP_CODE_NO_CODE, Exception exception = null)
		{
			Type errorType = GetBadReturnType(data, isTimeout, errorCode, exception);
			ParseBadReturn(data, cbReturn, errorType, errorCode, exception);
		}		

		/// <summary>
		/// A shorter path for endpoints without custom handlers. postData is used only for POST, so
		/// passing it with GET has no effect.
		/// </summary>
		public static void MakeRequest<T>(string endpoint, HttpMethod requestMethod, Action<T> onSuccess, Action<BaseError> onError, string postData = null, bool isSecure = true) where T:BaseResponse
		{
			Action<T> onHttpSuccess = (T response) => {
				onSuccess(response);
			};


			Instance.StartCoroutine( Instance.HttpRequestRoutine<T>
				(ApiHandler.API_URL + endpoint, requestMethod, postData, isSecure, GenericGoodReturn<T>, GenericBadReturn, onHttpSuccess, onError));
		}
		#endregion
		
		#region request
		/// <summary>
		/// Builds, sends and awaits one request, then calls exactly one of cbReturn or cbError.
		/// uicbReturn and uicbError are passed through to whichever runs. The optional spin
		/// arguments only affect the signature; setCSRF is never read.
		/// </summary>
		IEnumerator HttpRequestRoutine<T>(string url,
			HttpMethod requestMethod,
			string postData,
			bool isSecure, 
			onWWWGoodReturnHandlers<T> cbReturn,
			onWWWBadReturnHandlers cbError,
			Action<T> uicbReturn,
			Action<BaseError> uicbError,
			bool hashSpinData = false,
			long bet_amount = 0,
			long win_amount = 0,
			bool setCSRF = false)
		{
			// Doubled braces are literal braces in string.Format. The result is a JSON-like
			// fragment, such as BUILDNUMBER "NONE" plus OS, model and platform. It is appended to
			// the User-Agent header and to the signed data.
			string uaExtras = string.Format("{{ \"BUILDNUMBER\":\"{0}\",\"OS_VERSION\":\"{1}\",\"MODEL\":\"{2}\",\"OS\":\"{3}\" }}" 
				, BuildNumber , SystemInfo.operatingSystem , SystemInfo.deviceModel , Application.platform);

			byte[] data = null;
			// A body is encoded only for a POST with non-empty postData. A POST without data gets
			// RawData set to null.
			if (requestMethod == HttpMethod.Post && postData != null && postData != string.Empty)
			{
				data = System.Text.Encoding.UTF8.GetBytes(postData);
			}
			
			// If API_URL was never set, the URL is only the relative path. The Uri constructor
			// then throws inside the coroutine, before any callback runs.
			IHttpRequest request = httpProvider.MakeRequest (new Uri(url), requestMethod);

			if (requestMethod == HttpMethod.Post) 
			{
				request.RawData = data;
			}

			request.SetHeader("Accept", "application/json");
			request.SetHeader("Content-Type", "application/json; charset=UTF-8");

			request.SetHeader("User-Agent", _userAgent + ";" + uaExtras);
			request.SetHeader("BundleID", APP_ID);

			if(isSecure)
			{
				string phtString = GenerateAuthString(BuildNumber, _userAgent + ";" + uaExtras, hashSpinData, bet_amount, win_amount);
				// The token is appended after the signature is computed, so it is not part of the
				// signed data. Its header element looks like x-auth-token="<token>".
				if(!String.IsNullOrEmpty(PlayerInfo.MobileAPIToken))
				{
					phtString = phtString + ",x-auth-token=\""+ PlayerInfo.MobileAPIToken +"\"";
				}

				request.SetHeader("Authorization", phtString);
			}
			
			// Both the connect timeout and the overall timeout are six seconds.
			request.ConnectTimeout = TimeSpan.FromSeconds(6);
			request.Timeout = TimeSpan.FromSeconds (TIMEOUT_SECONDS);
			// Caching and cookies are turned off, so each request depends only on the headers set
			// here.
			request.DisableCache = true;
			request.IsCookiesEnabled = false;
			request.Send ();
			
			// Time.time is scaled game time. The logged elapsed value therefore follows
			// Time.timeScale and is only as fine as one frame.
			float startTime = Time.time;
			// Suspends this routine until the request's own enumeration finishes.
			yield return StartCoroutine(request);
			
			PerformanceTracking.TrackEvent(string.Format("Http request finished: {0} Elapsed Time: {1}ms" , url , (Time.time - startTime) * 1000f));
			
			if(request == null)
			{
				PerformanceTracking.TrackEvent("Request is null");
				cbError("An network error has occured.", uicbError);
				yield break;
			}
			
			IHttpResponse response = request.Response ;
			// No response means the failure happened at the network level. The message string
			// becomes the bad handler's data; it will not parse as JSON, so ParseBadReturn falls
			// back to an empty error object.
			if (response == null)
			{
				Exception reqException = request.Exception;
				if (reqException == null)
				{
					//Required when the weak network code kills the request for the second time
					reqException = new TimeoutException();
					PerformanceTracking.TrackEvent("Timeout due to weak network connectivity (this is a BestHTTP bug)");
				}
				
				PerformanceTracking.HandledException(reqException);
				
				// The server is unreachable (DNS issue, timed out, no route to server etc.)
				if (reqException is TimeoutException)
				{
					PerformanceTracking.TrackEvent(string.Format("Request timed out - url: {0}" , url));
					cbError("Timeout occured in request.", uicbError, true, HTTP_CODE_NO_CODE, reqException);
				}
				else
				{
					cbError("Exception occured in request.", uicbError, false, HTTP_CODE_NO_CODE, reqException);
				}
				
				yield break;
			}
			
			PerformanceTracking.TrackEvent(string.Format("Response status code: {0}" , response.StatusCode));
			// Only 200 counts as success, and every listed case falls through to default. A 201 or
			// 204 is therefore handled as an error and gets ApiStandardErrorResponse.
			switch(response.StatusCode)
			{
			case HTTP_CODE_OK: /*ok*/
				cbReturn(response.DataAsText, uicbReturn, uicbError);
				break;
			
			case HTTP_CODE_BAD_REQUEST:
			case HTTP_CODE_FORBIDDEN: //auth may have expired can try to auth new
			case HTTP_CODE_NOT_FOUND:
			case HTTP_CODE_METHOD_NOT_ALLOWED:
			case HTTP_CODE_NO_CODE:
			case HTTP_CODE_EXPECTATION_FAILED:
			default: /*other*/
				PerformanceTracking.TrackEvent("Error response: " + response.DataAsText);
				// Passes the real status code and any request exception, so GetBadReturnType can
				// choose by code. isTimeout is always false here.
				cbError(response.DataAsText, uicbError, false, response.StatusCode, request.Exception);
				break;
			}
		}
		#endregion
		
		#region auth
		/// <summary>
		/// Builds "x-date=&lt;UTC yyyyMMddTHHmmssZ&gt;&amp;x-identity=&lt;id&gt;" and, for spins,
		/// appends "&amp;x-bet-amount=100&amp;x-win-amount=500" for bet 100 and win 500. It
		/// percent-escapes the whole string, so '=' becomes %3D and '&amp;' becomes %26. It then
		/// prefixes the escaped "x-user-agent=&lt;agent&gt;&amp;" and signs the result. The header
		/// lists the date, identity, build number and signature; the build number is sent but not
		/// signed.
		/// </summary>
		string GenerateAuthString(string newBuildNumber, string userAgent, bool hashSpinData = false, long bet_amount = 0, long win_amount = 0)
		{
			String dateValue = DateTime.UtcNow.ToString("yyyyMMdd'T'HHmmss'Z'");
			String identity = _wiGameID;
			String buildNumber = newBuildNumber;

			String data = string.Format("x-date={0}&x-identity={1}", dateValue, identity);
			if (hashSpinData)
			{
				data += string.Format("&x-bet-amount={0}&x-win-amount={1}", bet_amount, win_amount);
			}
			data = Uri.EscapeDataString(data);

			string agentData = string.Format("x-user-agent={0}&", userAgent);
			agentData = Uri.EscapeDataString(agentData);

			string dataToHash = string.Format("{0}{1}", agentData, data);
			String signature = hashedValue(_secretKey, dataToHash);
			string auth = string.Format("PFF-TOKEN x-date=\"{0}\",x-identity=\"{1}\",x-build-number=\"{2}\",x-signature=\"{3}\""
			                            , dateValue
			                            , identity
			                            , buildNumber
			                            , signature);
			return auth;
		}
		
		/// <summary>
		/// Computes HMAC-SHA1 over the UTF-8 bytes of key and data and returns the 20-byte digest
		/// as 28 base64 characters. If anything throws, the exception is tracked and an empty
		/// string is returned, so the header then carries an empty signature.
		/// </summary>
		static string hashedValue(String key, String data)
		{
			string hashedBytes = string.Empty;
			try
			{
				HMACSHA1 hmacSha1 = new HMACSHA1(Encoding.UTF8.GetBytes(key));
				byte[] hmacsha1 = hmacSha1.ComputeHash(Encoding.UTF8.GetBytes(data));
				hashedBytes = Convert.ToBase64String(hmacsha1);
			}
			catch(Exception e)
			{
				PerformanceTracking.HandledException(e);
			}
			return hashedBytes;
		}
		#endregion
	}
}
