// Stand-in for Unity's in-app purchasing (billing): every purchase answers unpaid, unless a test's own call pays the next one.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Purchasing
{
	public enum ProductType { Consumable, NonConsumable }

	public enum PurchaseFailureReason { PaymentDeclined }

	public enum InitializationFailureReason { }

	public enum PurchaseProcessingResult { Complete }

	public static class GooglePlay
	{
		public const string Name = "GooglePlay";
	}

	public class IDs : Dictionary<string, string> { }

	public class StandardPurchasingModule
	{
		public static StandardPurchasingModule Instance() => new();
	}

	public class ProductDefinition
	{
		public string id;
	}

	public class Product
	{
		public ProductDefinition definition;
	}

	public class PurchaseEventArgs
	{
		public Product purchasedProduct;
	}

	public interface IExtensionProvider { }

	public interface IStoreController
	{
		void InitiatePurchase(string productId);
	}

	public interface IStoreListener
	{
		void OnInitialized(IStoreController controller, IExtensionProvider extensions);
		void OnInitializeFailed(InitializationFailureReason error);
		PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
		void OnPurchaseFailed(Product product, PurchaseFailureReason reason);
	}

	public class ConfigurationBuilder
	{
		internal readonly List<Product> products = new();

		public static ConfigurationBuilder Instance(StandardPurchasingModule module) => new();

		public void AddProduct(string id, ProductType type, IDs storeIDs) => products.Add(new Product { definition = new ProductDefinition { id = id } });
	}

	public static class UnityPurchasing
	{
		static bool payNext;

		/// <summary>
		/// Reports success at once, before Initialize returns, with null extensions; Unity's
		/// initialization finishes later.
		/// </summary>
		public static void Initialize(IStoreListener listener, ConfigurationBuilder builder) => listener.OnInitialized(new Store(listener, builder.products), null);

		public static void PayNextPurchaseInTest() => payNext = true;

		class Store : IStoreController
		{
			readonly IStoreListener listener;
			readonly List<Product> products;

			public Store(IStoreListener listener, List<Product> products)
			{
				this.listener = listener;
				this.products = products;
			}

			/// <summary>
			/// Answers within the call, with no store dialogue; an id never added throws from
			/// First, where Unity reports a failed purchase.
			/// </summary>
			public void InitiatePurchase(string productId)
			{
				var product = products.First(p => p.definition.id == productId);
				var paid = payNext;
				payNext = false;
				Console.WriteLine("store: " + productId + (paid ? " paid" : " unpaid"));
				if (paid) listener.ProcessPurchase(new PurchaseEventArgs { purchasedProduct = product });
				else listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
			}
		}
	}
}
