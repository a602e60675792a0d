/*
 * Holds the current hot offer in a persistent singleton. Server offer data is turned into an end
 * time on the local TimeManager clock and a StoreProduct registered with purchasing. Shown widgets
 * and modals read MillisRemaining and IsOfferActive. ShowHotOfferIfActive shows the modal
 * automatically once per new product id, or whenever the user asks. Buy sends the purchase through
 * PurchasingManager and refreshes the player on either outcome.
 */
using System;
using RENNOTIA.Foundation;
using UnityEngine.Purchasing;

namespace Solmevio
{

    public class HotOfferManager : LazyPersistentSingleton<HotOfferManager>
    {
        public static long EventDurationMillis => Instance.durationMillis;
        public static long EndTimeMillis => Instance.endTimeMillis;

        /// <summary>
        /// Turns negative after expiry, which makes IsOfferActive false.
        /// </summary>
        public static long MillisRemaining => Instance.endTimeMillis - TimeManager.MillisSinceStartup;

        public static bool IsOfferActive => MillisRemaining > 0;

        private long durationMillis;

        private long endTimeMillis;

        private StoreProduct product;

        /// <summary>
        /// Id of the product last shown in the modal; automatic popups fire only when the current
        /// product id differs from it.
        /// </summary>
        private string lastDisplayedProductId;

        public static void UpdateOfferInfo(ApiHotOfferData offerInfo)
        {
            // A missing offer or empty product id ends any offer by zeroing both times and
            // dismisses an open modal; the old product object is kept.
            if (offerInfo == null || string.IsNullOrEmpty(offerInfo.iapIdentifier))
            {
                Instance.endTimeMillis = 0;
                Instance.durationMillis = 0;
                HotOfferModal.DismissModal();
                return;
            }

            // Uses the server's own timestamps for the remaining time, then anchors that to local
            // startup time. Example: expiresAt 10,000,000 and currentTime 9,400,000 give 600,000;
            // at MillisSinceStartup 50,000 the end time is 650,000.
            var millisRemainingFromServerResponse = offerInfo.expiresAt - offerInfo.currentTime;

            Instance.durationMillis = offerInfo.expiresAt - offerInfo.startTime;
            Instance.endTimeMillis = TimeManager.MillisSinceStartup + millisRemainingFromServerResponse;
            Instance.product = new StoreProduct
            {
                id = offerInfo.iapIdentifier,
                price = StringUtils.ToPennies(offerInfo.price),
                baseCredits = offerInfo.credits,
            };
            PurchasingManager.AddProduct(offerInfo.iapIdentifier);
        }

        public static void ShowHotOfferIfActive(bool manuallyOpened)
        {
            bool newOfferReceived =
                Instance.product != null &&
                Instance.product.id != Instance.lastDisplayedProductId;

            // A manual open shows any active offer; an automatic one needs a product not shown
            // before.
            if (IsOfferActive && (manuallyOpened || newOfferReceived))
            {
                Instance.lastDisplayedProductId = Instance.product.id;
                HotOfferModal.Show(Instance.product, manuallyOpened);
            }
        }

        public static void Buy(bool manuallyOpened, Action<CasinoStoreReceipt> onSuccess, Action<FailureReason, PurchaseFailureReason> onError)
        {
            PurchasingManager.Buy(
                PlayerInfo.PlayerID,
                Play4FunLoading.ActiveGameName,
                Instance.product,
                null,
                manuallyOpened ? BuyCreditsDisplayReason.HOT_OFFER_CLICK : BuyCreditsDisplayReason.HOT_OFFER_POP_UP,
                (data) =>
                {
                    PointsAwardedModal.ShowWithMessage(data.LoyaltyMessage);
                    PlayerInfo.UpdateFromServer();
                    onSuccess(data);
                },
                (failureReason, purchaseFailureReason) =>
                {
                    // A user cancel skips the error modal and assert, but the player is still
                    // refreshed and onError still runs.
                    if (failureReason != FailureReason.UserCancelled)
                    {
                        DefaultModal.Show("Error", "There was an error with your Hot Offer purchase, please contact Customer Service.", new ButtonConfig("OK", () => { }));
                        Assert.Fail("Hot offer purchase failed with purchase failure reason: " + purchaseFailureReason);
                    }
                    PlayerInfo.UpdateFromServer();
                    onError(failureReason, purchaseFailureReason);
                });
        }
    }
}
