// Stand-in for Unity IAP (UnityEngine.Purchasing), a billing stand-in: initializing succeeds with
// the products the builder asked for, and every purchase ends unpaid (OnPurchaseFailed with
// UserCancelled) unless a test has called StandInStore.PayNextPurchase, whose receipt the receipt
// validator stand-in takes as valid only when that call said so. Restoring finds nothing. Calls are logged.
// Results arrive on the next frame of the player loop, as a store answers later.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Purchasing
{
    /// <summary>The stand-in store's switch for tests.</summary>
    public static class StandInStore
    {
        /// <summary>Set when the next purchase is paid (ProcessPurchase gets the product with a receipt), to whether its receipt is valid. It clears itself.</summary>
        private static bool? s_NextReceiptValid;

        /// <summary>A test's call: the next purchase is paid, and its receipt says "valid" to the validator only if <paramref name="validReceipt"/>.</summary>
        public static void PayNextPurchase(bool validReceipt) { s_NextReceiptValid = validReceipt; }

        internal static bool TakeNextPurchase(out bool validReceipt)
        {
            bool paid = s_NextReceiptValid.HasValue;
            validReceipt = s_NextReceiptValid == true;
            s_NextReceiptValid = null;
            return paid;
        }
    }

    public enum ProductType { Consumable, NonConsumable, Subscription }
    public enum InitializationFailureReason { PurchasingUnavailable, NoProductsAvailable, AppNotKnown }
    public enum PurchaseProcessingResult { Complete, Pending }
    public enum PurchaseFailureReason
    {
        PurchasingUnavailable, ExistingPurchasePending, ProductUnavailable, SignatureInvalid, UserCancelled,
        PaymentDeclined, DuplicateTransaction, Unknown
    }

    public static class GooglePlay { public const string Name = "GooglePlay"; }
    public static class AppleAppStore { public const string Name = "AppleAppStore"; }

    /// <summary>The store SKUs of a product; the stand-in store knows products by their own id only.</summary>
    public class IDs
    {
        public void Add(string id, params string[] stores) { }
    }

    public interface IPurchasingModule { }

    public class StandardPurchasingModule : IPurchasingModule
    {
        public static StandardPurchasingModule Instance() { return new StandardPurchasingModule(); }
    }

    public class ProductDefinition
    {
        public ProductDefinition(string id, ProductType type) { this.id = id; this.type = type; }
        public string id { get; }
        public ProductType type { get; }
    }

    public class ConfigurationBuilder
    {
        internal readonly List<ProductDefinition> m_Products = new List<ProductDefinition>();
        public static ConfigurationBuilder Instance(IPurchasingModule first, params IPurchasingModule[] rest) { return new ConfigurationBuilder(); }
        public ConfigurationBuilder AddProduct(string id, ProductType type, IDs storeIDs) { m_Products.Add(new ProductDefinition(id, type)); return this; }
    }

    public class Product
    {
        internal Product(ProductDefinition definition) { this.definition = definition; }
        public ProductDefinition definition { get; }
        public bool hasReceipt { get { return receipt != null; } }
        public string receipt { get; internal set; }
        public string transactionID { get; internal set; }
    }

    public class ProductCollection
    {
        private readonly List<Product> m_Products;
        internal ProductCollection(List<Product> products) { m_Products = products; }
        public Product WithID(string id) { return m_Products.FirstOrDefault(p => p.definition.id == id); }
    }

    public class PurchaseEventArgs
    {
        internal PurchaseEventArgs(Product product) { purchasedProduct = product; }
        public Product purchasedProduct { get; }
    }

    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
        void OnInitializeFailed(InitializationFailureReason error);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
        void OnPurchaseFailed(Product i, PurchaseFailureReason p);
    }

    public interface IStoreController
    {
        ProductCollection products { get; }
        void InitiatePurchase(string productId);
        void ConfirmPendingPurchase(Product product);
    }

    public interface IStoreExtension { }
    public interface IAppleExtensions : IStoreExtension { void RestoreTransactions(Action<bool> callback); }

    public interface IExtensionProvider
    {
        T GetExtension<T>() where T : IStoreExtension;
    }

    public static class UnityPurchasing
    {
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            var store = new Store(listener, builder.m_Products.Select(d => new Product(d)).ToList());
            Store.Later(() => listener.OnInitialized(store, store));
        }
    }

    internal class Store : IStoreController, IExtensionProvider, IAppleExtensions
    {
        private readonly IStoreListener m_Listener;
        private readonly List<Product> m_Products;
        private int m_Transactions;

        public Store(IStoreListener listener, List<Product> products) { m_Listener = listener; m_Products = products; }

        public ProductCollection products { get { return new ProductCollection(m_Products); } }

        public void InitiatePurchase(string productId)
        {
            Product product = products.WithID(productId);
            bool paid = StandInStore.TakeNextPurchase(out bool valid) && product != null;
            Debug.Log("UnityPurchasing: purchase of " + productId + (paid ? " paid" : " ends unpaid"));
            if (!paid)
            {
                Later(() => m_Listener.OnPurchaseFailed(product ?? new Product(new ProductDefinition(productId, ProductType.Consumable)),
                    product == null ? PurchaseFailureReason.ProductUnavailable : PurchaseFailureReason.UserCancelled));
                return;
            }
            product.transactionID = "standin-" + (++m_Transactions);
            product.receipt = "{\"Store\":\"StandIn\",\"TransactionID\":\"" + product.transactionID + "\",\"Payload\":\"" + (valid ? "valid" : "") + "\"}";
            Later(() =>
            {
                if (m_Listener.ProcessPurchase(new PurchaseEventArgs(product)) == PurchaseProcessingResult.Complete) ConfirmPendingPurchase(product);
            });
        }

        /// <summary>A consumable's receipt goes once confirmed; an owned product keeps it.</summary>
        public void ConfirmPendingPurchase(Product product)
        {
            if (product.definition.type == ProductType.Consumable) product.receipt = null;
        }

        public T GetExtension<T>() where T : IStoreExtension { return this is T t ? t : default(T); }

        public void RestoreTransactions(Action<bool> callback) { Debug.Log("UnityPurchasing: restore finds no purchases"); Later(() => callback(true)); }

        internal static void Later(Action action) { EngineLoop.StartCoroutine(null, NextFrame(action)); }
        private static IEnumerator NextFrame(Action action) { yield return null; action(); }
    }
}
