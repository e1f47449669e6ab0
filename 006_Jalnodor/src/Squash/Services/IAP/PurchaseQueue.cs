/*
 * A lazily created singleton that, while its store listener is attached, stores each successful
 * purchase instead of granting it. PerformQueuePurchases later grants them in arrival order
 * through AttemptPurchaseCommand.HandlePurchaseSuccess and then empties the queue.
 * AttemptPurchaseCommand detaches the listener during its own purchase and reattaches it
 * afterwards.
 */
using System.Collections.Generic;
using Jalnodor;
using Jalnodor.Libraries.StoreFront;

/// <summary>
/// Singleton that can be activated which will queue purchases while active
/// </summary>
/// 
namespace Squash.Services.IAP
{
	public class PurchaseQueue
	{
		public class PurchaseSuccessData
		{
			public string productId;
			public ProductData product;
			public bool isRestoring;
			
			public PurchaseSuccessData(string prodId, ProductData prod, bool isRestore)
			{
				productId = prodId;
				product = prod;
				isRestoring = isRestore;
			}
		}
		
		
		private static PurchaseQueue _instance = null;
		public static PurchaseQueue Instance
		{
			get 
			{
				if (_instance == null)
				{
					_instance = new PurchaseQueue();
				}			 
				return _instance;
			}
		}
		
		private List<PurchaseSuccessData> unhandledPurchaseQueue = new List<PurchaseSuccessData>();
		
		/// <summary>
		/// Each call adds one more subscription, so attaching twice records every success twice.
		/// </summary>
		public void AttachListeners()
		{
			AppHub.storeFront.OnPurchaseSuccess += OnPurchaseSuccess;
		}
		
		public void DetatchListeners()
		{
			AppHub.storeFront.OnPurchaseSuccess -= OnPurchaseSuccess;
		}

		
		void OnPurchaseSuccess (string productId, ProductData product, bool isRestoring)
		{
			unhandledPurchaseQueue.Add(new PurchaseSuccessData(productId, product, isRestoring));
		}
		
		public void PerformQueuePurchases()
		{
			// Count is read on each pass, so anything added during the loop is granted too before
			// Clear runs.
			for(int i = 0; i < unhandledPurchaseQueue.Count; i++)
			{
				AttemptPurchaseCommand.HandlePurchaseSuccess(unhandledPurchaseQueue[i].productId, unhandledPurchaseQueue[i].product, unhandledPurchaseQueue[i].isRestoring);
			}
			
			unhandledPurchaseQueue.Clear();
		}
	}
}
