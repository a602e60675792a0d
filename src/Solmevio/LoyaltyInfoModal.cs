/*
 * Shows the player's loyalty account details as a scrolling list of name-value rows. Init locks
 * input and asks ApiHandler for the data. The success callback copies the items into scrollItems,
 * builds one LoyaltyInfoScrollItem row per item, sets the header and calls OnInitComplete. The
 * error callback logs the failure and shows a DefaultModal whose Cancel button closes this modal.
 * Both callbacks unlock input again.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Solmevio
{
    public class LoyaltyInfoModal : Modal
    {
        public static readonly string MODAL_NAME = "LoyaltyInfoModal";

        [SerializeField]
        private GameObject scrollItemPrefab;

	[SerializeField]
	private GameObject scrollContainer;

	public Text partnerInfoHeader;

	List<LoyaltyAccountInfoItem> scrollItems = new List<LoyaltyAccountInfoItem>();

        protected override void Init()
        {
	    SetInputInteractable(false);
	    ApiHandler.LoyaltyData(OnDataLoaded, OnDataError);            
        }

	protected void OnDataLoaded(ApiLoyaltyDataGoodResponse accountInfo)
        {
            SetInputInteractable(true);
	
	    scrollItems.Clear();
	    foreach (LoyaltyAccountInfoItem item in accountInfo.data)
	    {
		scrollItems.Add(item);
	    }

	    UpdateScrollItems();

	    partnerInfoHeader.text = LoyaltyLinkInfo.Text_InfoHeader;

	    TelemetryManager.TrackLoyaltyInfoEvent(true);
	    
            OnInitComplete();
        }

	private void OnDataError(BaseError error)
	{
	    SetInputInteractable(true);
	    PerformanceTracking.TrackEvent("LoyaltyInfoModal: " + error.ErrorMessage);
	    TelemetryManager.TrackLoyaltyInfoEvent(false, error.ErrorMessage);

	    PerformanceTracking.TrackEvent("LoyaltyInfoModal: Showing Error Dialog");
	    DefaultModal.Show("Loyalty Info Error", 
			      error.ErrorMessage, 
			      new ButtonConfig("Cancel", () => {
				      PerformanceTracking.TrackEvent("User closing LoyaltyInfoModal error.");
				      Close();            
			      }));
	}
	
	/// <summary>
	/// Old rows are destroyed before new ones are added, so a repeated load does not stack
	/// duplicate entries; SetParent with false keeps each row's prefab layout instead of its world
	/// position.
	/// </summary>
	private void UpdateScrollItems()
	{
	    foreach (Transform child in scrollContainer.transform)
	    {
		Destroy(child.gameObject);
	    }
	    
	    foreach (LoyaltyAccountInfoItem item in scrollItems)
	    {
		GameObject newsItem = Instantiate(scrollItemPrefab);
		newsItem.transform.SetParent(scrollContainer.transform, false);
		newsItem.name = "ScrollItem-" + item.name;
		LoyaltyInfoScrollItem scrollItem = newsItem.GetComponent<LoyaltyInfoScrollItem>();
		scrollItem.SetPair(item.name, item.value);
	    }
	}
    }
}
