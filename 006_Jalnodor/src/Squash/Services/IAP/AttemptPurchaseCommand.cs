/*
 * Runs one store purchase, buying the sale id when one is given and the product id otherwise.
 * While it waits, it takes store purchase events from PurchaseQueue and shows a spinner. The first
 * result event of any kind reverses that, hides the spinner and completes the command. Failures
 * and successes also send timing and prices to analytics. Success grants rewards through
 * HandlePurchaseSuccess, which PurchaseQueue reuses for queued purchases.
 */
using System.Collections.Generic;
using UnityEngine;
using Jalnodor;
using Jalnodor.IAP;
using Jalnodor.EventSystem;
using Jalnodor.Squash.Game;
using Jalnodor.Squash.Configurations;
using Jalnodor.Libraries.StoreFront;

namespace Squash.Services.IAP
{
	internal class AttemptPurchaseCommand : MutuallyExclusiveAction
	{
		/// <summary>
		/// Keys read from the parameter dictionary.
		/// </summary>
		public const string productID = "productID";
		public const string saleProductID = "saleProductID";
		
		
		private string _productID = string.Empty;
		private string _saleProductID = string.Empty;
		
		
		private float _transactionStartTime;
		private const float MILLISECONDS_PER_SECOND = 1000F;
		
		public AttemptPurchaseCommand()
		{

		}
		
		protected override void PerformAction(object param)
		{
			// A param that is not such a dictionary, or that lacks a product id, starts nothing.
			var paramDict = param as Dictionary<string, object>;
			if(paramDict != null)
			{
				if (paramDict.ContainsKey(productID))
				{
					_productID = paramDict[productID] as string;
					string idToUse = _productID;
					// An empty sale id falls back to the normal id, so a sale id of "" buys the
					// product id.
					if (paramDict.ContainsKey (saleProductID) && !string.IsNullOrEmpty ((string)paramDict[saleProductID]))
					{
						_saleProductID = paramDict[saleProductID] as string;
						idToUse = _saleProductID;                                
					}
					
					// Handlers are attached before PurchaseProduct so that a result raised during
					// that call still reaches them.
					SetListenersActive(true);
					
					_transactionStartTime = Time.realtimeSinceStartup;
					
					
					AppHub.storeFront.PurchaseProduct(idToUse);
				}
				else
				{
				}
			}
			else{
			}
		}
		/// <summary>
		/// Called with true once per purchase and with false by whichever result handler fires
		/// first. Removing all four handlers stops later results from being handled a second time.
		/// </summary>
		private void SetListenersActive(bool active)
		{
			
			if(active)
			{
				PurchaseQueue.Instance.DetatchListeners();
				
				AppHub.storeFront.OnInvalidProduct += OnInvalidProduct;
				AppHub.storeFront.OnPurchaseFailed += OnPurchaseFailed;
				AppHub.storeFront.OnNotEnoughCurrency += OnNotEnoughCurrency;
				AppHub.storeFront.OnPurchaseSuccess += OnPurchaseSuccess;
                AppHub.eventDispatcher.Dispatch(SpinnerEvents.SHOW);
				Delay();
			}
			else
			{
				PurchaseQueue.Instance.AttachListeners();
				
				AppHub.storeFront.OnInvalidProduct -= OnInvalidProduct;
				AppHub.storeFront.OnPurchaseFailed -= OnPurchaseFailed;
				AppHub.storeFront.OnNotEnoughCurrency -= OnNotEnoughCurrency;
				AppHub.storeFront.OnPurchaseSuccess -= OnPurchaseSuccess;
                AppHub.eventDispatcher.Dispatch(SpinnerEvents.HIDE);
				Complete();
			}            
		}
		
		
		
		private void OnInvalidProduct(string productId, bool isRestoring)
		{
			SetListenersActive(false);
		}
		
		private void OnPurchaseFailed(string productId, ProductData product, FailReason reason, bool isRestoring)
		{
			SetListenersActive(false);
			
			SendPurchaseAnalyticEvent(false, product);
		}


		private void OnNotEnoughCurrency(string productID, ProductData product, IList<CostItem> necCosts)
		{
			SetListenersActive(false);
		}
		
		
		private void SendPurchaseAnalyticEvent(bool success, ProductData product)
		{
			// The default price is the product's own, which a sale product stands in for.
			string defaultPrice = AppHub.storeFront.GetProductForId(_productID).costItems[0].amount.ToString();
			// Elapsed seconds times 1000 with no decimals, so 2.3456 s gives "2346".
			string transactionTime = ((Time.realtimeSinceStartup - _transactionStartTime) * MILLISECONDS_PER_SECOND).ToString("0");
			// The reported price is the first cost item of the product actually bought, which is
			// the sale product when one was used; the type is "sale" whenever a sale id was set.
			AppHub.analyticsManager.IAPUpdate(product.costItems[0].amount.ToString(), defaultPrice, transactionTime, product.GetSku(),
				success ? "success" : "failed", string.IsNullOrEmpty(_saleProductID) ? "default" : "sale");
		}	
		
		private void OnPurchaseSuccess (string productId, ProductData product, bool isRestoring)
		{
			SetListenersActive(false);
			
			SendPurchaseAnalyticEvent(true, product);
			HandlePurchaseSuccess(productId, product, isRestoring);
		}
		
		/// <summary>
		/// Grants every reward item. Nonconsumable products raise one NON_CONSUMABLE_PURCHASED
		/// event per reward item, each carrying the whole product. Other reward types go to
		/// inventory when InventoryType recognises them and are skipped otherwise.
		/// </summary>
		public static void HandlePurchaseSuccess(string productId, Jalnodor.Libraries.StoreFront.ProductData product, bool isRestoring)
		{
			bool invAltered = false;
			bool profileAltered = false;
			
			foreach(Jalnodor.Libraries.StoreFront.RewardItem item in product.rewardItems)
			{
				if(product.purchaseType == "nonconsumable")
				{
					AppHub.eventDispatcher.Dispatch(IAPEvents.NON_CONSUMABLE_PURCHASED, new HandleNonconsumablePurchaseCommand.HandleNonconsumablePurchaseCommandData(productId, product, isRestoring));
					profileAltered = true;
				}
				else
				{
					InventoryType type = InventoryType.StringToType(item.rewardType);
					
					if (type != null)
					{
						invAltered = true;
						
						// Counted as coins spent unless the product costs real money.
						string purchaseReason = AppHub.analyticsManager.INVENTORY_REASON_COINS_SPENT;
						
						if (product.IsRealMoneyPurchase())
						{
							purchaseReason = AppHub.analyticsManager.INVENTORY_REASON_IAP;
						}
						
						AppHub.playerStorage.Inventory.AddToItem(type, item.amount, purchaseReason);
					}
				}
			}
			
			// At most one inventory sync and one profile save run, however many items changed.
			if (invAltered)
			{
				AppHub.eventDispatcher.Dispatch(PlayerStorageEvents.SYNC_INVENTORY);
			}
			
			if (profileAltered) {
				AppHub.playerStorage.Profile.SaveBulkStorage ();
			}
		}
	}
}
