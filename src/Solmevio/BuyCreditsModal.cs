/*
 * Buy-credits store modal. Show instantiates the prefab and records why it was opened. Init
 * requests store info, fills the package buttons, and shows a sale title when one exists. Choosing
 * a package disables every input while PurchasingManager.Buy runs and closes the modal on success.
 * A promo code can also be redeemed, which updates the player's credits and broadcasts a credits
 * change.
 */
using System;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;

namespace Solmevio {
	public class BuyCreditsModal : Modal {

		public const string MODAL_NAME          = "Play4FunBuyCredits";

		public GameObject saleTitleObject;
		public Text saleTitleText;
		public BuyCreditButton[] storePackages = null;
		StoreInfo storeInfo = null;
		public InputField promoCodeInputField;
		public Button promoCodeButton;
		public Text promoCodeCreditText;
		public RectTransform promoCodeRect;

		private long promoCodeCredits;
		BuyCreditsDisplayReason displayReason;
		string gameName;

		/// <summary>
		/// Loads the prefab from Resources and sets the reason and game name on the new instance,
		/// which telemetry reads once store info arrives.
		/// </summary>
		public static void Show(BuyCreditsDisplayReason reasonForShowing, string gameName = null) {
			PerformanceTracking.TrackEvent("Opening Modal: Play4FunBuyCredits");

			var prefab = Resources.Load<BuyCreditsModal>("Prefabs/Play4FunBuyCredits");
			var instance = Instantiate(prefab);

			instance.displayReason = reasonForShowing;
			instance.gameName = gameName;
		}
		protected override void Init() {
			gameObject.name = MODAL_NAME;
			promoCodeInputField.gameObject.SetActive(false);
			promoCodeButton.gameObject.SetActive(false);
			promoCodeInputField.gameObject.SetActive(true);
			promoCodeButton.gameObject.SetActive(true);
            PurchasingManager.GetStoreInfo(storeInfo => {
				// The this != null check uses Unity's destroyed-object test, so a modal closed
				// before the reply arrives ignores it.
				if (this != null && gameObject != null) {
					PerformanceTracking.TrackEvent("BuyCreditsModal - got store info");
					
					TelemetryManager.TrackOpenStore(displayReason, storeInfo, gameName);

					this.storeInfo = storeInfo;
					// The sale title object is only activated when a sale exists; otherwise it
					// keeps its prefab state.
					if (storeInfo.HasSale) {
						SetSaleTitle(storeInfo.sale.name);
						saleTitleObject.SetActive(storeInfo.HasSale);
					}
					PopulateInfo();
					ButtonState(true);
					OnInitComplete();
				}
			}, (BaseError error) => {
				PerformanceTracking.TrackEvent("BuyCreditsModal - error getting store info");

				// On a store error the modal closes when the user dismisses the error dialog.
				DefaultModal.Show(
					"Store Error",
					error.ErrorMessage,
					new ButtonConfig("OK", () => { Close(); })
				);
			});

		}
		public override void Close () {
			// Closing is ignored while a purchase is pending, including closes from purchase
			// callbacks.
			if (!PurchasingManager.HasPendingPurchase) {
				base.Close();
			}
		}
		public void ButtonState(bool state) {
			if (state) {
				HideSpinner();
			}
			else {
				ShowSpinner();
			}
			// Only the spinner changes when there are no package buttons.
			if (storePackages == null) {
				return;
			}

			foreach (var button in storePackages) {
				if (button != null && button.button != null) {
					button.button.interactable = state;
				}
			}

			promoCodeInputField.interactable = state;
			promoCodeButton.interactable = state;
		}

		private void SetSaleTitle(string newTitle) {
			saleTitleText.text = newTitle.ToUpper();
		}

		public void PopulateInfo() {
			// Products and buttons are paired by index up to the shorter list: 6 products and 4
			// buttons fill only the first 4.
			for(var i = 0; i < storeInfo.products.Count && i < storePackages.Length; i++) {
				var button = storePackages[i];
				StoreProduct product = storeInfo.products[i];

				button.buttonHasSale(product.HasSale);
				// product is declared inside the loop, so each button's listener buys its own
				// product.
				button.button.onClick.AddListener(() => BuyProduct(product));

				var creditAmount = product.TotalCredits;
				button.creditValue.text = PhantomUtil.GetFormattedCreditsString(creditAmount);
				
				button.dollarValueText.text = PhantomUtil.GetFormattedFromCents(product.price, true, true, true);

				if(product.HasSale)
				{
					button.oldCreditsText.text = PhantomUtil.GetFormattedCreditsString(product.OriginalCredits);
					button.setStrikethroughLength();
				}
			}
		}

		public void BuyProduct (StoreProduct product) {
			PerformanceTracking.TrackEvent("Play4FunBuyCredits - product selected: " + product.id);
			
			TelemetryManager.TrackSelectStoreItem(displayReason, storeInfo, product, gameName);
			// Inputs stay disabled until a purchase callback runs.
			ButtonState(false);
			PurchasingManager.Buy(
				PlayerInfo.PlayerID,
				Play4FunLoading.ActiveGameName,
				product,
				null,
				PlayerInfo.IsGuest ? BuyCreditsDisplayReason.GUEST_PLAY : 0,
				data => {
					PointsAwardedModal.ShowWithMessage(data.LoyaltyMessage);
					if (!PlayerInfo.IsGuest) {
						PlayerInfo.UpdateFromServer();
					}
					Close();
				},
				(failureReason, purchaseFailureReason) => {
					// Assert failures only re-enable the inputs, and only if the object still
					// exists; any other failure shows an error and closes the modal.
					if (failureReason == FailureReason.Assert) {
						if (gameObject != null) {
							ButtonState(true);
						}
					}
					else {
						DefaultModal.Show("Error", "There was an error with your purchase, please contact Customer Service.", new ButtonConfig("OK", () => {
							Close();
						}));
					}
				}
			);
		}
		protected override void OnCloseStart () {
			PerformanceTracking.TrackEvent("Closing Modal: Play4FunBuyCredits");
			
			HideSpinner();
		}

		/// <summary>
		/// The modal closes with no outro duration.
		/// </summary>
		protected override float OutroAnimation () {
			return 0;
		}

		public void ApplyPromoCode () {
			Debug.Log("Apply Promo Code");
			if (promoCodeInputField.text != null && promoCodeInputField.text.Length > 0) {
				PurchasingManager.ApplyPromoCode(promoCodeInputField.text, onCasinoApplyPromoCodeSuccess, onCasinoApplyPromoCodeError);
			}
			else {
				Debug.Log("Invalid Promo Code");
			}
		}

		protected void onCasinoApplyPromoCodeSuccess(ApiApplyPromoGoodResponse data) {
			Debug.Log("onCasinoApplyPromoCodeSuccess: " + data);
			OnRedeemPromoCodeLoaded(data);
		}

		protected void onCasinoApplyPromoCodeError(BaseError data) {
			Debug.Log("onCasinoApplyPromoCodeError: " + data.rawResponseString);
			
			DefaultModal.Show(
				"Promo Code Error",
				data.ErrorMessage,
				new ButtonConfig(
					"OK",
					() => {}
				)
			);			
			TelemetryManager.TrackPromoCodeFailure();
		}

		private void OnRedeemPromoCodeLoaded(ApiApplyPromoGoodResponse responseData) {
			// The server's bankroll replaces the local credit total rather than adding to it.
			PlayerInfo.Credits = responseData.bankroll.Value;
			var creditsAwarded = responseData.creditsReceived.Value;
			var formattedCreditsAwarded = PhantomUtil.GetFormattedCreditsString(creditsAwarded);
			promoCodeCreditText.text = "You have been awarded " + formattedCreditsAwarded + " credits!";

			TelemetryManager.TrackPromoCodeRedeemed(responseData.promoCode, responseData.promoName, creditsAwarded, PlayerInfo.Credits, "credits");
			// The broadcast lets other listeners refresh their credit display.
			SlotEventDispatcher.Broadcast(new SlotEventServerEvent(ServerEventType.CREDITS_CHANGE));
			Close();
		}
	}
}
