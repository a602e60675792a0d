// Stand-in for the engine's in-app purchase service (not its code): configuration and start-up.
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
	public class ConfigurationBuilder
	{
		internal readonly List<IPurchasingModule> modules = new List<IPurchasingModule>();
		internal readonly List<ProductDefinition> products = new List<ProductDefinition>();

		private ConfigurationBuilder()
		{
		}

		public static ConfigurationBuilder Instance(IPurchasingModule first, params IPurchasingModule[] rest)
		{
			ConfigurationBuilder builder = new ConfigurationBuilder();
			builder.modules.Add(first);
			builder.modules.AddRange(rest);
			return builder;
		}

		public ConfigurationBuilder AddProduct(string id, ProductType type)
		{
			ProductDefinition definition = new ProductDefinition(id, type);
			if (!products.Contains(definition))
			{
				products.Add(definition);
			}
			return this;
		}
	}

	/// <summary>
	/// The device's own store. This machine has none, so it brings no store: a builder holding only
	/// this module fails to initialize with PurchasingUnavailable.
	/// </summary>
	public class StandardPurchasingModule : IPurchasingModule
	{
		private static readonly StandardPurchasingModule instance = new StandardPurchasingModule();

		public static StandardPurchasingModule Instance()
		{
			return instance;
		}
	}

	public static class UnityPurchasing
	{
		/// <summary>
		/// Opens the store of the first module that brings one with the builder's products, then
		/// hands the listener any purchase that an earlier session left unconfirmed.
		/// </summary>
		public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
		{
			BillingStandIn store = null;
			foreach (IPurchasingModule module in builder.modules)
			{
				IStoreModule storeModule = module as IStoreModule;
				if (storeModule != null)
				{
					store = storeModule.CreateStore();
					break;
				}
			}

			if (store == null)
			{
				listener.OnInitializeFailed(InitializationFailureReason.PurchasingUnavailable);
				return;
			}
			if (builder.products.Count == 0)
			{
				listener.OnInitializeFailed(InitializationFailureReason.NoProductsAvailable);
				return;
			}

			store.Open(listener, builder.products);
			listener.OnInitialized(store, store);
			store.RedeliverUnconfirmed();
		}
	}
}
