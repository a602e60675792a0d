// Stand-in for the engine's in-app purchase service (not its code): what the game implements and
// what it is handed.
using System;
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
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
		void ConfirmPendingPurchase(Product product);
		void FetchAdditionalProducts(HashSet<ProductDefinition> products, Action successCallback, Action<InitializationFailureReason> failCallback);
	}

	/// <summary>
	/// Store-specific extensions; the stand-in has none.
	/// </summary>
	public interface IExtensionProvider
	{
	}

	/// <summary>
	/// A module handed to ConfigurationBuilder.Instance. A module that brings a store (the test
	/// store module) also implements IStoreModule; the first such module is the store used.
	/// </summary>
	public interface IPurchasingModule
	{
	}

	internal interface IStoreModule
	{
		BillingStandIn CreateStore();
	}
}
