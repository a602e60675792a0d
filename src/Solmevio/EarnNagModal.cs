/*
 * Nag dialog, raised by LoyaltyModalManager's counter, that invites a linked player to buy
 * credits. Its Init sets the earning-nag text before the base Init names and logs it, and the buy
 * button opens the purchase dialog with the LOYALTY reason.
 */
using UnityEngine;

namespace Solmevio
{
    public class EarnNagModal : LoyaltyNotifyModal
    {
        public static readonly string MODAL_NAME = "EarnNagModal";
        
        public override string ModalName { get { return MODAL_NAME; } }

        public void BuyButtonPressed()
        {
            PerformanceTracking.TrackEvent("EarnNagModal buy button pressed");
            BuyCreditsModal.Show(BuyCreditsDisplayReason.LOYALTY);
            Close();
        }

        protected override void Init()
        {
	    SetMessage(LoyaltyLinkInfo.LoyaltyPointsEarningNagText);
            base.Init();
        }

        public static void Show()
        {
            LoyaltyNotifyModal.Show(MODAL_NAME);
        }
    }
}
