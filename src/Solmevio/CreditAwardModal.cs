using UnityEngine;
using UnityEngine.UI;

namespace Solmevio {
    public class CreditAwardModal : Modal {
        [SerializeField]
        private Text creditsText = null;

        [SerializeField]
        private Text customMessageText = null;

        /// <summary>
        /// The server id for the credit award for this Modal's instance
        /// </summary>
        private string awardId;

        /// <summary>
        /// The singleton instance of this Modal
        /// </summary>
        private static CreditAwardModal instance = null;

        /// <summary>
        /// Creates and displays a CreditAwardModal that can be redeemed for the given creditsAwarded
        /// </summary>
        /// <param name="awardId">The server id for the credit award represented by this modal instance</param>
        /// <param name="creditsAward">The number of credits that are attributed to this award</param>
        public static void Show(string awardId, long creditsAwarded, string customMessage) {
            // The new modal is built and filled before the old one is closed, so only one
            // CreditAwardModal stays tracked in the static field.
            CreditAwardModal modalInstance = Utils.LoadAndInstantiatePrefab<CreditAwardModal>("Prefabs/CreditAwardModal");

            modalInstance.Configure(awardId, creditsAwarded, customMessage);

            // Close the existing CreditAwardModal
            if (instance != null) {
                // Closing the previous modal drops its award without redeeming it; only the newest
                // award shown can be tapped.
                instance.Close();
            }

            instance = modalInstance;
        }

        /// <summary>
        /// Method called from button tap event to redeem the credits in this modal and close the modal
        /// </summary>
        public void AwardTapped() {
            // The redeem request captures awardId before Close, so closing at once does not cancel
            // the request.
            CreditAwardManager.RedeemCreditAward(awardId);
            this.Close();
        }

        /// <summary>
        /// OutroAnimiation override to ensure no other animation plays
        /// </summary>
        protected override float OutroAnimation() {
            // Zero outro time means the modal closes with no animation, leaving the screen clear
            // for the collect animation.
            return 0;
        }

        /// <summary>
        /// Configures the data for this modal
        /// </summary>
        /// <param name="newAwardId">The server id the award being represented by this modal</param>
        /// <param name="creditsAwarded">The number of credits attributted to the award</param>
        private void Configure(string newAwardId, long creditsAwarded, string customMessage) {
            awardId = newAwardId;
            // "{0:n0}" adds group separators and no decimals, e.g. 1500000 becomes "1,500,000" in
            // an en-US culture.
            creditsText.text = "You've Been Awarded " + string.Format("{0:n0}", creditsAwarded) + " Free Credits!";
            customMessageText.text = customMessage;
        }
    }
}
