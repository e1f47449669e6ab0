using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.Purchasing;
using TinyJSON;

namespace Jalnodor.Libraries.StoreFront
{
    /// <summary>
    /// IAP is an object which requires StoreFront to initialize.  It handles Unity IAP
    /// purchasing, and notifies StoreFront of successful (and failed) purchases.
    /// </summary>
    internal class IAP : IStoreListener
    {
        private const string DEFAULT_QA_VERIFY_RECEIPT_URL = "http://staging-api.storefront.example/purchase/validate";
        private const string DEFAULT_PROD_VERIFY_RECEIPT_URL = "https://api.storefront.example/purchase/validate";
        private const string API_VERSION = "1.0.0";
        private const string ISVALID_KEY = "isValid";

        private StoreFront m_storefront;
        private IStoreController m_controller;
        private IExtensionProvider m_extensions;
        private string m_verifyReceiptURL;
        private bool m_isRestoring;
        /// <summary>
        /// Product ID of the purchase this session started. It is cleared on every completion path,
        /// so empty means the current ProcessPurchase callback did not come from InitiatePurchase.
        /// </summary>
        private string m_purchasingProductID = null;

		/// <summary>
		/// Set to true only by OnInitialized, so m_controller and m_extensions are assigned
		/// whenever this is true.
		/// </summary>
		public bool IsReadyForPurchases
		{
			get;
			set;
		}

        public void Initialize(StoreFront sf, StoreFrontManifestData data)
        {
            m_storefront = sf;
            m_verifyReceiptURL = data.verifyReceiptURL;
            // An empty manifest URL falls back by build type: debug builds verify against staging,
            // release builds against production.
            if (string.IsNullOrEmpty(m_verifyReceiptURL))
            {
                if (UnityEngine.Debug.isDebugBuild) 
                {
                    m_verifyReceiptURL = DEFAULT_QA_VERIFY_RECEIPT_URL;
                }
                else
                {
                    m_verifyReceiptURL = DEFAULT_PROD_VERIFY_RECEIPT_URL;
                }
            }
            
            var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
            
            // Game-currency products (no SKU) are never registered with the store, so
            // InitiatePurchase must only receive IDs that pass IsRealMoneyPurchase.
            foreach (KeyValuePair<string, ProductData> product in data.products)
            {
                // Only add real money purchases to Unity IAP library
                if (product.Value.IsRealMoneyPurchase())
                {
                    // Type
                    ProductType type = ProductType.Consumable;
                    // An unrecognised purchaseType string keeps the Consumable default.
                    switch (product.Value.purchaseType)
                    {
                        case ProductData.CONSUMABLE:
                            type = ProductType.Consumable;
                            break;                        
                        case ProductData.NONCONSUMABLE:
                            type = ProductType.NonConsumable;
                            break;
                        case ProductData.SUBSCRIPTION:
                            type = ProductType.Subscription;
                            break;
                    }

                    // Apple and Google SKUs
                    IDs ids = new IDs();
                    // Null SKUs are skipped. The manifest key, not the SKU, is the ID used later
                    // by WithID and InitiatePurchase.
                    if (product.Value.skus.google != null)
                    {
                        ids.Add(product.Value.skus.google, GooglePlay.Name);
                    }
                    if (product.Value.skus.itunes != null)
                    {
                        ids.Add(product.Value.skus.itunes, AppleAppStore.Name);
                    }
                    builder.AddProduct(product.Key, type, ids);
                }
            }
            
            // This is asynchronous. OnInitialized or OnInitializeFailed arrives later, and
            // purchases before then fail with STORE_NOT_INITIALIZED.
            UnityPurchasing.Initialize(this, builder);
        }

        public void InitiatePurchase(string productID)
        {
			if (IsReadyForPurchases)
            {
				// If the user already has the receipt for a product process that instead
				// of attempting to purchasing.
				Product product = m_controller.products.WithID(productID);
				// A product that already holds a receipt, such as an owned non-consumable, is
				// re-verified and reported as restored instead of bought again.
				if (product.hasReceipt)
				{
					m_storefront.StartCoroutine(VerifyReceipt(product, true));
				}
				else
				{
	                m_purchasingProductID = productID;
	                m_controller.InitiatePurchase(productID);
	            }
	        } 
	        else 
	        {
	            m_storefront.TransactionFailed(productID, FailReason.STORE_NOT_INITIALIZED, -1, "Unity store has not initialized yet.");
			}
        }

        
        public void RestoreApplePurchases()
        {
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                // ProcessPurchase callbacks that arrive while this flag is set are reported as
                // restored. Off iPhone this method does nothing, so
                // RestorePurchaseProcessingFinished never fires there.
                m_isRestoring = true;
                var appleExtensions = m_extensions.GetExtension<IAppleExtensions>();
                appleExtensions.RestoreTransactions((bool result) => { 
                    m_isRestoring = false;
                    m_storefront.RestorePurchaseProcessingFinished(result);
                });
            }
        }

        /// <summary>
        /// Unity IAP interface - IStoreListener
        /// 
        /// Called when Unity IAP is ready for display purchases.
        /// </summary>
        public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
        {
            StoreFront.LogMessage("Unity IAP library initialized.");
            m_controller = controller;
            m_extensions = extensions;
            IsReadyForPurchases = true;
        }

        /// <summary>
        /// Unity IAP interface - IStoreListener
        /// 
        /// Called when Unity IAP fails to initialize.
        /// </summary>
        public void OnInitializeFailed(InitializationFailureReason error)
        {
            StoreFront.LogError("Unity IAP initialization failed: " + error.ToString());
            IsReadyForPurchases = false;
        }

        /// <summary>
        /// Unity IAP interface - IStoreListener
        /// 
        /// Called when Unity IAP has successfully completed a purchase.  If this method returns 
        /// PurchaseProcessingResult.Pending, Don't mark the transaction for confirmation right away, 
        /// instead handle async and use either the verify receipt step or confirm pending purchase.  
        /// Returning PurchaseProcessingResult.Complete will mark the transaction as complete.
        /// </summary>
        public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e)
        {
            // Always Pending: the purchase is confirmed from VerifyReceipt once the server
            // answers, so one that never reaches the server stays pending and Unity IAP delivers
            // it again on a later launch.
            var result = PurchaseProcessingResult.Pending;    
            // Make sure the product receipt didn't error
            if (e.purchasedProduct.hasReceipt)
            {
                result = PurchaseProcessingResult.Pending;

                // Special case for Android Test purchases. 
                // In this scenario we have no product to set the m_purchasingProductID to.
                // So we assume this is restored instead.
                bool wasRestored = m_isRestoring;
                if (Application.platform == RuntimePlatform.Android && string.IsNullOrEmpty(m_purchasingProductID))
                {
                    wasRestored = true;
                }

                m_storefront.StartCoroutine(VerifyReceipt(e.purchasedProduct, wasRestored));
            }
            else
            {
                StoreFront.LogError("No Receipt on a purchase.");
                m_purchasingProductID = null;
                m_storefront.TransactionFailed(e.purchasedProduct.definition.id, FailReason.UNKNOWN, -1, "ProcessPurchase() missing a receipt.");
            }
            return result;
        }

        /// <summary>
        /// Unity IAP interface - IStoreListener
        /// 
        /// Called when a purchase attempt fails.
        /// 
        /// Reports the matching failReason to the StoreFront.
        /// </summary>
        public void OnPurchaseFailed(Product i, PurchaseFailureReason p)
        {
            // DuplicateTransaction and any unlisted reason map to UNKNOWN. The raw enum value
            // still travels as errorCode.
            FailReason failReason = FailReason.UNKNOWN;
            switch (p)
            {
                case PurchaseFailureReason.PurchasingUnavailable:
                    failReason = FailReason.PURCHASING_UNAVAILABLE;
                    break;
                case PurchaseFailureReason.ExistingPurchasePending:
                    failReason = FailReason.EXISTING_PURCHASE_PENDING;
                    break;
                case PurchaseFailureReason.ProductUnavailable:
                    failReason = FailReason.PRODUCT_UNAVAILABLE;
                    break;
                case PurchaseFailureReason.SignatureInvalid:
                    failReason = FailReason.SIGNATURE_INVALID;
                    break;
                case PurchaseFailureReason.UserCancelled:
                    failReason = FailReason.USER_CANCELLED;
                    break;
                case PurchaseFailureReason.PaymentDeclined:
                    failReason = FailReason.PAYMENT_DECLINED;
                    break;
                case PurchaseFailureReason.Unknown:
                case PurchaseFailureReason.DuplicateTransaction:
                default:
                    failReason = FailReason.UNKNOWN;
                    break;            
            }

            m_purchasingProductID = null;
            m_storefront.TransactionFailed(
                i.definition.id, 
                failReason,
                (int)p,
                "Unity IAP library reported an unsuccessful purchase attempt.  Reason: " + p.ToString());
        }

        private IEnumerator VerifyReceipt(Product product, bool wasRestored)
        {
            // Construct the request data and JSON string
            Dictionary<string, object> requestData = ConstructRequestData(product.receipt);
            string postDataString = TinyJSON.JSON.Dump(requestData, EncoderOptions.EnforceHierarchyOrder);
            // ASCII gives one byte per character, so Content-Length equals the JSON string length.
            // Non-ASCII characters become '?'.
            byte[] postData = System.Text.Encoding.ASCII.GetBytes(postDataString);

            // Construct the request headers
            Dictionary<string, string> headers = new Dictionary<string, string>();
            headers.Add("Content-Type", "application/json");
            headers.Add("Content-Length", postData.Length.ToString());
            
            StoreFront.LogMessage("Sending verify request: " + m_verifyReceiptURL + "\n" + postDataString);
            
            WWW www = new WWW(m_verifyReceiptURL, postData, headers);
            bool error = false;
            bool finishPurchase = false;
            FailReason reason = FailReason.UNKNOWN;
            string errorDetails = string.Empty;

            // If there's an error, show an error!
            if (www != null)
            {
                // Yielding the WWW suspends the coroutine until the request completes.
                yield return www;

                // Transport errors leave finishPurchase false, so the purchase stays pending and
                // is retried on a later launch. Only an answer from the server confirms it.
                if (www != null && !string.IsNullOrEmpty(www.error))
                {
                    error = true;
                    finishPurchase = false;
                    reason = FailReason.SERVER_ERROR;
                    errorDetails = www.error;
                    StoreFront.LogError("Unable to verify receipt: " + errorDetails + "\n" + m_verifyReceiptURL + "\n" + postDataString);
                }
                // Otherwise, handle the response
                else
                {
	                string response = www.text.Trim();

					StoreFront.LogMessage("Verify Receipt Response: " + response);
					
	                bool success = HandleResponse(response, out reason, out errorDetails);
	                if (success)
	                {
						finishPurchase = true;
	                }
	                else
	                {
	                    StoreFront.LogError("The server responded with an error: " + errorDetails + "\n" + response);
	                    error = true;
	                    reason = FailReason.SERVER_ERROR;
	                    // A server rejection still confirms the purchase, which stops the store
	                    // from delivering it again. It is reported as a failure and not granted.
	                    finishPurchase = true;
	                }
	            }
            }
            else
            {
                error = true;
                finishPurchase = false;
                reason = FailReason.UNKNOWN;
                errorDetails = "www object failed to create.";
            }

            // Cleared before the StoreFront callbacks run, so a handler may start the next
            // purchase.
            m_purchasingProductID = null;
            if (finishPurchase)
            {
                m_controller.ConfirmPendingPurchase(product);
            }

            // Now we let StoreFront know what we found (whether there was an error or not)
            if (error)
            {
                m_storefront.PurchaseProcessingFailed(product.definition.id, reason, errorDetails);
            }
            else
            {
                m_storefront.PurchaseSuccessful(product.definition.id, product.transactionID, wasRestored);
            }
        }

        /// <summary>
        /// Processes the product receipt, formatting it for the request to the backend service.
        /// </summary>
        private Dictionary<string, object> ConstructRequestData(string rawReceipt)
        {
            Dictionary<string, object> requestData = new Dictionary<string, object>
            {
                {"version", API_VERSION},
                {"receipt", rawReceipt}
            };
            return requestData;
        }

        private bool HandleResponse(string response, out FailReason reason, out string errorDetails)
        {
            bool success = true;
            // reason stays INVALID_RESPONSE on every path. The caller replaces it with
            // SERVER_ERROR when this returns false.
            reason = FailReason.INVALID_RESPONSE;
            errorDetails = string.Empty;

            // Make sure the response has the correct keys
            ProxyObject responseObj = null;
            // An empty response, or one that loads as something other than a JSON object, is
            // reported as invalid.
            if (!string.IsNullOrEmpty(response))
            {
                responseObj = JSON.Load(response) as ProxyObject;
            }
            if (responseObj == null)
            {
                success = false;
                errorDetails = "Invalid JSON response.";
            }            
            else if (!responseObj.ContainsKey(ISVALID_KEY))
            {
                success = false;
                errorDetails = "Missing required keys in JSON response.";
            }

            // Make sure we have valid information from the service
            else
            {
                // isValid is the only key read, and its value alone decides success. Extra keys
                // are ignored.
                success = (bool)responseObj[ISVALID_KEY];
            }
            return success;
        }
    }
}
