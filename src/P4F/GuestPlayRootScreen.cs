/*
 * Runs a login screen that also offers guest play. On Start it reports the user's location to
 * telemetry and sets up the buttons according to whether a legal checkbox is required
 * (CasinoInfo.EnableRegistrationLegal). It then tries auto login, which advances the startup step
 * on success. When the checkbox is required, toggling it calls CheckBox, which recomputes button
 * state and label colors through ValidateInput and EnableGuestPlay. Login and register send the
 * field text to LoginManager, while guest play builds a local guest profile and loads a fixed slot
 * machine.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.UI;
using Solmevio;

namespace RENNOTIA.Foundation.P4F
{			
	public class GuestPlayRootScreen : LoginScreenBase
	{
        /// <summary>
        /// User id placed in the locally built guest login response in InitGuestPlayUser.
        /// </summary>
        private const long GUEST_USER_ID_SUFFIX = 0;
		/// <summary>
		/// Shown only when the legal checkbox is required; Start hides it otherwise.
		/// </summary>
		public GameObject checkBoxPanel;
        public Button checkBoxRegisterButton;
        public Toggle checkbox;

        [Space]
        public Text loginBtnText;
        public Text registerBtnText;
        /// <summary>
        /// Both colors are applied only through SetBtnTextColor, where active means the input
        /// passed validation.
        /// </summary>
        public Color inactiveButtonTextColor;
        public Color activeButtonTextColor;
	
		#region Overrides

		/// <summary>
		/// Both labels start in the inactive color before Start or any validation runs.
		/// </summary>
		protected override void Awake ()
		{
			SetBtnTextColor(loginBtnText, false);
			SetBtnTextColor(registerBtnText, false);
		}

        private void Start()
        {
            SplashScreen.Show(StartupManager.SPLASH_SCREEN_SHOWER);

            LocationManager locationManager = LocationManager.Instance;
            // Runs whenever the location lookup completes and forwards country and subdivision to
            // telemetry attributes.
            locationManager.GetUserLocation((country, countrySubdivision) => TelemetryManager.UpdateUserLocationAttributes(country, countrySubdivision));

            // Without the legal requirement, every main button is shown, guest play is enabled
            // (EnableGuestPlay returns true in this case) and the checkbox's own register button
            // is disabled.
            if (!CasinoInfo.EnableRegistrationLegal)
            {
                checkbox.isOn = false;
                checkBoxPanel.SetActive(false);
                loginButton.gameObject.SetActive(true);
                registerButton.gameObject.SetActive(true);
                guestPlayButton.gameObject.SetActive(true);
                guestPlayButton.interactable = EnableGuestPlay();
                cancelButton.gameObject.SetActive(true);
                SetBtnTextColor(loginBtnText, false);
                SetBtnTextColor(registerBtnText, false);
                checkBoxRegisterButton.interactable = false;
            }
            else
            {
                // With the requirement, button state changes only when the toggle changes, through
                // CheckBox.
                checkbox.onValueChanged.AddListener((value) =>
                {
                    CheckBox();
                });
            }

            SplashScreen.Hide(StartupManager.SPLASH_SCREEN_SHOWER);

            PerformanceTracking.TrackEvent("LoginRootScreen: Auto logging in");
            // Success advances startup; failure leaves this screen up for manual login.
            LoginManager.AutoLogin(
                delegate()
                {
                    Debug.Log("Auto login succeeded, going to next step");
                    StartupManager.NextStep();
                },
                delegate()
                {
                    Debug.Log("Auto login failed, hiding splash screen");
                    SplashScreen.Hide(StartupManager.SPLASH_SCREEN_SHOWER);
                }
            );

            GUI.FocusControl("loginBtnText");
        }


        /// <summary>
        /// ValidateInput already sets both label colors, so the explicit calls repeat the same
        /// result. Example: requirement on and box unchecked gives false, so login and register are
        /// disabled and guest play is blocked.
        /// </summary>
        public void CheckBox()
        {
            loginButton.interactable = ValidateInput();
            SetBtnTextColor(loginBtnText, ValidateInput());
            registerButton.interactable = ValidateInput();
            SetBtnTextColor(registerBtnText, ValidateInput());
            guestPlayButton.interactable = EnableGuestPlay();
            Debug.Log("CHECKBOX RAN: " + checkbox.isOn);
        }

        /// <summary>
        /// Returns false only when the checkbox is required and unchecked; every other case allows
        /// guest play.
        /// </summary>
        public bool EnableGuestPlay()
        {
            if (CasinoInfo.EnableRegistrationLegal)
            {
                if (!checkbox.isOn)
                {
                    return false;
                }
            }
            return true;

        }

        /// <summary>
        /// Returns true only when the checkbox rule is met and the base validation passes, and it
        /// colors both labels to match whenever it reaches the base check.
        /// </summary>
        protected override bool ValidateInput()
        {
            if (CasinoInfo.EnableRegistrationLegal)
            {
                if (checkbox.isOn)
                {
                    if (base.ValidateInput())
                    {
                        SetBtnTextColor(loginBtnText, true);
                        SetBtnTextColor(registerBtnText, true);
                        return true;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                if (base.ValidateInput())
                {
                    SetBtnTextColor(loginBtnText, true);
                    SetBtnTextColor(registerBtnText, true);
                    return true;
                }
            }
           
            SetBtnTextColor(loginBtnText, false);
            SetBtnTextColor(registerBtnText, false);
            return false;
        }


        /// <summary>
        /// Method called on login button pressed. Login into the casino using user name and password fields
        /// </summary>
        override public void OnLogin ()
		{
            // Telemetry and tracking run on every press, even when the fields are empty.
            TelemetryManager.TrackViewLogin();

            PerformanceTracking.TrackEvent("LoginGuestRootScreen: Login button pressed.");

			// An empty username or password does nothing; otherwise the buttons are disabled so a
			// pending request can't be sent twice, and errors go to OnLoginErrorDefault.
			if(username.text.Length>0 && password.text.Length>0)
			{
				loginButton.interactable = false;
				registerButton.interactable = false;
				cancelButton.interactable = false;
				SetBtnTextColor(loginBtnText, false);
				SetBtnTextColor(registerBtnText, false);
				
				LoginManager.EmailLogin(username.text,password.text,delegate(){
					StartupManager.NextStep();
				},OnLoginErrorDefault);		
			}
		}
	
		public void OnRegister ()
		{
			PerformanceTracking.TrackEvent("LoginGuestRootScreen: Register button pressed.");

            TelemetryManager.TrackViewRegistration();

			// Same guard and button lockout as OnLogin, but the fields go to RegisterPlayer.
			if(username.text.Length>0 && password.text.Length>0)
			{
				loginButton.interactable = false;
				registerButton.interactable = false;
				cancelButton.interactable = false;
				SetBtnTextColor(loginBtnText, false);
				SetBtnTextColor(registerBtnText, false);
				
				LoginManager.RegisterPlayer(username.text,password.text,delegate(){
					StartupManager.NextStep();
				},OnLoginErrorDefault);		
			}
		}

        public void LaunchGuestPlay()
        {
            PerformanceTracking.TrackEvent("LoginGuestRootScreen: GuestPlay button pressed.");
            // Client info is looked up by the same short name written into the metadata below.
            ClientSlotInfo classicMachine = SlotInfoManager.FindClientInfo("junglewild");
            MobileSlotInfo machineMetaData = new MobileSlotInfo();
            machineMetaData.shortName = "junglewild";
            machineMetaData.niceName = "Jungle Wild";
            machineMetaData.gameCategory = GameCategory.Standard;
            // Guest player state is set before purchasing is initialised and the game is loaded.
            InitGuestPlayUser();
            PurchasingManager.Init();
            var slotData = new SlotInfo(classicMachine, machineMetaData);
            TelemetryManager.UpdateCurrentRoom("guestplay", GameCategory.Unknown);
            // Loads the machine with the guest entry source and no further callback.
            Play4FunLoading.LoadGame(slotData, EnterGameSource.GUEST, null);
        }

        /// <summary>
        /// Builds a casino user response and a login response locally, without any server call, and
        /// feeds both to PlayerInfo. Credits come from PlayerInfo.GetGuestPlayBankroll; level
        /// starts at 1 with zero experience.
        /// </summary>
        public void InitGuestPlayUser()
        {
            // Holds the same five values as betAmounts in the response below.
            List<long> denominations = new List<long>();
            denominations.Add(10);
            denominations.Add(25);
            denominations.Add(50);
            denominations.Add(75);
            denominations.Add(100);
            ApiCasinoUserResponse casinoResponse = new ApiCasinoUserResponse()
            {
                userName = "Guest",
                hotOffer = new ApiHotOfferData(),
                bonusData = new ApiBonusData()
                {
                    amount = 5000,
                    time = 1462404042L*1000L,
                    nextLevel = 10,
                    nextLevelAmount = 10000,
                    currentTime = TimeManager.UnixTimeInMs,
                },
                isTester = false,
                lastSpinTimestamp = null,
                avatarName = "milkmoney01.jpg",
                currency = new ApiUserCurrencyData()
                {
                    credits = PlayerInfo.GetGuestPlayBankroll()
                },
                defaultBetAmount = 25,
                lastLevelXp = 0,
                levelUpBonus = 0,
                emailAddress = "Guest@guestplay.com",
                totalPurchaseAmount = string.Empty,
                totalPurchaseCount = 0,
                progression = new ApiUserProgressionData()
                {
                    experience = 0,
                    level = 1,
                    loyaltyId = "GUEST",
                },
                betAmounts = new List<long>()
                {
                    10, 25, 50, 75, 100
                },
                nextLevelXp = 25000000000
            };
            // Marks the guest as successfully logged in, with the fixed guest user id and an empty
            // loyalty id.
            BaseApiLoginGoodResponse loginResponse = new BaseApiLoginGoodResponse()
            {
                success = true,
                joingoToken = null,
                hasLoggedIn = true,
                userId = GUEST_USER_ID_SUFFIX,
                loyaltyId = string.Empty
            };

            // SetAsGuest runs first; the name, denominations and login data are then applied on
            // top of it.
            PlayerInfo.SetAsGuest(casinoResponse);
            PlayerInfo.Instance.name = "Guest";
            PlayerInfo.Denominations = denominations;
            PlayerInfo.UpdateWithLoginData(loginResponse);
        }

        public void ShowPasswordReset()
        {
            // Opens the password reset page in the browser by appending a query to the API base
            // address.
            Application.OpenURL(ApiHandler.API_URL + "?modal=password-reset-modal");
            TelemetryManager.TrackForgotPassword();
        }

        /// <summary>
        /// Cancel this dialog
        /// </summary>
        override public void OnCancel ()
		{
			// Sends a native logout notification, then resets the app to startup with reconnect
			// enabled.
			PerformanceTracking.TrackEvent("LoginScreen: Cancel button pressed.");
			Device.SendNativeNotification("UnityLogoutObserver",200);
			Play4FunRestart.ResetToStartup(reconnect:true);
		}

        private void SetBtnTextColor(Text buttonLabel, bool enable)
        {
            // A null label is skipped, so unassigned label fields don't throw.
            if (buttonLabel == null)
            {
                return;
            }
            if (enable)
            {
                buttonLabel.color = activeButtonTextColor;
            }
            else
            {
                buttonLabel.color = inactiveButtonTextColor;
            }
        }

        /// <summary>
        /// Only forwards to the base handler and adds no behaviour of its own.
        /// </summary>
        public override void OnInput(string input)
        {
            base.OnInput(input);
        }

        #endregion
	}
}
