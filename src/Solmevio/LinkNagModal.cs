/*
 * Nag dialog that prompts a player without a token to link a loyalty account. The link button logs
 * telemetry, opens LoyaltyLinkModal and closes itself, and Init sets the link-nag text before the
 * base Init runs.
 */
using UnityEngine;

namespace Solmevio
{
    public class LinkNagModal : LoyaltyNotifyModal
    {
        public static readonly string MODAL_NAME = "LinkNagModal";
        
        public override string ModalName { get { return MODAL_NAME; } }

        public void LinkButtonPressed()
        {
            PerformanceTracking.TrackEvent("LinkNagModal link button pressed");
            TelemetryManager.TrackLoyaltyViewForm(LoyaltyLinkSource.NAG);
            LoyaltyLinkModal.Show();
            Close();
        }

        protected override void Init()
        {
	    SetMessage(LoyaltyLinkInfo.LoyaltyLinkNagText);
            base.Init();
        }

        public static void Show()
        {
            LoyaltyNotifyModal.Show(MODAL_NAME);
        }
    }
}
