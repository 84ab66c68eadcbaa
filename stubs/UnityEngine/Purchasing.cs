// Stand-in for the Unity IAP billing service. It answers unpaid: InitiatePurchase reports a failed
// purchase unless a test's own call sets UnityPurchasing.StandInPays.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Purchasing
{
    public enum ProductType { Consumable = 0, NonConsumable = 1, Subscription = 2 }
    public enum PurchaseProcessingResult { Complete = 0, Pending = 1 }
    public enum InitializationFailureReason { PurchasingUnavailable, NoProductsAvailable, AppNotKnown }
    public enum PurchaseFailureReason { PurchasingUnavailable, ExistingPurchasePending, ProductUnavailable, SignatureInvalid, UserCancelled, PaymentDeclined, DuplicateTransaction, Unknown }

    public interface IPurchasingModule { }
    public interface IStoreExtension { }
    public interface IAppleExtensions : IStoreExtension { void RestoreTransactions(Action<bool> callback); }
    public interface IExtensionProvider { T GetExtension<T>() where T : IStoreExtension; }
    public interface IStoreController { ProductCollection products { get; } void InitiatePurchase(Product product); }
    public interface IStoreListener
    {
        void OnInitializeFailed(InitializationFailureReason error);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
        void OnPurchaseFailed(Product i, PurchaseFailureReason p);
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
    }

    public static class GooglePlay { public const string Name = "GooglePlay"; }

    public class StandardPurchasingModule : IPurchasingModule
    {
        public static StandardPurchasingModule Instance() => new StandardPurchasingModule();
    }

    public class IDs : IEnumerable<KeyValuePair<string, string>>
    {
        readonly Dictionary<string, string> ids = new Dictionary<string, string>();
        public void Add(string id, params string[] stores) { foreach (string s in stores) ids[s] = id; }
        public IEnumerator<KeyValuePair<string, string>> GetEnumerator() => ids.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class ConfigurationBuilder
    {
        internal readonly List<Product> products = new List<Product>();
        public static ConfigurationBuilder Instance(IPurchasingModule first, params IPurchasingModule[] rest) => new ConfigurationBuilder();
        public ConfigurationBuilder AddProduct(string id, ProductType type, IDs storeIDs)
        {
            string storeId = storeIDs.Where(kv => kv.Key == GooglePlay.Name).Select(kv => kv.Value).DefaultIfEmpty(id).First();
            products.Add(new Product(new ProductDefinition(id, storeId, type)));
            return this;
        }
    }

    public class ProductDefinition
    {
        public ProductDefinition(string id, string storeSpecificId, ProductType type) { this.id = id; this.storeSpecificId = storeSpecificId; this.type = type; }
        public string id { get; }
        public string storeSpecificId { get; }
        public ProductType type { get; }
    }

    public class ProductMetadata
    {
        internal string storeId;
        public string localizedPriceString => UnityPurchasing.StandInPrices.TryGetValue(storeId, out string price) ? price : "";
    }

    public class Product
    {
        internal Product(ProductDefinition d) { definition = d; metadata = new ProductMetadata { storeId = d.storeSpecificId }; }
        public ProductDefinition definition { get; }
        public ProductMetadata metadata { get; }
        /// <summary>
        /// Always true in this stub, whatever the store offers, unlike Unity IAP, where a product
        /// the store does not have reports false.
        /// </summary>
        public bool availableToPurchase => true;
    }

    public class ProductCollection
    {
        readonly List<Product> list;
        internal ProductCollection(List<Product> list) { this.list = list; }
        public Product WithID(string id) => list.FirstOrDefault(p => p.definition.id == id);
        public Product[] all => list.ToArray();
    }

    public class PurchaseEventArgs
    {
        internal PurchaseEventArgs(Product p) { purchasedProduct = p; }
        public Product purchasedProduct { get; }
    }

    public static class UnityPurchasing
    {
        /// <summary>Only a test sets this: the next purchase is paid once, then the store answers unpaid again.</summary>
        public static bool StandInPays;
        /// <summary>Products whose purchase was asked for, in order.</summary>
        public static readonly List<string> Requests = new List<string>();
        /// <summary>The store's localised prices by store-specific id, as the host sets them (none by default).</summary>
        public static readonly Dictionary<string, string> StandInPrices = new Dictionary<string, string>();

        /// <summary>
        /// This stub calls OnInitialized straight away and never OnInitializeFailed, whereas Unity
        /// IAP initialises asynchronously and can report a failure.
        /// </summary>
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder) =>
            listener.OnInitialized(new Store(listener, builder.products), new Extensions());

        class Store : IStoreController
        {
            readonly IStoreListener listener;
            public Store(IStoreListener listener, List<Product> list) { this.listener = listener; products = new ProductCollection(list); }
            public ProductCollection products { get; }
            public void InitiatePurchase(Product product)
            {
                Requests.Add(product.definition.id);
                if (!StandInPays) { listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined); return; }
                StandInPays = false;
                listener.ProcessPurchase(new PurchaseEventArgs(product));
            }
        }

        class Extensions : IExtensionProvider
        {
            /// <summary>
            /// This stub gives null for every extension type, so a call such as RestoreTransactions
            /// on the result throws; Unity IAP hands back an extension object.
            /// </summary>
            public T GetExtension<T>() where T : IStoreExtension => default;
        }
    }
}
