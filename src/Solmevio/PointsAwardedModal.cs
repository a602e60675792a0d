/*
 * Shows an awarded-points message when loyalty earnings are enabled; an empty message is logged
 * instead of shown, and with earnings disabled nothing happens. The message is set on the
 * component after the prefab is instantiated.
 */
using UnityEngine;

namespace Solmevio
{
    public class PointsAwardedModal : LoyaltyNotifyModal
    {
        public static readonly string MODAL_NAME = "PointsAwardedModal";
        
        public override string ModalName { get { return MODAL_NAME; } }

        public static void ShowWithMessage(string message)
        {
	    if (LoyaltyLinkInfo.IsLoyaltyEarningsEnabled)
	    {
		if (!string.IsNullOrEmpty(message))
		{
		    PerformanceTracking.TrackEvent("Loyalty Award message: " + message);
		    GameObject ref_obj = LoyaltyNotifyModal.Show(MODAL_NAME);

		    PointsAwardedModal pam = ref_obj.GetComponent<PointsAwardedModal>();
		    pam.SetMessage(message);
		}
		else
		{
		    PerformanceTracking.TrackEvent("Loyalty Award Deserializer Error: No message found");
		}
	    }
        }
    }           
}
