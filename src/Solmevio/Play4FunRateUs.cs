/*
 * Two rating-prompt panels, one for a negative answer and one for a positive answer. Each formats
 * its subheader with a static credit amount and tells rootModal to award credits when its flow
 * ends.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;

namespace Solmevio
{
	public class Play4FunRateUsBad : MonoBehaviour
	{
		public Play4FunRateUsModal rootModal;
		public RectTransform optionsRoot;
		public Text subheader;
		public Button submitButton;
		public GameObject optionPrefab;

		// Static list of options for users to select from
		public static List<string> optionsText;

		// Credits awarded for RateUS, used in text serialization
		public static int creditsAwarded;

		// Member variable to track the user selected option
		string selectedOption;

		void OnEnable()
		{
			TelemetryManager.TrackRateUsSelectNo();
		}

		/// <summary>
		/// Replaces the subheader's format template with creditsAwarded, so a second call would
		/// format already-formatted text. It then builds one grouped toggle per entry in
		/// optionsText, and submit stays disabled until a toggle changes.
		/// </summary>
		public void Init()
		{
			submitButton.interactable = false;
			subheader.text = string.Format(subheader.text, creditsAwarded);
			ToggleGroup optionsGroup = GetComponent<ToggleGroup>();
			foreach (string option in optionsText)
			{
				string localOption = option;
				GameObject newOption = Instantiate(optionPrefab);
				Text text = newOption.GetComponentInChildren<Text>();
				text.text = localOption;
				Toggle toggle = newOption.GetComponent<Toggle>();
				toggle.isOn = false;
				toggle.group = optionsGroup;
				// The value is ignored, so turning a toggle off also runs this; localOption gives
				// each listener its own option string.
				toggle.onValueChanged.AddListener((value) =>
				{
					// Enable submit button when they select an option
					submitButton.interactable = true;
					selectedOption = localOption;
				});

				newOption.transform.SetParent(optionsRoot, false);
			}
		}

		public void OnSubmit()
		{
			rootModal.AwardCredits(false, creditsAwarded);
			TelemetryManager.TrackRateUsNegativeFeedback(selectedOption);
		}

		public void OnClose()
		{
			rootModal.AwardCredits(false, creditsAwarded);
			TelemetryManager.TrackRateUsNegativeNoFeedback();
		}
	}

	public class Play4FunRateUsGood : MonoBehaviour
	{
		public Play4FunRateUsModal rootModal;
		public Text subheader;
		public Button rateButton;

		// Credits awarded for RateUS, used in text serialization
		public static int creditsAwarded;

		/// <summary>
		/// OnRateButton disables rateButton before opening the store page, so regaining focus while
		/// it is disabled marks a return from rating and awards the positive credits.
		/// </summary>
		void OnApplicationFocus(bool focus)
		{
			if (focus && rateButton.interactable == false)
			{
				rootModal.AwardCredits(true, creditsAwarded);
			}
		}

		void OnEnable()
		{
			TelemetryManager.TrackRateUsSelectYes();
		}

		public void Init()
		{
			subheader.text = string.Format(subheader.text, creditsAwarded);
		}

		public void OnRateButton()
		{
			rateButton.interactable = false;
			Application.OpenURL(CasinoInfo.AppURL);
			TelemetryManager.TrackRateUsPositiveRate(creditsAwarded);
		}

		public void OnClose()
		{
			rootModal.AwardCredits(true, creditsAwarded);
			TelemetryManager.TrackRateUsPositiveNoRate();
		}
	}
}
