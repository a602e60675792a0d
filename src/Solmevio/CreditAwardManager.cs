using UnityEngine;

namespace Solmevio {
    /// <summary>
    /// Manages controller logic for credit awards for players
    /// </summary>
    public class CreditAwardManager : LazyPersistentSingleton<CreditAwardManager> {
        /// <summary>
        /// Whether or not the user is currently in the process of redeeming a credit award
        /// </summary>
        public bool redeemingCredits = false;

        /// <summary>
        /// Checks to see if the player has a Credit Award that has not yet been viewed
        /// </summary>
        public static void CheckForCreditAwards() {
            ApiHandler.GetCreditAwards((response) => {
                if (response.awardData != null) {
                    CreditAwardModal.Show(response.awardData.awardId, response.awardData.amount, response.awardData.message);
                }
            },
            (error) => {
                // Errors are ignored here: no modal is shown and nothing is retried.
                return;
            });
        }

        /// <summary>
        /// Shows a custom credit award modal in response to winning a tournament
        /// </summary>
        /// <param name="awardData"></param>
        public static void ShowTournamentWinCreditAward(ApiTournamentAwardData awardData) {
            CreditAwardModal.Show(awardData.awardId, awardData.amount, awardData.message);
        }

        /// <summary>
        /// Redeems a given award from the server and awards credits from a given award if appropriate
        /// </summary>
        /// <param name="awardId">The server id of the award to redeem</param>
        public static void RedeemCreditAward(string awardId) {
            // Only one redeem request may be in flight; the flag is cleared in both the success
            // and the error callback, so a failed request never blocks later redeems.
            if (Instance.redeemingCredits == false) {
                Instance.redeemingCredits = true;
                ApiHandler.RedeemCreditAward(awardId, (redeemResponse) => {
                    // Immediately show the redeem animation
                    ShowRedeemAnimation(redeemResponse);
                    Instance.redeemingCredits = false;
                }, (error) => {
                    DefaultModal.Show("Error", "There was an error redeeming your credit award.");
                    Instance.redeemingCredits = false;
                });
            }
            else {
                Assert.Fail("Attempting to redeem multiple credit awards simultaneously!");
            }
        }

        /// <summary>
        /// Uses the tray manager to show the general purpose Play4FunCollectBonus animation
        /// and sets up the callback to award credits based on the redeemed credit type
        /// </summary>
        /// <param name="redeemResponse">The response from the server after a single-credit has been redeemed</param>
        private static void ShowRedeemAnimation(ApiRedeemCreditAwardsGoodResponse redeemResponse) {
            // Set up the callback for when the animation plays
            Play4FunCollectBonus.Show(() => {
                // Credits are granted when the collect animation fires its callback, not when the
                // server responds.
                PlayerInfo.AwardCredits(redeemResponse);
            });
        }
    }
}
