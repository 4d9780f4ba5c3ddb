// Stand-ins for outside services the game calls:
// - UnityEngine.Purchasing, a billing stand-in: it initializes at once with the configured products
//   and no receipts, and answers every purchase unpaid unless a test's own call sets paysForTest.
// - UnityEngine.Advertisements, an ad-network stand-in: a banner that is shown, hidden or destroyed.
// - UnityEngine.Social, a Play Games sign-in stand-in: the local user authenticates and
//   achievements are logged.
// - UnityStandardAssets.ImageEffects: Tonemapping and BloomOptimized, a renderer's part, only enabled.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
	public enum ProductType { NonConsumable }
	public enum PurchaseProcessingResult { Complete }
	public enum InitializationFailureReason { PurchasingUnavailable }
	public enum PurchaseFailureReason { PaymentDeclined }

	public static class AppleAppStore { public const string Name = "AppleAppStore"; }
	public static class GooglePlay { public const string Name = "GooglePlay"; }

	public class ProductDefinition
	{
		public string id, storeSpecificId;
	}

	public class Product
	{
		public ProductDefinition definition;
		public bool availableToPurchase;
		public bool hasReceipt;
	}

	public class ProductCollection
	{
		internal readonly List<Product> all = new List<Product>();
		public Product WithID(string id) { return all.Find(p => p.definition.id == id); }
	}

	public class PurchaseEventArgs
	{
		public Product purchasedProduct;
	}

	public interface IStoreExtension { }
	public interface IAppleExtensions : IStoreExtension { void RestoreTransactions(Action<bool> callback); }
	public interface IExtensionProvider { T GetExtension<T>() where T : IStoreExtension; }

	public interface IStoreController
	{
		ProductCollection products { get; }
		void InitiatePurchase(Product product);
	}

	public interface IStoreListener
	{
		void OnInitialized(IStoreController controller, IExtensionProvider extensions);
		void OnInitializeFailed(InitializationFailureReason error);
		PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
		void OnPurchaseFailed(Product i, PurchaseFailureReason p);
	}

	public interface IPurchasingModule { }

	public class StandardPurchasingModule : IPurchasingModule
	{
		public static StandardPurchasingModule Instance() { return new StandardPurchasingModule(); }
	}

	public class IDs : IEnumerable
	{
		readonly Dictionary<string, string> ids = new Dictionary<string, string>();
		public void Add(string id, params string[] stores) { foreach (string s in stores) ids[s] = id; }
		internal string For(string store, string fallback) { return ids.TryGetValue(store, out string id) ? id : fallback; }
		public IEnumerator GetEnumerator() { return ids.GetEnumerator(); }
	}

	public class ConfigurationBuilder
	{
		internal readonly List<ProductDefinition> products = new List<ProductDefinition>();
		/// <summary>
		/// The modules are ignored, and AddProduct below ignores the product type and keeps only
		/// the GooglePlay id.
		/// </summary>
		public static ConfigurationBuilder Instance(IPurchasingModule first, params IPurchasingModule[] rest) { return new ConfigurationBuilder(); }

		public ConfigurationBuilder AddProduct(string id, ProductType type, IDs storeIDs)
		{
			products.Add(new ProductDefinition { id = id, storeSpecificId = storeIDs.For(GooglePlay.Name, id) });
			return this;
		}
	}

	public static class UnityPurchasing
	{
		// Only a test's own call sets this: then a purchase is paid, keeps a receipt and is processed.
		public static bool paysForTest;

		public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
		{
			Store store = new Store { listener = listener };
			foreach (ProductDefinition d in builder.products)
				store.products.all.Add(new Product { definition = d, availableToPurchase = true });
			// OnInitialized is called at once inside Initialize here, while Unity IAP initializes
			// asynchronously and calls back later.
			listener.OnInitialized(store, store);
		}

		class Store : IStoreController, IExtensionProvider
		{
			internal IStoreListener listener;
			public ProductCollection products { get; } = new ProductCollection();
			/// <summary>
			/// Every extension comes back as null here, so IAppleExtensions cannot be obtained,
			/// unlike Unity IAP, which returns the store's extension.
			/// </summary>
			public T GetExtension<T>() where T : IStoreExtension { return default(T); }

			public void InitiatePurchase(Product product)
			{
				if (!paysForTest)
				{
					listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
					return;
				}
				product.hasReceipt = true;
				// The result of ProcessPurchase is ignored here, while Unity IAP waits for
				// Complete before finishing a purchase.
				listener.ProcessPurchase(new PurchaseEventArgs { purchasedProduct = product });
			}
		}
	}
}

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static class Banner
		{
			public static bool isShowing { get; private set; }
			public static void Show(string placementId) { isShowing = true; Debug.Log("Banner shown: " + placementId); }

			public static void Hide(bool destroy = false)
			{
				isShowing = false;
				Debug.Log(destroy ? "Banner destroyed" : "Banner hidden");
			}
		}
	}
}

namespace UnityEngine
{
	public class LocalUser
	{
		public bool authenticated { get; private set; }
		/// <summary>
		/// Authentication always succeeds at once here.
		/// </summary>
		public void Authenticate(Action<bool> callback) { authenticated = true; callback(true); }
	}

	public static class Social
	{
		public static readonly LocalUser localUser = new LocalUser();

		public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			Debug.Log("Achievement " + achievementID + ": " + progress);
			callback(localUser.authenticated);
		}
	}
}

namespace UnityStandardAssets.ImageEffects
{
	public class Tonemapping : UnityEngine.MonoBehaviour { }
	public class BloomOptimized : UnityEngine.MonoBehaviour { }
}
