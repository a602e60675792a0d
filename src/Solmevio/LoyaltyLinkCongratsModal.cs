/*
 * Confirms a successful account link by showing the link bonus from LoyaltyLinkInfo.LinkCredits as
 * "x " plus the formatted credits. Its button opens the LoyaltyInfoModal prefab and closes this
 * dialog.
 */
using UnityEngine;
using UnityEngine.UI;

using Solmevio;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;


namespace Solmevio
{
    public class LoyaltyLinkCongratsModal : Modal
    {
        public static readonly string MODAL_NAME = "LoyaltyLinkCongrats";

        [SerializeField]
        private Text creditAmountText;

        public static GameObject Show()
        {
            return Utils.LoadAndInstantiatePrefab("Prefabs/LoyaltyModal/" + MODAL_NAME);
        }

        protected override void Init()
        {
	    SetCreditAmount(LoyaltyLinkInfo.LinkCredits);
            OnInitComplete();
        }

        public void SetCreditAmount(long creditAmount)
        {
            creditAmountText.text = "x " + PhantomUtil.GetFormattedCreditsString(creditAmount);
        }
        
        /// <summary>
        /// Loaded straight from Resources by the info modal's name, so that prefab must sit under
        /// Prefabs/LoyaltyModal.
        /// </summary>
        public void ViewAccountInfo()
        {
            Instantiate(Resources.Load("Prefabs/LoyaltyModal/" + LoyaltyInfoModal.MODAL_NAME));
            Close();
        }
    }
}
