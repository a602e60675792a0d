/*
 * Shows the hot offer modal as a single instance at a time. Show creates and configures the modal
 * only when no instance exists. OnCloseStart clears the instance so a later Show can open a new
 * one. Buying hands off to HotOfferManager and closes right away.
 */
using RENNOTIA.Foundation;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;

namespace Solmevio
{
    public class HotOfferModal : Modal
    {
        [SerializeField]
        private Text creditsText;

        [SerializeField]
        private Text purchaseButtonText;

        private static HotOfferModal instance = null;

        private StoreProduct hotOfferProduct;

        private bool manuallyOpened;

        public static void Show(StoreProduct product, bool openedByUser)
        {
            if (instance == null)
            {
                instance = Utils.LoadAndInstantiatePrefab<HotOfferModal>("Prefabs/HotOfferModal");
                instance.Configure(product, openedByUser);
                // Telemetry is recorded only when a new modal is created, not when Show finds one
                // already open.
                TelemetryManager.TrackShowHotOfferModal(product, openedByUser);
            }
        }

        public static void DismissModal()
        {
            if (instance != null)
            {
                instance.Close();
            }
        }

        public void PurchaseTapped()
        {
            TelemetryManager.TrackStartHotOfferPurchase(hotOfferProduct, manuallyOpened);
            // The purchase callbacks are empty, and the modal closes at once rather than waiting
            // for the result; HotOfferManager.Buy handles both outcomes.
            HotOfferManager.Buy(manuallyOpened, onSuccess: (_) =>
            {
            }, onError: (_, __) =>
            {
            });

            Close();
        }

        protected override void OnCloseStart()
        {
            instance = null;
        }
        protected override float OutroAnimation()
        {
            return 0;
        }

        private void Configure(StoreProduct product, bool openedByUser)
        {
            creditsText.text = StringUtils.FormatCreditsString(product.baseCredits);
            // Uses the button's existing text as the format string and puts the formatted price in
            // its placeholder.
            purchaseButtonText.text = string.Format(purchaseButtonText.text, PhantomUtil.GetFormattedFromCents(product.price, true, true, true));
            hotOfferProduct = product;
            manuallyOpened = openedByUser;
        }
    }
}
