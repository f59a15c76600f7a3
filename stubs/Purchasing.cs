// Stand-in for Unity IAP: the store holds the products asked for and answers every purchase unpaid.
using System;
using System.Collections.Generic;

namespace UnityEngine.Purchasing {
	public interface IStoreListener {
		void OnInitialized(IStoreController c, IExtensionProvider e);
		void OnInitializeFailed(InitializationFailureReason r);
		PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
		void OnPurchaseFailed(Product p, PurchaseFailureReason r);
	}
	public interface IStoreController { ProductCollection products { get; } void InitiatePurchase(Product p); }
	public interface IExtensionProvider { T GetExtension<T>() where T : IStoreExtension; }
	public interface IStoreExtension { }
	public interface IAppleExtensions : IStoreExtension { void RestoreTransactions(Action<bool> done); }
	public interface IPurchasingModule { }
	public enum ProductType { Consumable, NonConsumable, Subscription }
	public enum PurchaseProcessingResult { Complete, Pending }
	public enum PurchaseFailureReason { PurchasingUnavailable, ExistingPurchasePending, ProductUnavailable, SignatureInvalid, UserCancelled, PaymentDeclined, DuplicateTransaction, Unknown }
	public enum InitializationFailureReason { PurchasingUnavailable, NoProductsAvailable, AppNotKnown }
	public class ProductDefinition { public string id, storeSpecificId; }
	public class Product {
		public ProductDefinition definition;
		public bool availableToPurchase = true;
		public Product(string id, ProductType type) => definition = new ProductDefinition { id = id, storeSpecificId = id };
	}
	public class ProductCollection {
		internal List<Product> all = new List<Product>();
		public Product WithID(string id) => all.Find(p => p.definition.id == id);
	}
	public class PurchaseEventArgs { public Product purchasedProduct; public PurchaseEventArgs(Product p) => purchasedProduct = p; }
	public class StandardPurchasingModule : IPurchasingModule { public static StandardPurchasingModule Instance() => new StandardPurchasingModule(); }
	public class ConfigurationBuilder {
		internal List<Product> added = new List<Product>();
		public static ConfigurationBuilder Instance(IPurchasingModule first) => new ConfigurationBuilder();
		public ConfigurationBuilder AddProduct(string id, ProductType type) { added.Add(new Product(id, type)); return this; }
	}
	public static class UnityPurchasing {
		public static void Initialize(IStoreListener listener, ConfigurationBuilder builder) {
			Store s = new Store { listener = listener, products = new ProductCollection { all = new List<Product>(builder.added) } };
			listener.OnInitialized(s, s);
		}
	}
	class Store : IStoreController, IExtensionProvider, IAppleExtensions {
		internal IStoreListener listener;
		public ProductCollection products { get; internal set; }
		public void InitiatePurchase(Product p) => listener.OnPurchaseFailed(p, PurchaseFailureReason.PaymentDeclined);
		public T GetExtension<T>() where T : IStoreExtension => this is T e ? e : default;
		public void RestoreTransactions(Action<bool> done) => done(true);
	}
}
