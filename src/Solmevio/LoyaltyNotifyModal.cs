/*
 * Base for the loyalty notice dialogs. Show instantiates "Prefabs/LoyaltyModal/" plus a name, Init
 * renames the object to ModalName and logs its start, and OnCloseStart logs the close. Subclasses
 * set their message before calling base.Init.
 */
using UnityEngine;
using UnityEngine.UI;


namespace Solmevio
{    
    public abstract class LoyaltyNotifyModal : Modal
    {
        public Text messageText;
	
	public abstract string ModalName { get; }

        public static GameObject Show(string modalName)
        {
            return Utils.LoadAndInstantiatePrefab("Prefabs/LoyaltyModal/" + modalName);
        }
        
        public void SetMessage(string message)
        {
            messageText.text = message;
        }

	protected override void Init()
        {
	    gameObject.name = ModalName;
	    
	    PerformanceTracking.TrackEvent(ModalName + " Starting");
            base.Init();
        }

	protected override void OnCloseStart()
	{
	    PerformanceTracking.TrackEvent(ModalName + " Closing");
	}
    }
}
