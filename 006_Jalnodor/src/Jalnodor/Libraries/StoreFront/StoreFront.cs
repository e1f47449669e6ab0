/*
 * Runs the game's store. It loads product data from the manifest's iap section and sends each
 * purchase request either to the IAP object for real money or to a local currency check for
 * game-currency items, then reports results as events. IAP calls back into PurchaseSuccessful,
 * TransactionFailed, PurchaseProcessingFailed and RestorePurchaseProcessingFinished, and runs its
 * receipt coroutines through the StartCoroutine delegate given to the constructor. SetInstance
 * must be called to publish the static Instance. InitializeFromManifest must run before purchases
 * or lookups, because they read the loaded product dictionary. Logging goes through static
 * delegates set by the host.
 */
using System;
using System.Linq;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Jalnodor.Libraries.Magic;
using TinyJSON;
using Chronos;
using Magic = Jalnodor.Libraries.Magic.Magic;

namespace Jalnodor.Libraries.StoreFront
{
    public class StoreFront
    {
        private const string _SYSTEM_NAME = "StoreFront";

        /// <summary>
        /// Null until SetInstance runs; the Instance property returns it without creating one.
        /// </summary>
        private static StoreFront m_Instance;

        private StoreFrontManifestData m_storeFrontData;
        private IAP m_inAppPurchase;
        /// <summary>
        /// Set when a real-money purchase starts and read when one succeeds, to report elapsed
        /// milliseconds; a single field is shared by all purchases.
        /// </summary>
        private DateTime m_purchaseStartTime;

        #region Public Interface
        /// <summary>
        /// Each event starts with an empty handler so raising it needs no null check.
        /// </summary>
        public event PurchaseSuccessHandler OnPurchaseSuccess = delegate {};
        public event PurchaseFailedHandler OnPurchaseFailed = delegate {};
        public event InvalidProduct OnInvalidProduct = delegate {};
        public event NotEnoughCurrency OnNotEnoughCurrency = delegate {};
        public event RestorePurchasesComplete OnRestorePurchasesComplete = delegate {};

        /// <summary>
        /// Read by game-currency purchases; while it is null, every cost item counts as
        /// unaffordable.
        /// </summary>
        public IPlayerInventory playerInventory
        {
            get;
            set;
        }
        
		// A delegate which will provide the StoreFront with a way to start a coroutine from the client, since the StoreFront itself is not a MonoBehaviour.
		public Func<IEnumerator, Coroutine> StartCoroutine { get; private set; }

		public StoreFront(Func<IEnumerator, Coroutine> runner)
		{
			this.StartCoroutine = runner;
		}

        public static StoreFront Instance
        {
            get
            {
                return m_Instance;
            }
        }

        /// <summary>
        /// Sets the instance of Store Front to be this.
        /// </summary>
        public void SetInstance()
        {
            // A second call, even on the same object, throws because the field is already set.
            if(m_Instance == null)
            {
                m_Instance = this;
            }
            else
            {
                throw new Exception("There is already a StoreFront alive in this project. Please delete the other one");
            }
        }

        /// <summary>
        /// Initializes the Store Front from the Loaded Manifest
        /// </summary>
        public virtual void InitializeFromManifest()
        {
            // Reads the manifest value at the path iap; if that is null the store stays
            // uninitialized and no IAP object is created.
            m_storeFrontData = Manifest.Instance.GetValue<StoreFrontManifestData>(null, new string[]{ "iap" });
            if (m_storeFrontData != null)
            {
                if (UnityEngine.Debug.isDebugBuild)
                {
                    LogMessage("Initializing StoreFront");
                    foreach (var product in m_storeFrontData.products)
                    {
                        LogMessage("  Product: " + product.Key);
                    }
                }
                
                // Only products with a non-empty google SKU are registered with Unity IAP by this
                // call.
                m_inAppPurchase = new IAP();
                m_inAppPurchase.Initialize(this, m_storeFrontData);  
            }
		}
        
		/// <summary>
		/// Purchases the specified product.
		/// </summary>
		public void PurchaseProduct(string productID)
		{
            // Requires InitializeFromManifest to have loaded data; IDs missing from the product
            // dictionary raise OnInvalidProduct with false.
            if (m_storeFrontData.products.ContainsKey(productID))
            {
                ProductData product = m_storeFrontData.products[productID];
                // The branch follows the SKU, not the cost items: any product with a google SKU is
                // bought through the platform store.
                if (product.IsRealMoneyPurchase())
                {
                    PurchaseWithRealMoney(productID, product);
                }
                else
                {
                    PurchaseWithGameCurrency(productID, product);
                    
                }            
            }
            else
            {
                LogError(string.Format("Product {0} is invalid or malformed", productID));
                OnInvalidProduct.Invoke(productID, false);
            }
        }        

        private void PurchaseWithRealMoney(string productID, ProductData product)
        {
            if (string.IsNullOrEmpty(productID))
            {
                LogError(string.Format("Product {0} is invalid or malformed", productID));
                OnInvalidProduct.Invoke(productID, false);
            }
            else
            {
                // Stamped before handing off, so the analytics event sent on success can measure
                // how long the store flow took.
                m_purchaseStartTime = DateTime.UtcNow;
                m_inAppPurchase.InitiatePurchase(productID);
            }
        }
        
        private void PurchaseWithGameCurrency(string productID, ProductData product)
        {
            // A product with no cost items skips the checks and is reported as a successful
            // purchase.
            if (product.costItems.Count > 0)
            {
                IList<CostItem> couldNotAfford = new List<CostItem>();

                // Every cost item is checked rather than stopping at the first shortfall, so
                // handlers receive the full list of unaffordable items.
                for(int i = 0; i < product.costItems.Count; ++i)
                {
                    CostItem costItem = (CostItem)product.costItems[i];
                    
                    if (playerInventory == null) {
                        LogError("Player Inventory not set on StoreFront.  Can't determine if user has enough currency!");
                        couldNotAfford.Add(costItem);
                    } else if (!playerInventory.HasEnoughCurrency(costItem.costType, Mathf.CeilToInt(costItem.amount))) {
                        couldNotAfford.Add(costItem);
                    } 

                }
                
                if (couldNotAfford.Count > 0)
                {
                    LogMessage(string.Format("Not enough currency for product: {0}", productID));
                    OnNotEnoughCurrency.Invoke(productID, product, couldNotAfford);
                }
                else
                {
                    LogMessage(string.Format("Can afford game currency for product: {0}", productID));
                    // Only affordability is checked here; nothing in this class deducts currency
                    // or grants rewards, and subscribers see success with wasRestored false.
                    OnPurchaseSuccess.Invoke(productID, product, false);
                }
            }
            else
            {
                LogMessage(string.Format("Product {0} has no costs, awarding for free", productID));
                OnPurchaseSuccess.Invoke(productID, product, false);
            }
        }

        /// <summary>
        /// Called by IAP after the server accepted the receipt. wasRestored is true during
        /// restores, and also on Android when no purchase was in progress.
        /// </summary>
        public void PurchaseSuccessful(string productID, string transactionID, bool wasRestored)
        {
            LogMessage(string.Format(
                "method: {0}\nSKU: {1}\nID: {2}\nWas Restored: {3}",
                "PurchaseSuccessful",
                productID,
                transactionID,
                wasRestored ? "true" : "false"));

            HandleRealMoneyPurchaseSuccess(productID, transactionID, wasRestored);
        }

        /// <summary>
        /// Called by IAP when the store reports a failure or is not ready; errorCode is the Unity
        /// failure reason cast to int, or -1.
        /// </summary>
        public void TransactionFailed(string productID, FailReason failReason, int errorCode, string details)
        {
            LogError(string.Format(
                "method: {0}\nSKU: {1}\nfailReason: {2}\nerrorCode: {3}\ndetails: {4}",
                "TransactionFailed",
                productID,
                failReason.ToString(),
                errorCode,
                details));

            HandlePurchaseFailed(productID, failReason, errorCode, details, false);
        }

        /// <summary>
        /// Called by IAP when receipt verification fails; no store error code exists at that point,
        /// so -1 is passed on.
        /// </summary>
        public void PurchaseProcessingFailed(string productID, FailReason failReason, string details)
        {
            LogError(string.Format(
                "method: {0}\nSKU: {1}\nfailReason: {2}\ndetails: {3}",
                "PurchaseProcessingFailed",
                productID,
                failReason.ToString(),
                details));

            HandlePurchaseFailed(productID, failReason, -1, details, false);
        }

        //Restores apple in app purchases
        public void RestorePurchases()
        {
            // Only acts on iPhone builds; on other platforms IAP does nothing and
            // OnRestorePurchasesComplete is not raised.
            m_inAppPurchase.RestoreApplePurchases();
        }
        
        public void RestorePurchasesFailed(string productID, FailReason failReason, int errorCode, string details)
        {
            LogError(string.Format(
                "method: {0}\nSKU: {1}\nfailReason: {2}\nerrorCode: {3}\ndetails: {4}",
                "RestorePurchasesFailed",
                productID,
                failReason.ToString(),
                errorCode,
                details));

            // The restore variants differ from the purchase variants only in passing wasRestored
            // as true.
            HandlePurchaseFailed(productID, failReason, errorCode, details, true);
        }

        public void RestorePurchaseProcessingFailed(string productID, FailReason failReason, string details)
        {
            LogError(string.Format(
                "method: {0}\nSKU: {1}\nfailReason: {2}\ndetails: {3}",
                "RestorePurchaseProcessingFailed",
                productID,
                failReason.ToString(),
                details));

            HandlePurchaseFailed(productID, failReason, -1, details, true);
        }

        /// <summary>
        /// Called from the Apple restore callback with the store's overall result; individual
        /// restored products arrive separately through PurchaseSuccessful.
        /// </summary>
        public void RestorePurchaseProcessingFinished(bool succeeded)
        {
            LogMessage("Restoring purchases complete");
            if (OnRestorePurchasesComplete != null) 
            {
                OnRestorePurchasesComplete(succeeded);
            }
        }


        private void HandleRealMoneyPurchaseSuccess(string productID, string transactionID, bool wasRestored)
        {
            ProductData product = GetProductForId(productID);
            // Restored purchases send no analytics event.
            if (!wasRestored && Magic.Magic.analytics != null)
            {
                float priceAmount = 0;
                // The price is the first cost item of type money, or 0 if there is none; for costs
                // gems 50 then money 4.99, the price sent is 4.99.
                foreach(var cost in product.costItems){
                    if (cost.costType == CostItem.COST_TYPE_MONEY){
                        priceAmount = cost.amount;
                        break;
                    }
                }
                
                // Elapsed time runs from the most recent PurchaseWithRealMoney call and is sent as
                // a string of milliseconds.
                Magic.Magic.analytics.SendPurchaseEvent(productID, priceAmount, (DateTime.UtcNow - m_purchaseStartTime).TotalMilliseconds.ToString(), transactionID, new string[]{});
            }

            if (OnPurchaseSuccess != null)
            {
                OnPurchaseSuccess(productID, product, wasRestored);
            }
        }

        private void HandlePurchaseFailed(string productID, FailReason failReason, int errorCode, string details, bool wasRestored)
        {
            ProductData product = GetProductForId(productID);
            if (OnPurchaseFailed != null)
            {
                // The ID given to handlers is looked up again from the product instance, not taken
                // from the argument.
                OnPurchaseFailed(GetIdForProduct(product), product, failReason, wasRestored);
            }
        }
        
        /// <summary>
        /// Creates the default store state for the store with the specified name.
        /// </summary>
		public StoreState<TStoreFrontItem> CreateStoreState<TStoreFrontItem>(string storeName, string storeState = "default") where TStoreFrontItem : BaseStoreStateProduct, new()
        {
            // Reads the manifest path iap, stores, storeName, storeState; the state name selects
            // which configuration of that store is returned.
            return Manifest.Instance.GetValue<StoreState<TStoreFrontItem>>(null, new string[]{ "iap", "stores", storeName, storeState});
        }
        
        /// <summary>
        /// Creates the store state that's active given visual state chronos timers.
        /// </summary>
		public StoreState<TStoreFrontItem> CreateActiveStoreState<TStoreFrontItem>(string storeName) where TStoreFrontItem : BaseStoreStateProduct, new()
		{
			if (m_storeFrontData != null)
			{
				// Requires an entry for storeName in stateTimers once manifest data is loaded.
				var stateTimers = m_storeFrontData.stateTimers[storeName];
				// Timers are tried in list order and the first active one wins, so earlier entries
				// take priority when timers overlap.
				foreach(var stateTimer in stateTimers)
				{
					TimeSequence timer = ChronosManager.GetTimeSequence(stateTimer.chronosTimerName);
					if (timer != null && timer.IsActive(ChronosManager.currentTime))
					{
						LogMessage("Creating store: " + storeName + " with state: " + stateTimer.state);
						return CreateStoreState<TStoreFrontItem>(storeName, stateTimer.state);
					}
				}
			}
			
			LogMessage("Creating store: " + storeName + " with default state.");
			// Reached when no manifest data is loaded or no listed timer is active.
			return CreateStoreState<TStoreFrontItem>(storeName, "default");
		}

        public ProductData GetProductForSku(string sku)
        {
            // Matches against the google SKU; when nothing matches, FirstOrDefault yields a
            // default pair whose Value is null.
            return m_storeFrontData.products.FirstOrDefault(x => x.Value.GetSku() == sku).Value;
        }

        public string GetIdForProduct(ProductData product)
        {
            // ProductData does not override equality, so this finds the key whose value is this
            // exact instance, or returns null.
            return m_storeFrontData.products.FirstOrDefault(x => x.Value == product).Key;
        }

        public ProductData GetProductForId(string id)
        {
            // Returns null for null, empty or unknown IDs instead of throwing.
            if (!string.IsNullOrEmpty(id) && m_storeFrontData.products.ContainsKey(id))
            {
                return m_storeFrontData.products[id];
            }
            return null;
        }
		#endregion

        #region Logging
        public delegate void LogDelegate (string message, string systemName = "");
        
        /// <summary>
        /// Static and unset by default, so messages logged before SetLogDelegates is called are
        /// dropped.
        /// </summary>
        private static LogDelegate _LOG;
        private static LogDelegate _LOG_ERROR;
        
        public static void SetLogDelegates(LogDelegate logMessage, LogDelegate logError)
        {
            _LOG = logMessage;
            _LOG_ERROR = logError;
        }
        
        internal static void LogMessage(string message)
        {
            if (_LOG != null)
            { _LOG(message, _SYSTEM_NAME); }
        }
        internal static void LogError(string error)
        {
            if (_LOG_ERROR != null)
            { _LOG_ERROR(error, _SYSTEM_NAME); }
        }
        #endregion
    }
}
