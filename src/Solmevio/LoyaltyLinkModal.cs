/*
 * Collects a loyalty ID, a PIN and, when the casino has states, a state choice, and sends them to
 * ApiHandler.LoyaltyLink. Init fills the labels from LoyaltyLinkInfo and builds the state
 * dropdown. LinkAccount checks that both fields are filled, locks input and sends the request. On
 * success the handler updates telemetry, PlayerInfo and LinkCredits, broadcasts a credits change
 * and swaps to the congrats dialog. On error the handler unlocks input and leaves this modal open
 * for another attempt.
 */
using UnityEngine;
using UnityEngine.UI;

using Talmevia.uGUI;
using RENNOTIA.Foundation.Slot;

namespace Solmevio
{
    public class LoyaltyLinkModal : Modal
    {
        public static readonly string MODAL_NAME = "LoyaltyLinkModal";

	public Text partnerLinkHeader;
	public Text partnerLinkSubheader;
	public Text partnerIDPlaceholder;
	public Text partnerPINPlaceholder;
	
        public InputField idInput;
        public InputField pinInput;

        public Button linkButton;

	public GameObject dropdownPanel;
	public Talmevia.uGUI.ComboBox dropdown;

	/// <summary>
	/// Dropdown entry labelled with the state's state_name that keeps the whole StateDataObject, so
	/// the selected entry can give back its id.
	/// </summary>
	public class StateDataComboBoxItem : ComboBoxItem
	{
	    public StateDataComboBoxItem(StateDataObject newStateData) : base(newStateData.state_name)
	    {
		stateData = newStateData;
	    }

	    public StateDataObject stateData { get; set; }
	}
	/// <summary>
	/// Stays null when the casino has no states; LinkAccount then sends an empty state.
	/// </summary>
	StateDataComboBoxItem[] dropdownItems;
	
        public static GameObject Show()
        {
            return Utils.LoadAndInstantiatePrefab("Prefabs/LoyaltyModal/" + MODAL_NAME);
        }

        /// <summary>
        /// No data is fetched; OnDataLoaded runs at once with null, and its argument is not read.
        /// </summary>
        protected override void Init()
        {   
            OnDataLoaded(null);
        }

        protected void OnDataLoaded(System.Object data)
        {
	    partnerLinkHeader.text = LoyaltyLinkInfo.Text_LinkHeader;
	    partnerLinkSubheader.text = LoyaltyLinkInfo.Text_LinkSubheader;
	    partnerIDPlaceholder.text = LoyaltyLinkInfo.Text_IDPlaceholder;
	    partnerPINPlaceholder.text = LoyaltyLinkInfo.Text_PINPlaceholder;
		    
            OnInitComplete();

	    if (CasinoInfo.HasStates)
	    {
		dropdownPanel.SetActive(true);
		dropdownItems = new StateDataComboBoxItem[CasinoInfo.StateData.Count];
		for(int i = 0; i < CasinoInfo.StateData.Count; i++)
		{
		    dropdownItems[i] = new StateDataComboBoxItem(CasinoInfo.StateData[i]);	
		}

		dropdown.AddItems(dropdownItems);
	    }
        }

        public void LinkAccount()
        {    
            string idInputStr = idInput.text;
            string pinInputStr = pinInput.text;

            string error = string.Empty;

            // Both checks run, so both messages can appear in one dialog, each named after its
            // field's placeholder text.
            if (string.IsNullOrEmpty(idInputStr))
            {
                error += ((Text)idInput.placeholder).text + " cannot be empty\n";
            }
            if (string.IsNullOrEmpty(pinInputStr))
            {
                error += ((Text)pinInput.placeholder).text + " cannot be empty";
            }

            if (!string.IsNullOrEmpty(error))
            {
                DefaultModal.Show("Linking Error", "Please correct the following errors:\n" + error,
                    new ButtonConfig("OK", () => { }));
            }
            else
            {
                // Input stays locked until one of the two handlers unlocks it, which keeps the
                // link button from sending a second request while one is pending.
                SetInputInteractable(false);

		string selectedState = string.Empty;
		if (dropdownItems != null)
		{
		    selectedState = dropdownItems[dropdown.SelectedIndex].stateData.id.ToString();
		}

		ApiHandler.LoyaltyLink(idInput.text, pinInput.text, selectedState, LoyaltyLinkSuccessHandler, LoyaltyLinkErrorHandler);
            }
        }

        private void LoyaltyLinkSuccessHandler(ApiLoyaltyLinkGoodResponse data)
        {
            SetInputInteractable(true);

            TelemetryManager.UpdateLoyaltyLinkingTimestamp(data.loyaltyLinkingTimestamp);
            TelemetryManager.UpdateLoyaltyLinkingPlatform(data.loyaltyLinkingPlatform);
            TelemetryManager.UpdateLoyaltyData(data.loyaltyData);

            TelemetryManager.TrackLoyaltyLinkingEvent(true, data.accountLinkingCredits);
            
            PlayerInfo.Credits = data.userCredits;
            PlayerInfo.BribevanToken = data.token;
	    PlayerInfo.LoyaltyLinkingTimestamp = data.loyaltyLinkingTimestamp;
	    PlayerInfo.LoyaltyLinkingPlatform = data.loyaltyLinkingPlatform;
	    // Updated before LoyaltyLinkCongratsModal is shown, since that modal's Init displays
	    // LinkCredits.
	    LoyaltyLinkInfo.LinkCredits = data.accountLinkingCredits;

	    // TopBar listens for this CREDITS_CHANGE event and refreshes its credits display from
	    // PlayerInfo.Credits, which was just set.
	    RENNOTIA.Foundation.Slot.SlotEventDispatcher.Broadcast(new SlotEventServerEvent(ServerEventType.CREDITS_CHANGE));
	    
            LoyaltyLinkCongratsModal.Show();
	    Close();
        }

	private void LoyaltyLinkErrorHandler(BaseError error)
	{
	    SetInputInteractable(true);

	    TelemetryManager.TrackLoyaltyLinkingEvent(false, 0, error.ErrorMessage);
	    
	    DefaultModal.Show("Linking Error", error.ErrorMessage, new ButtonConfig("OK", () => {
		PerformanceTracking.TrackEvent("User retrying loyalty link attempt.");
	    }));
	}

	/// <summary>
	/// Locks the link button and both fields along with whatever the base Modal locks.
	/// </summary>
	protected override void SetInputInteractable(bool isInputInteractable)
	{
	    linkButton.interactable = isInputInteractable;
	    idInput.interactable = isInputInteractable;
	    pinInput.interactable = isInputInteractable;
	    base.SetInputInteractable(isInputInteractable);
	}
    }
}
