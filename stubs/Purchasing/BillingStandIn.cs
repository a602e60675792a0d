// Stand-in for the engine's in-app purchase service (not its code): the store itself. No money can
// be taken on this machine, so every purchase answers unpaid (OnPurchaseFailed with
// PaymentDeclined). Only a test's own call to PayNextPurchase lets the next purchase through; the
// paid purchase then carries a receipt built from the request and stays unconfirmed until the game
// confirms it, as a store keeps a consumable until it is consumed.
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using UnityEngine;

namespace UnityEngine.Purchasing
{
	public class BillingStandIn : IStoreController, IExtensionProvider
	{
		public const string StoreName = "TestStore";

		private static int s_paidPurchasesAllowed;
		private static readonly List<Product> s_unconfirmed = new List<Product>();

		private IStoreListener m_listener;
		private readonly Dictionary<string, ProductDefinition> m_products = new Dictionary<string, ProductDefinition>();

		/// <summary>
		/// Tests only: lets the next purchase be paid.
		/// </summary>
		public static void PayNextPurchase()
		{
			s_paidPurchasesAllowed++;
		}

		/// <summary>
		/// Tests only: forgets allowed payments and unconfirmed purchases.
		/// </summary>
		public static void Reset()
		{
			s_paidPurchasesAllowed = 0;
			s_unconfirmed.Clear();
		}

		/// <summary>
		/// Purchases paid but not yet confirmed by the game.
		/// </summary>
		public static int UnconfirmedCount
		{
			get { return s_unconfirmed.Count; }
		}

		internal void Open(IStoreListener listener, IEnumerable<ProductDefinition> products)
		{
			m_listener = listener;
			foreach (ProductDefinition definition in products)
			{
				m_products[definition.id] = definition;
			}
		}

		internal void RedeliverUnconfirmed()
		{
			foreach (Product product in s_unconfirmed.ToArray())
			{
				if (m_products.ContainsKey(product.definition.id))
				{
					Deliver(product);
				}
			}
		}

		public void FetchAdditionalProducts(HashSet<ProductDefinition> products, Action successCallback, Action<InitializationFailureReason> failCallback)
		{
			foreach (ProductDefinition definition in products)
			{
				if (string.IsNullOrEmpty(definition.id))
				{
					failCallback(InitializationFailureReason.NoProductsAvailable);
					return;
				}
			}
			foreach (ProductDefinition definition in products)
			{
				m_products[definition.id] = definition;
			}
			successCallback();
		}

		public void InitiatePurchase(string productId, string payload)
		{
			ProductDefinition definition;
			if (productId == null || !m_products.TryGetValue(productId, out definition))
			{
				m_listener.OnPurchaseFailed(new Product(new ProductDefinition(productId, ProductType.Consumable)), PurchaseFailureReason.ProductUnavailable);
				return;
			}

			Product product = new Product(definition);
			if (s_unconfirmed.Exists(p => p.definition.id == productId))
			{
				m_listener.OnPurchaseFailed(product, PurchaseFailureReason.ExistingPurchasePending);
				return;
			}
			if (s_paidPurchasesAllowed <= 0)
			{
				m_listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
				return;
			}

			s_paidPurchasesAllowed--;
			product.transactionID = Guid.NewGuid().ToString("N");
			product.receipt = BuildReceipt(product, payload);
			s_unconfirmed.Add(product);
			Deliver(product);
		}

		public void ConfirmPendingPurchase(Product product)
		{
			s_unconfirmed.RemoveAll(p => p.transactionID == product.transactionID);
		}

		private void Deliver(Product product)
		{
			if (m_listener.ProcessPurchase(new PurchaseEventArgs(product)) == PurchaseProcessingResult.Complete)
			{
				ConfirmPendingPurchase(product);
			}
		}

		private static string BuildReceipt(Product product, string payload)
		{
			string json = JsonConvert.SerializeObject(new Dictionary<string, object>
			{
				{ "packageName", Application.identifier },
				{ "productId", product.definition.id },
				{ "purchaseToken", Guid.NewGuid().ToString("N") },
				{ "developerPayload", payload },
				{ "orderId", product.transactionID },
				{ "purchaseTime", DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() }
			});
			string storePayload = JsonConvert.SerializeObject(new Dictionary<string, string>
			{
				{ "json", json },
				{ "signature", string.Empty }
			});
			return JsonConvert.SerializeObject(new Dictionary<string, string>
			{
				{ "Store", StoreName },
				{ "TransactionID", product.transactionID },
				{ "Payload", storePayload }
			});
		}
	}
}
