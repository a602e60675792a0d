/*
 * Bridges the server's store catalog and Unity IAP to buy consumable credit packs, and verifies
 * each purchase with the server. Init fetches the catalog, registers its product ids plus any
 * queued by AddProduct, and initializes UnityPurchasing; OnInitialized keeps the controller and
 * drains that queue. Buy records a single PurchaseState, which waits until no product fetch is
 * running and then starts the store purchase. ProcessPurchase caches the receipt in PlayerPrefs
 * and posts a flattened copy to the server. Only on success does it confirm, delete the cache and
 * settle the PurchaseState.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Purchasing;
using API = Solmevio.ApiHandler;
using Newtonsoft.Json.Linq;

namespace Solmevio
{
	public class PurchasingManager : LazyPersistentSingleton<PurchasingManager>, IStoreListener
	{
		/// <summary>
		/// Set only in OnInitialized and null until then; IsInitialized reads it.
		/// </summary>
		private IStoreController controller;
		/// <summary>
		/// True while a FetchAdditionalProducts call from RequestPendingProducts is running;
		/// _AddProduct and ContinuePendingBuy wait on it.
		/// </summary>
		private bool awaitingProductInfo;

		/// <summary>
		/// The one purchase in progress. _Buy sets it, and it is cleared before its success or
		/// failure callback runs, so a callback can start another buy.
		/// </summary>
		private PurchaseState pendingBuy = null;
		/// <summary>
		/// Product ids waiting to be registered. AddProduct fills it, and it is emptied when _Init
		/// builds its configuration or RequestPendingProducts sends a batch.
		/// </summary>
		private List<string> pendingRequestProductInfo = new List<string>();

		public static bool HasPendingPurchase
		{
			get
			{
				return Instance.pendingBuy != null;
			}
		}

		private static bool IsInitialized
		{
			get
			{
				return Instance.controller != null;
			}
		}

		public static void Init()
		{
			Instance._Init();
		}

		/// <summary>
		/// Needs the controller from a finished Init, since it fetches definitions for every
		/// catalog product through it. A fetch failure drops the store's reason and passes an empty
		/// BaseError.
		/// </summary>
		public static void GetStoreInfo(Action<StoreInfo> onSuccess, Action<BaseError> onError)
		{
			PerformanceTracking.TransactionBegin(PerformanceTracking.FetchProductsTransaction);

			StoreInfoCall(
				storeInfo =>
				{
					HashSet<ProductDefinition> missingInfo = new HashSet<ProductDefinition>();
					foreach (StoreProduct product in storeInfo.products)
					{
						missingInfo.Add(new ProductDefinition(product.id, ProductType.Consumable));
					}

					Instance.controller.FetchAdditionalProducts(
						missingInfo,
						() =>
						{
							PerformanceTracking.TransactionEnd(PerformanceTracking.FetchProductsTransaction);
                            onSuccess(storeInfo);
						},
						reason =>
						{
							PerformanceTracking.TransactionFail(PerformanceTracking.FetchProductsTransaction);
							onError(new BaseError());
						}
					);
				},
				error =>
				{
					PerformanceTracking.TransactionFail(PerformanceTracking.FetchProductsTransaction);
					onError(error);
				}
			);
		}

		/// <summary>
		/// Ids queued before initialization finishes are taken by _Init's builder or by the drain
		/// in OnInitialized.
		/// </summary>
		public static void AddProduct(string id)
		{
			Instance._AddProduct(id);
		}

		public static void Buy(int playerId, string gameName, StoreProduct product, StoreInfo storeInfo, BuyCreditsDisplayReason buyReason, Action<CasinoStoreReceipt> onSuccess, Action<FailureReason, PurchaseFailureReason> onError)
		{
			Instance._Buy(playerId, gameName, product, storeInfo, buyReason, onSuccess, onError);
		}

		public static void ApplyPromoCode(string promoCode, Action<ApiApplyPromoGoodResponse> successCallback, Action<BaseError> failureCallback)
		{
			API.GetCasinoApplyPromo(promoCode, successCallback, failureCallback);
		}

		/// <summary>
		/// Key prefixes with the product id appended, so each product has one cache slot and a
		/// second receipt for the same product overwrites the first.
		/// </summary>
		private static readonly string RECEIPT_CACHE_KEY_PREFIX = "com.nordavo.solmevio.receipt.";
		private static readonly string PLAYER_ID_CACHE_KEY_PREFIX = "com.nordavo.solmevio.receipt_player_id.";

		private void _Init()
		{
			PerformanceTracking.TransactionBegin(PerformanceTracking.InitPurchasingManagerTransaction);

			// A catalog failure only marks the transaction failed; UnityPurchasing is never
			// initialized, so the controller stays null.
			StoreInfoCall(
				storeInfo =>
				{
					var builder = ConfigurationBuilder.Instance(Solmevio.Test.TestStoreModule.Instance(), StandardPurchasingModule.Instance());
					foreach (StoreProduct product in storeInfo.products)
					{
						builder.AddProduct(product.id, ProductType.Consumable);
					}

					// Ids queued by AddProduct before the catalog arrived are registered with the
					// same builder, then dropped from the queue.
					foreach (string productId in pendingRequestProductInfo)
					{
						builder.AddProduct(productId, ProductType.Consumable);
					}
					pendingRequestProductInfo.Clear();

					UnityPurchasing.Initialize(this, builder);
				},
				error =>
				{
					PerformanceTracking.TransactionFail(PerformanceTracking.InitPurchasingManagerTransaction);
				}
			);
		}

		private void _AddProduct(string id)
		{
			PerformanceTracking.TrackEvent("Adding product request: " + id);
			pendingRequestProductInfo.Add(id);

			// When the controller is not ready or a fetch is running, the id stays queued;
			// OnInitialized or the running fetch's success callback sends it later.
			if (!IsInitialized || awaitingProductInfo)
			{
				return;
			}

			RequestPendingProducts();
		}

		/// <summary>
		/// Drains the queue in batches. Each batch is cleared from the list before fetching, and
		/// the success callback calls this again, so ids added meanwhile form the next batch; only
		/// an empty queue goes on to the waiting buy. A failed fetch clears the flag without
		/// calling again, so a waiting buy resumes only when this method or ContinuePendingBuy is
		/// next called.
		/// </summary>
		private void RequestPendingProducts()
		{
			if (pendingRequestProductInfo.Count == 0)
			{
				ContinuePendingBuy();
			}
			else
			{
				awaitingProductInfo = true;

				HashSet<ProductDefinition> missingInfo = new HashSet<ProductDefinition>();
				foreach (string productId in pendingRequestProductInfo)
				{
					PerformanceTracking.TrackEvent("Requesting pending product info: " + productId);
					missingInfo.Add(new ProductDefinition(productId, ProductType.Consumable));
				}
				pendingRequestProductInfo.Clear();
				controller.FetchAdditionalProducts(
					missingInfo,
					() =>
					{
						PerformanceTracking.TransactionEnd(PerformanceTracking.FetchProductsTransaction);
						awaitingProductInfo = false;
						RequestPendingProducts();
					},
					reason =>
					{
						PerformanceTracking.TrackEvent("Fetch additional products fail reason: " + reason);
						PerformanceTracking.TransactionFail(PerformanceTracking.FetchProductsTransaction);
						awaitingProductInfo = false;
					}
				);
			}
		}

		/// <summary>
		/// Guests use the anonymous catalog URL; the CasinoStoreTransaction timing covers only this
		/// request.
		/// </summary>
		private static void StoreInfoCall(Action<StoreInfo> onSuccess, Action<BaseError> onError)
		{
			PerformanceTracking.TransactionBegin(PerformanceTracking.CasinoStoreTransaction);
			string storeInfoApiUrl;
			if (PlayerInfo.IsGuest)
			{
				storeInfoApiUrl = API.url_store_credits_anon;
			}
			else
			{
				storeInfoApiUrl = API.url_store_credits;
			}

			API.MakeRequest(storeInfoApiUrl,
				HttpMethod.Get,
				(StoreInfo response) =>
				{
					PerformanceTracking.TransactionEnd(PerformanceTracking.CasinoStoreTransaction);
					onSuccess(response);
				},
				(BaseError error) =>
				{
					PerformanceTracking.TransactionFail(PerformanceTracking.CasinoStoreTransaction);
					onError(error);
				},
				null,
				true);
		}

		private void _Buy(int playerId, string purchaseGameName, StoreProduct storeProduct, StoreInfo storeInfo, BuyCreditsDisplayReason displayReason, Action<CasinoStoreReceipt> onSuccess, Action<FailureReason, PurchaseFailureReason> onError)
		{
			Assert.Release(IsInitialized, "Cannot make a purchase if not initialized");
			Assert.Release(pendingBuy == null, "Starting a new purchase flow when one is already pending");

			pendingBuy = new PurchaseState
			{
				onSuccess = onSuccess,
				onError = onError,
				playerId = playerId,
				product = storeProduct,
				storeData = storeInfo,
				creditsDisplayReason = displayReason,
				gameName = purchaseGameName
			};

			// If a product fetch is running, ContinuePendingBuy returns at once, and the buy
			// starts when RequestPendingProducts finds the queue empty.
			ContinuePendingBuy();
		}

		private void ContinuePendingBuy()
		{
			// Does nothing while products are being fetched or when no buy is pending;
			// RequestPendingProducts calls it again once the queue is empty.
			if (awaitingProductInfo || pendingBuy == null)
			{
				return;
			}

			PerformanceTracking.TransactionBegin(PerformanceTracking.IAPTransaction);
			PerformanceTracking.TransactionSetValue(PerformanceTracking.IAPTransaction, pendingBuy.product.price);

			//Keep enough info to restore this failed purchase
			PerformanceTracking.TrackEvent("Product ID: " + pendingBuy.product.id);

			//Since we don't know if how long the purchase will wait between prompt and completion, we need to store enough info on disk to verify it later even after a restart
			string gameBuyData = JsonUtils.Serialize(new
			{
				player = pendingBuy.playerId,
			});

			// The payload is a JSON object that holds only the buyer's player id, passed with the
			// product id to the store's purchase call.
			controller.InitiatePurchase(pendingBuy.product.id, gameBuyData);
		}

		private void OnCasinoStoreReceiptSuccess(CasinoStoreReceipt data, UnityEngine.Purchasing.Product product)
		{
			PerformanceTracking.TransactionEnd(PerformanceTracking.VerifyReceiptTransaction);

			// Null here means the receipt came from a restored transaction rather than a buy
			// started in this session.
			if (pendingBuy != null)
			{
				PurchaseState pending = pendingBuy;
				// Cleared before the callback so onSuccess may start a new buy without tripping
				// _Buy's assert.
				pendingBuy = null;

				// Guests get the pack's TotalCredits added locally. For other players the server's
				// award must match it, e.g. a 5000 plus 1000 pack needs user_credits minus
				// prev_credits to be 6000.
				if (PlayerInfo.IsGuest)
				{
					PlayerInfo.UpdateWithGuestPurchase(pending.product.TotalCredits);
					TelemetryManager.UpdateBankroll(PlayerInfo.Credits);
				}
				else
				{
					Assert.Release(
						pending.product.TotalCredits == data.userCurrency.CreditsAwarded,
						"Stored credits do not match credits awarded, awarded: " + data.userCurrency.CreditsAwarded +
						", stored credits: " + pending.product.TotalCredits
					);

					TelemetryManager.UpdateBankroll(data.userCurrency.userCredits);
				}

				TelemetryManager.TrackPurchaseSuccess(pending.creditsDisplayReason, pending.product, pending.storeData, pending.gameName, product.transactionID ?? string.Empty);
				pending.onSuccess(data);
			}
			else
			{
				//This will mostly occur during development/testing, but can also happen because of crashes or store issues
				string message = string.Format("It looks like an error occurred during your last purchase. Your {0} credits have now been awarded.", StringUtils.FormatCreditsString(data.userCurrency.CreditsAwarded));
				DefaultModal.Show("Purchase Restored", message);
			}
		}

		private void OnCasinoStoreReceiptFailure(BaseError data, UnityEngine.Purchasing.Product product)
		{
			PerformanceTracking.TransactionFail(PerformanceTracking.VerifyReceiptTransaction);
			// A restored purchase that fails verification is reported to no caller; it was not
			// confirmed, so it stays pending with the store.
			if (pendingBuy != null)
			{
				PurchaseState pending = pendingBuy;
				pendingBuy = null;

				pending.onError(FailureReason.Error, PurchaseFailureReason.Unknown);
				TelemetryManager.TrackPurchaseFailure(pending.creditsDisplayReason, PurchaseFailureReason.Unknown, pending.product, pending.storeData, pending.gameName, product.transactionID ?? string.Empty);
			}
		}

		private static string ProcessReceiptData(string receipt)
		{
			/* We need to pass receipt data back to the server processed because there are 2 layers of JSON serialization, we'll reduce to 1 layer.
			From:
			{
				"Store": ...,
				"Payload":"{
					"json":"{ packageName, productId, purchaseToken, developerPayload, orderId, ... }",
					"signature": ...
				}"
			}
			To:
			{
				"packageName", "productId", "token", "developerPayload", "orderId"
			}
			*/
			System.Collections.Hashtable output = new System.Collections.Hashtable();
			// Each layer is a JSON string parsed in turn. A receipt without Payload or json makes
			// JObject.Parse throw, and a missing packageName, productId, purchaseToken or
			// developerPayload is stored as null.
			JObject receiptRoot = JObject.Parse(receipt);
			string payload = (string)receiptRoot["Payload"];
			JObject payloadRoot = JObject.Parse(payload);
			string json = (string)payloadRoot["json"];
			JObject jsonRoot = JObject.Parse(json);
			output.Add("packageName", (string)jsonRoot["packageName"]);
			output.Add("productId", (string)jsonRoot["productId"]);
			output.Add("token", (string)jsonRoot["purchaseToken"]);
			output.Add("developerPayload", (string)jsonRoot["developerPayload"]);

			//Check for orderId, some stores do not provide this value
			JToken orderId = null;
		    if (jsonRoot.TryGetValue("orderId",out orderId))
		    {
		        output.Add("orderId", (string)orderId);
		    }
			string processedReceipt = JsonUtils.Serialize(output);

			return processedReceipt;
		}

		public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
		{
			PerformanceTracking.TransactionEnd(PerformanceTracking.InitPurchasingManagerTransaction);
			// Storing the controller first makes IsInitialized true, so the drain below and later
			// AddProduct calls can fetch.
			this.controller = controller;

			RequestPendingProducts();
		}

		public void OnInitializeFailed(InitializationFailureReason error)
		{
			PerformanceTracking.TrackEvent("Purchasing initialization error: " + error);
			PerformanceTracking.TransactionFail(PerformanceTracking.InitPurchasingManagerTransaction);
			Assert.Fail("Failed to initialize purchasing. This is probably a backend configuration issue.");
		}

		public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs purchaseEvent)
		{
			UnityEngine.Purchasing.Product purchase = purchaseEvent.purchasedProduct;

			string receipt;
			int purchasePlayerId = -1;
			// The live branch needs both a receipt and a pending buy. It writes the receipt and
			// player id to PlayerPrefs before verifying, so an interrupted verification can be
			// retried from disk.
			if (purchase.hasReceipt && pendingBuy != null)
			{
				PlayerPrefs.SetString(RECEIPT_CACHE_KEY_PREFIX + purchase.definition.id, purchase.receipt);
				PlayerPrefs.SetInt(PLAYER_ID_CACHE_KEY_PREFIX + purchase.definition.id, pendingBuy.playerId);
				PlayerPrefs.Save();

				receipt = purchase.receipt;
				purchasePlayerId = pendingBuy.playerId;
			}
			else
			{
				//This indicates a restored transaction, this should only happen in-game if a previous half-completed transaction was never finished or a crash occurred during receipt verification
				receipt = PlayerPrefs.GetString(RECEIPT_CACHE_KEY_PREFIX + purchase.definition.id, null);
				purchasePlayerId = PlayerPrefs.GetInt(PLAYER_ID_CACHE_KEY_PREFIX + purchase.definition.id, -1);
				// With no cached receipt or player id, the transaction is completed without any
				// credit, which closes it with the store.
				if (receipt == null || purchasePlayerId == -1)
				{
					//Finish the transaction if we weren't handling it and we don't have a pending buy (no data on the transaction at all)
					return PurchaseProcessingResult.Complete;
				}

				// A cached buy by another player is returned as Pending and left unconfirmed.
				if (purchasePlayerId != PlayerInfo.PlayerID)
				{
					//There is no Play4Free support for account switching, so we can't restore compromised buys
					return PurchaseProcessingResult.Pending;
				}
			}

			// Debug hook: throwing here, after the receipt is cached but before verification,
			// exercises the restore path.
			if (DebugManager.CrashReceiptValidation())
			{
				throw new Exception("Simulated crash during receipt validation");
			}

			if (pendingBuy != null)
			{
				PerformanceTracking.TrackEvent("Purchase succeeded, verifying receipt");
				PerformanceTracking.TransactionEnd(PerformanceTracking.IAPTransaction);

				PerformanceTracking.TransactionBegin(PerformanceTracking.VerifyReceiptTransaction);
				PerformanceTracking.TransactionSetValue(PerformanceTracking.VerifyReceiptTransaction, pendingBuy.product.price);

				AdjustSDK.IAPEvent(pendingBuy.product.price, "USD", purchase.transactionID ?? string.Empty);
			}
			else
			{
				PerformanceTracking.TransactionBegin(PerformanceTracking.VerifyReceiptTransaction);
				PerformanceTracking.TrackEvent("Restoring failed purchase: " + purchase.definition.id);
			}

			string processedReceipt = ProcessReceiptData(receipt);

			string receiptApiUrl;
			if (PlayerInfo.IsGuest)
			{
				receiptApiUrl = API.url_store_credits_receipt + "anonymous/";
			}
			else
			{
				receiptApiUrl = API.url_store_credits_receipt;
			}

			// The purchase is confirmed and its cache deleted only after the server accepts the
			// receipt; on failure both remain.
			API.MakeRequest(receiptApiUrl,
				HttpMethod.Post,
				(CasinoStoreReceipt data) =>
				{
					controller.ConfirmPendingPurchase(purchase);

					PlayerPrefs.DeleteKey(RECEIPT_CACHE_KEY_PREFIX + purchase.definition.id);
					PlayerPrefs.DeleteKey(PLAYER_ID_CACHE_KEY_PREFIX + purchase.definition.id);
					PlayerPrefs.Save();

					OnCasinoStoreReceiptSuccess(data, purchase);
				},
				(BaseError error) =>
				{
					OnCasinoStoreReceiptFailure(error, purchase);
				},
				processedReceipt,
				true);

			// Always Pending once the request is sent; the success callback confirms the purchase
			// later.
			return PurchaseProcessingResult.Pending;
		}

		public void OnPurchaseFailed(UnityEngine.Purchasing.Product product, PurchaseFailureReason reason)
		{
			PerformanceTracking.TrackEvent("Purchase failed: " + reason);

			if (pendingBuy == null)
			{
				Assert.Fail("Purchase failed but there was no pending transaction: " + product.definition.id + " transaction: " + product.transactionID);
				return;
			}

			PurchaseState pending = pendingBuy;
			pendingBuy = null;

			// A user cancel cancels the IAP timing and reports UserCancelled; every other reason
			// fails the timing and reports Error.
			if (reason == PurchaseFailureReason.UserCancelled)
			{
				PerformanceTracking.TransactionCancel(PerformanceTracking.IAPTransaction);
				pending.onError(FailureReason.UserCancelled, reason);
			}
			else
			{
				PerformanceTracking.TransactionFail(PerformanceTracking.IAPTransaction);
				pending.onError(FailureReason.Error, reason);
			}

			TelemetryManager.TrackPurchaseFailure(pending.creditsDisplayReason, reason, pending.product, pending.storeData, pending.gameName, product.transactionID ?? string.Empty);
		}

		/// <summary>
		/// Holds what a buy needs from start to settlement: the caller's callbacks, the buyer's id
		/// for the payload, and the product and display context passed to telemetry.
		/// </summary>
		private class PurchaseState
		{
			public Action<CasinoStoreReceipt> onSuccess;
			public Action<FailureReason, PurchaseFailureReason> onError;
			public int playerId;
			public StoreProduct product;
			public BuyCreditsDisplayReason creditsDisplayReason;
			public StoreInfo storeData;
			public string gameName;
		}
	}
}
