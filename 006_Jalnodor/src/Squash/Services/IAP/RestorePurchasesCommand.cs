/*
 * Asks the store to restore purchases and announces the start and finish through
 * RESTORE_PURCHASES_STARTED and RESTORE_PURCHASES_COMPLETE, the latter carrying the store's
 * success flag.
 */
using System.Collections.Generic;
using Jalnodor;
using Jalnodor.EventSystem;
using Jalnodor.Libraries.StoreFront;
using Jalnodor.Squash.Game;
using Jalnodor.Squash.Services;

namespace Squash.Services.IAP
{
	public class RestorePurchasesCommand : Command
	{
		
		private bool _syncWithServer = false;
		private List<ProductData> restoredProducts = new  List<ProductData>();
		
		public RestorePurchasesCommand()
		{
			
		}
		
		public override void Execute(object obj)
		{
			// The completion handler removes itself, so each Execute subscribes once for one
			// restore.
			AppHub.storeFront.OnRestorePurchasesComplete += OnRestorePurchasesComplete;
			AppHub.eventDispatcher.Dispatch(IAPEvents.RESTORE_PURCHASES_STARTED);
			AppHub.storeFront.RestorePurchases();
		}
		
		private void OnInvalidProduct(string productId, bool isRestoring)
		{
		}
		

		private void OnPurchaseFailed(string productId, ProductData product, FailReason reason, bool isRestoring)
		{
		}
		
		/// <summary>
		/// For nonconsumable products, dispatches NON_CONSUMABLE_PURCHASED once per reward item and
		/// records the product and the sync flag each time. A product with two reward items is
		/// therefore added twice.
		/// </summary>
		private void OnPurchaseSuccess(string productId, ProductData product, bool isRestoring)
		{		
			foreach(RewardItem item in product.rewardItems)
			{
				if(product.purchaseType == "nonconsumable")
				{
					AppHub.eventDispatcher.Dispatch(IAPEvents.NON_CONSUMABLE_PURCHASED, new HandleNonconsumablePurchaseCommand.HandleNonconsumablePurchaseCommandData(productId, product, isRestoring));
					
					_syncWithServer = true;
					
					restoredProducts.Add(product);
				}
			}
		}
		
		private void OnRestorePurchasesComplete(bool success)
		{
			AppHub.storeFront.OnRestorePurchasesComplete -= OnRestorePurchasesComplete;
			AppHub.eventDispatcher.Dispatch(IAPEvents.RESTORE_PURCHASES_COMPLETE, success);
		}
	}
}
