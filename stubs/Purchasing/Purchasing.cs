// Stand-in for the engine's in-app purchasing service (UnityEngine.Purchasing): a billing stand-in.
// No store is reached. Every purchase answers unpaid (failed); only a test's own call to
// StandInStore.ApproveNextPurchase makes the next one succeed, with a receipt naming the product.
using System;
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
	public enum ProductType { Consumable, NonConsumable, Subscription }

	public enum PurchaseFailureReason
	{
		PurchasingUnavailable,
		ExistingPurchasePending,
		ProductUnavailable,
		SignatureInvalid,
		UserCancelled,
		PaymentDeclined,
		DuplicateTransaction,
		Unknown
	}

	public enum PurchaseProcessingResult { Complete, Pending }

	public enum InitializationFailureReason { PurchasingUnavailable, NoProductsAvailable, AppNotKnown }

	public class ProductDefinition
	{
		public ProductDefinition(string id, ProductType type)
		{
			this.id = id;
			this.type = type;
		}

		public string id { get; private set; }
		public ProductType type { get; private set; }

		public override bool Equals(object obj)
		{
			var other = obj as ProductDefinition;
			return other != null && other.id == id;
		}

		public override int GetHashCode()
		{
			return id == null ? 0 : id.GetHashCode();
		}
	}

	public class Product
	{
		internal Product(ProductDefinition definition)
		{
			this.definition = definition;
		}

		public ProductDefinition definition { get; private set; }
		public bool availableToPurchase { get { return true; } }
		public bool hasReceipt { get { return receipt != null; } }
		public string receipt { get; internal set; }
		public string transactionID { get; internal set; }
	}

	public class PurchaseEventArgs
	{
		internal PurchaseEventArgs(Product product)
		{
			purchasedProduct = product;
		}

		public Product purchasedProduct { get; private set; }
	}

	public interface IStoreListener
	{
		void OnInitialized(IStoreController controller, IExtensionProvider extensions);
		void OnInitializeFailed(InitializationFailureReason error);
		PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
		void OnPurchaseFailed(Product product, PurchaseFailureReason reason);
	}

	public interface IStoreController
	{
		void InitiatePurchase(string productId, string payload);
		void FetchAdditionalProducts(HashSet<ProductDefinition> products, Action successCallback, Action<InitializationFailureReason> failCallback);
		void ConfirmPendingPurchase(Product product);
	}

	public interface IExtensionProvider
	{
	}

	public interface IPurchasingModule
	{
	}

	public class StandardPurchasingModule : IPurchasingModule
	{
		private static readonly StandardPurchasingModule s_instance = new StandardPurchasingModule();

		public static StandardPurchasingModule Instance()
		{
			return s_instance;
		}
	}

	public class ConfigurationBuilder
	{
		private readonly List<IPurchasingModule> m_modules = new List<IPurchasingModule>();
		internal readonly List<ProductDefinition> Products = new List<ProductDefinition>();

		public static ConfigurationBuilder Instance(IPurchasingModule first, params IPurchasingModule[] rest)
		{
			var builder = new ConfigurationBuilder();
			builder.m_modules.Add(first);
			builder.m_modules.AddRange(rest);
			return builder;
		}

		public ConfigurationBuilder AddProduct(string id, ProductType type)
		{
			var definition = new ProductDefinition(id, type);
			if (!Products.Contains(definition))
			{
				Products.Add(definition);
			}
			return this;
		}
	}

	public static class UnityPurchasing
	{
		public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
		{
			var store = new StandInStore(listener);
			foreach (ProductDefinition definition in builder.Products)
			{
				store.Add(definition);
			}
			StandInStore.Current = store;
			listener.OnInitialized(store, store);
		}
	}

	/// <summary>
	/// The store of the billing stand-in: it knows the products it was told of and keeps the
	/// purchases not yet confirmed.
	/// </summary>
	public class StandInStore : IStoreController, IExtensionProvider
	{
		private static bool s_approveNext;
		private static int s_nextOrder = 1;

		private readonly IStoreListener m_listener;
		private readonly Dictionary<string, Product> m_products = new Dictionary<string, Product>();
		private readonly List<Product> m_pending = new List<Product>();

		internal StandInStore(IStoreListener listener)
		{
			m_listener = listener;
		}

		/// <summary>The store of the last Initialize.</summary>
		public static StandInStore Current { get; internal set; }

		/// <summary>Purchases delivered and not yet confirmed.</summary>
		public IList<Product> PendingPurchases { get { return m_pending.AsReadOnly(); } }

		/// <summary>For a test only: the next purchase is paid.</summary>
		public static void ApproveNextPurchase()
		{
			s_approveNext = true;
		}

		internal void Add(ProductDefinition definition)
		{
			if (!m_products.ContainsKey(definition.id))
			{
				m_products[definition.id] = new Product(definition);
			}
		}

		public void FetchAdditionalProducts(HashSet<ProductDefinition> products, Action successCallback, Action<InitializationFailureReason> failCallback)
		{
			foreach (ProductDefinition definition in products)
			{
				Add(definition);
			}
			successCallback();
		}

		public void InitiatePurchase(string productId, string payload)
		{
			Product product;
			if (!m_products.TryGetValue(productId, out product))
			{
				m_listener.OnPurchaseFailed(new Product(new ProductDefinition(productId, ProductType.Consumable)), PurchaseFailureReason.ProductUnavailable);
				return;
			}
			if (!s_approveNext)
			{
				m_listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
				return;
			}
			s_approveNext = false;

			string order = "STANDIN." + (s_nextOrder++);
			string token = Guid.NewGuid().ToString("N");
			string json = "{\"packageName\":\"" + Application.identifier + "\",\"productId\":\"" + productId + "\",\"purchaseToken\":\"" + token
				+ "\",\"developerPayload\":" + Quote(payload) + ",\"orderId\":\"" + order + "\"}";
			string storePayload = "{\"json\":" + Quote(json) + ",\"signature\":\"\"}";
			product.receipt = "{\"Store\":\"StandIn\",\"TransactionID\":\"" + order + "\",\"Payload\":" + Quote(storePayload) + "}";
			product.transactionID = order;
			m_pending.Add(product);
			if (m_listener.ProcessPurchase(new PurchaseEventArgs(product)) == PurchaseProcessingResult.Complete)
			{
				m_pending.Remove(product);
			}
		}

		public void ConfirmPendingPurchase(Product product)
		{
			m_pending.Remove(product);
		}

		private static string Quote(string text)
		{
			if (text == null)
			{
				return "null";
			}
			return "\"" + text.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
		}
	}
}
