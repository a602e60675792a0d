/*
 * Drives app startup. It checks network reachability, obtains startup info either locally or from
 * native code, and selects the API URL from the app id. It then fetches casino info and, depending
 * on the start type, fills a queue of startup steps. Steps run one at a time: NextStep clears the
 * screen stack and runs the next queued action, and screens such as the login root call NextStep
 * when they finish. Running out of steps shows an error modal that restarts startup.
 */
using System;
using System.Collections.Generic;
using GT.UI;
using UnityEngine;
using UnityEngine.SceneManagement;
using Newtonsoft.Json;

namespace Solmevio
{
	/// <summary>
	/// Startup parameters read by Newtonsoft.Json from snake_case keys, or built locally in
	/// stand-alone builds.
	/// </summary>
	public class StartupInfo
	{
	    [JsonProperty(PropertyName = "app_id")]
	    public string appId;

	    [JsonProperty(PropertyName = "mctoken")]
	    public string mcToken;

	    [JsonProperty(PropertyName = "start_type")]
	    public StartType startType;
	}

	public class StartupManager : PersistentSingleton<StartupManager>
	{
		private const StartType EDITOR_START_TYPE = StartType.STANDARD;

		public static readonly object SPLASH_SCREEN_SHOWER = new object();

		/// <summary>
		/// Pending startup steps, consumed from the front by _NextStep. Flows append to the end, so
		/// steps added earlier run first.
		/// </summary>
		private List<Action> startupQueue = new List<Action>();

		/// <summary>
		/// True when a StandAloneBuild text asset exists in Resources; its contents are never read.
		/// </summary>
		public static bool StandAloneBuild
		{
			get
			{
				return Resources.Load<TextAsset>("StandAloneBuild") != null;
			}
		}

		/// <summary>
		/// Queues the login screen and then the lobby load, starts caching two thumbnails per
		/// client name, and runs the first step. The lobby step runs only when something calls
		/// NextStep again, such as a completed login.
		/// </summary>
		public static void RunP4FLogin()
		{
			PersistentSingleton<StartupManager>.Instance.startupQueue.Add(() =>
			{
				ScreenManager.PushPrefab("Prefabs/Guest Play Root Screen");
			});

			PersistentSingleton<StartupManager>.Instance.startupQueue.Add(() =>
			{
	            AssetBundleDownloadManager.Init();
	            PurchasingManager.Init();
				Play4FunLoading.LoadLobby();
			});

	        foreach ( var clientName in SlotInfoManager.ClientNames)
	        {
	            //Cache platform specific images to disk for improved performance
	            AssetCache.CacheImage(CasinoInfo.AssetDataUrl + "/thumbnails/" + clientName + ".png");
	            AssetCache.CacheImage(CasinoInfo.AssetDataUrl + "/thumbnails/" + clientName + "-duplex.png");
	        }

			NextStep();
		}

		/// <summary>
		/// Follows the same two steps as RunP4FLogin but ends in a game. The level check runs
		/// inside the second step, after login, so it compares against the logged-in player's
		/// level.
		/// </summary>
		public static void LaunchGameWithLogin(SlotInfo game)
		{
			PersistentSingleton<StartupManager>.Instance.startupQueue.Add(() =>
			{
				ScreenManager.PushPrefab("Prefabs/Guest Play Root Screen");
			});

			PersistentSingleton<StartupManager>.Instance.startupQueue.Add(() =>
			{   
	            AssetBundleDownloadManager.Init();
	            PurchasingManager.Init();

				if (PlayerInfo.Level >= game.LevelUnlocked)
				{
					Play4FunLoading.LoadGame(game, EnterGameSource.LOBBY, null);
				}
				else
				{
					// Declared as null first so the lambda can refer to itself and unsubscribe
					// after its first run, which makes the locked message appear only once.
					Action callback = null;
					callback = new Action(() =>
					{
						DefaultModal.Show("Game Locked",  "Play other slot games to level up. You'll unlock this game at level " + game.LevelUnlocked + ".");
						Play4FunLoading.OnLobbyLoaded -= callback;
					});

					Play4FunLoading.OnLobbyLoaded += callback;
					Play4FunLoading.LoadLobby();
				}
			});

			NextStep();
		}

	    /// <summary>
	    /// Queues only the load step, so the NextStep below runs it immediately without any login
	    /// screen.
	    /// </summary>
	    public static void LaunchGameWithoutLogin(SlotInfo game)
	    {
	        PersistentSingleton<StartupManager>.Instance.startupQueue.Add(() =>
	        {
	            AssetBundleDownloadManager.Init();
	            PurchasingManager.Init();

	            Play4FunLoading.LoadGame(game, EnterGameSource.LOBBY, null);
	        });

	        NextStep();
	    }

		public static void NextStep()
		{
			PersistentSingleton<StartupManager>.Instance._NextStep();
		}

		private void _NextStep()
		{
			// Every step starts from an empty screen stack, because the previous step's screens
			// are cleared here first.
			ScreenManager.Clear();

			if (startupQueue.Count > 0)
			{
				Action action = startupQueue.RemoveFirst();
				action.Invoke();
			}
			else
			{
				Assert.Fail("No steps left in startup.");

				DefaultModal.Show("Error", "An error has occured on startup, please contact customer support.",
				                  new ButtonConfig("Exit", () =>
				{
					Play4FunRestart.ResetToStartup(true);
				}));
			}
		}

		/// <summary>
		/// When offline, only an exit modal appears and nothing else starts. Otherwise the splash
		/// shown at the end stays up until its token is hidden, which LoginRootScreen does.
		/// </summary>
		private void Start()
		{
			if(Application.internetReachability == NetworkReachability.NotReachable)
			{
				DefaultModal.Show("Error", "Could not connect to the network, please make sure you have an internet connection.", 
				                  new ButtonConfig("Exit", () =>
				{
					Play4FunRestart.ResetToStartup(true);
				}));
				return;
			}
	        TelemetryManager.Startup();

	        if (StandAloneBuild)
	        {
	            OnReceiveStartupInfo(new StartupInfo
	            {
	                appId = Application.identifier,
	                startType = StartType.STANDARD
	            });
	        }
			else
			{ 
	            // Native errors are only logged, so startup then waits with the splash still
	            // showing.
	            NativeStartupHelper.GetStartupInfo(OnReceiveStartupInfo, (string error)=> { Debug.LogError(error); });
			}

			SplashScreen.Show(SPLASH_SCREEN_SHOWER);
		}

	    /// <summary>
	    /// Sets the app id and loyalty token, then selects the API URL. A PABuild asset forces a
	    /// fixed URL; otherwise the url_dict JSON maps bundle ids to URLs. A missing dictionary or
	    /// an unknown app id logs an error and stops startup at that point.
	    /// </summary>
	    void OnReceiveStartupInfo(StartupInfo startupInfo)
	    {
	        ApiHandler.APP_ID = startupInfo.appId;
	        MCLoyaltyInfo.MCLoyaltyToken = startupInfo.mcToken;

	        TextAsset paBuild = Resources.Load("PABuild") as TextAsset;
	        if (paBuild != null)
	        {
	            ApiHandler.API_URL = ApiUrlDictionary.PA_URL;
	        }
	        else
	        {
	            var urlDict = new Dictionary<string, string>();
	            TextAsset json = Resources.Load("url_dict") as TextAsset;
	            if (json != null)
	            {
	                CasinoPartnerData casinoPartnerData = JsonUtility.FromJson<CasinoPartnerData>(json.text);

	                for (int i = 0; i < casinoPartnerData.items.Length; i++)
	                {
	                    // Dictionary.Add throws if a bundle_id appears twice.
	                    urlDict.Add(casinoPartnerData.items[i].bundle_id, casinoPartnerData.items[i].url);
	                }
	                Debug.Log("Data loaded, dictionary contains: " + urlDict.Count + " entries");
	            }
	            else
	            {
	                Debug.LogError("Partner Dictionary Missing!");
	                return;
	            }

	            if (urlDict.ContainsKey(ApiHandler.APP_ID))
	            {
	                ApiHandler.API_URL = urlDict[ApiHandler.APP_ID];
	            }
	            else
	            {
	                Debug.LogError("App ID \"" + ApiHandler.APP_ID + "\" has no associated API URL");
	                return;
	            }
	        }

	        PerformanceTracking.TrackEvent("Startup");

	        // Each start type sends casino info to its own handler, and a retry after an error
	        // reuses that same handler.
	        switch (startupInfo.startType)
	        {
	            case StartType.STANDARD:
	                ApiHandler.GetCasinoInfo(InitReturn, error => InitError(error, InitReturn));
	                break;
	            case StartType.LOYALTY:
	                ApiHandler.GetCasinoInfo(LoyaltyReturn, error => InitError(error, LoyaltyReturn));
	                break;
	            case StartType.LOGIN_ONLY:
	                ApiHandler.GetCasinoInfo(LoginOnlyReturn, error => InitError(error, LoginOnlyReturn));
	                break;
	        }
	    }

		private void InitReturn(ApiCasinoDataGoodResponse data)
		{
	        TelemetryManager.RetrievedCasinoData();

	        Play4FunRateUsModal.SetupEventListeners(data);

	        RunP4FLogin();
		}

		/// <summary>
		/// Loyalty start: the login screen, then the link screen, then a restart. Cancel on the
		/// link screen reaches the restart step through NextStep.
		/// </summary>
		private void LoyaltyReturn(ApiCasinoDataGoodResponse data)
		{
			startupQueue.Add(() =>
			{
				ScreenManager.PushPrefab("Prefabs/Guest Play Root Screen");
			});

			startupQueue.Add(() =>
			{
				ScreenManager.PushPrefab("Prefabs/Loyalty Link Screen");
			});

			startupQueue.Add(() =>
			{
				Play4FunRestart.ResetToStartup(true);
			});

			NextStep();
		}

		/// <summary>
		/// Login-only start: after the login screen, the next NextStep restarts startup instead of
		/// loading the lobby.
		/// </summary>
		private void LoginOnlyReturn(ApiCasinoDataGoodResponse data)
		{
			startupQueue.Add(() =>
			{
				ScreenManager.PushPrefab("Prefabs/Guest Play Root Screen");
			});

			startupQueue.Add(() =>
			{
				Play4FunRestart.ResetToStartup(true);
			});

			NextStep();
		}

		/// <summary>
		/// Retry calls GetCasinoInfo again and passes this method as the error handler again, so
		/// the player can retry any number of times.
		/// </summary>
		private void InitError(BaseError response, Action<ApiCasinoDataGoodResponse> onRetry)
		{ 
			DefaultModal.Show("Error", "There were problems starting up.",
				new ButtonConfig("Exit", () =>
				{
					Play4FunRestart.ResetToStartup(true);
				}),
				new ButtonConfig("Retry", () =>
	            {
					ApiHandler.GetCasinoInfo(data => onRetry(data), error => InitError(error, onRetry));
				}),
				null);
		}
	}
}
