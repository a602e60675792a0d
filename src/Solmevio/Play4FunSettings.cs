/*
 * Settings modal that shows sound, build and account rows according to player and casino state. It
 * sends each button to logout, registration, rating, sound or loyalty actions. Init sets row
 * visibility and then calls OnInitComplete, while Show only loads the prefab from Resources.
 */
using UnityEngine;
using UnityEngine.UI;
using RENNOTIA.Foundation;

namespace Solmevio
{
	public class Play4FunSettings : Modal
	{
		[SerializeField] private Text LoyaltyLinkText = null;
		[SerializeField] private Button LoyaltyLinkButton = null;
		[SerializeField] private GameObject LoyaltyLinkRow = null;
		[SerializeField] private GameObject LoyaltyLinkDivider = null;

		[SerializeField] private GameObject LogoutDivider = null;
		[SerializeField] private GameObject LogoutRow = null;
		[SerializeField] private GameObject GuestPlayDivider = null;
		[SerializeField] private GameObject GuestPlayRow = null;
		[SerializeField] private GameObject RateRow = null;
		[SerializeField] private GameObject RateDivider = null;
		[SerializeField] private GameObject RegisterRow = null;
		[SerializeField] private GameObject RegisterDivider = null;

		public Sprite soundOnSprite;
		public Sprite soundOffSprite;
		public Image soundToggleImage;
		public Text play4FunBuildNumberText;

		/// <summary>
		/// Lowest CasinoInfo.GatewayVersion for which the loyalty link row is shown.
		/// </summary>
		private const int MIN_LOYALTY_VERSION = 2;

		protected override void Init()
		{
			if (PlayerInfo.IsSoundOn)
			{
				soundToggleImage.sprite = soundOnSprite;
			}
			else
			{
				soundToggleImage.sprite = soundOffSprite;
			}

			play4FunBuildNumberText.text = "v" + ApiHandler.BuildNumber;

			// All three conditions must hold; otherwise these rows are not turned on here, e.g. a
			// gateway version of 1 skips this block.
			if (CasinoInfo.LoyaltyLinkingEnabled && (CasinoInfo.GatewayVersion >= MIN_LOYALTY_VERSION) && !PlayerInfo.IsGuest)
			{
				LoyaltyLinkText.text = LoyaltyLinkInfo.Text_SettingsLink;
				LoyaltyLinkRow.SetActive(true);
				LoyaltyLinkDivider.SetActive(true);

				// If we're linked, alter the button to view our linked data
				if (!string.IsNullOrEmpty(PlayerInfo.BribevanToken))
				{
					LoyaltyLinkButton.GetComponentInChildren<Text>().text = "VIEW";
				}
			}

			// The guest branch also hides the loyalty rows, so a guest never sees them whatever
			// the check above did.
			if (PlayerInfo.IsGuest)
			{
				LogoutRow.SetActive(false);
				LogoutDivider.SetActive(false);

				LoyaltyLinkRow.SetActive(false);
				LoyaltyLinkDivider.SetActive(false);

				GuestPlayDivider.SetActive(true);
				GuestPlayRow.SetActive(true);

				RegisterDivider.SetActive(true);
				RegisterRow.SetActive(true);
			}
			else
			{
				LogoutRow.SetActive(true);
				LogoutDivider.SetActive(true);

				GuestPlayDivider.SetActive(false);
				GuestPlayRow.SetActive(false);

				RegisterDivider.SetActive(false);
				RegisterRow.SetActive(false);
			}

			// Rate rows are only ever hidden here; when rating settings and prompt conditions both
			// exist, the rows keep the prefab's state.
			if (CasinoInfo.CasinoData.ratingsSettings == null || CasinoInfo.CasinoData.ratingsSettings.promptConditions == null)
			{
				RateRow.SetActive(false);
				RateDivider.SetActive(false);
			}

			OnInitComplete();
		}

		protected override void OnCloseStart()
		{
			PerformanceTracking.TrackEvent("Closing Modal: Play4FunSettings");
		}

		protected override float OutroAnimation()
		{
			return 0;
		}

		/// <summary>
		/// Logout resets to startup with true, while ReturnToLogin clears the stored login data and
		/// resets with false.
		/// </summary>
		public void LogoutPlay4FunSettings()
		{
			PhantomAssetBundle.ClearPreloadedAssetBundles();
			LoginManager.Logout();
			Play4FunRestart.ResetToStartup(true);
		}

		public void OnRegisterClick()
		{
			PerformanceTracking.TrackEvent("Settings Modal: GuestPlay Restarting To Register");
			ReturnToLogin();
		}

		/// <summary>
		/// Clears the tracked username and stored login data before resetting to startup, then
		/// destroys this modal's object instead of calling Close.
		/// </summary>
		private void ReturnToLogin()
		{
			PerformanceTracking.SetUsername(string.Empty);
			PlayerInfo.ClearLoginData();
			PhantomAssetBundle.ClearPreloadedAssetBundles();
			Play4FunRestart.ResetToStartup(false);
			Destroy(gameObject);
		}

		public void RateMe()
		{
			PerformanceTracking.TrackEvent("Settings: Rate Button Pressed");
			// With no URL set, only a log line is written and nothing opens.
			if (CasinoInfo.AppURL != null)
			{
				Application.OpenURL(CasinoInfo.AppURL);
			}
			else
			{
				Debug.Log("RateMe: App URL Missing in Data for Rate App Feature");
			}
		}

		public void ToggleSound()
		{
			PlayerInfo.IsSoundOn = !PlayerInfo.IsSoundOn;
			if (PlayerInfo.IsSoundOn)
			{
				soundToggleImage.sprite = soundOnSprite;
			}
			else
			{
				soundToggleImage.sprite = soundOffSprite;
			}

			PerformanceTracking.TrackEvent("Setttings: Sound Toggled - " + PlayerInfo.IsSoundOn.ToString());
		}

		/// <summary>
		/// A non-empty BribevanToken opens the info modal; otherwise the link form opens, and only
		/// that case is tracked. The chosen prefab is loaded from Prefabs/LoyaltyModal/ before this
		/// modal closes.
		/// </summary>
		public void LinkLoyalty()
		{
			string modalToLoad = LoyaltyLinkModal.MODAL_NAME;
			// If we're linked, show our linked info
			if (!string.IsNullOrEmpty(PlayerInfo.BribevanToken))
			{

				modalToLoad = LoyaltyInfoModal.MODAL_NAME;
			}
			else
			{
				TelemetryManager.TrackLoyaltyViewForm(LoyaltyLinkSource.STANDARD);
			}

			Instantiate(Resources.Load("Prefabs/LoyaltyModal/" + modalToLoad));
			Close();
		}

		public static void Show()
		{
			PerformanceTracking.TrackEvent("Opening Modal: Play4FunSettings");
			Instantiate(Resources.Load("Prefabs/Play4FunSettings"));
		}
	}
}
