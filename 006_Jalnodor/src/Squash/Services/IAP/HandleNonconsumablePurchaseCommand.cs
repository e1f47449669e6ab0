/*
 * Applies each reward item of a bought or restored nonconsumable product. The disable-ads reward
 * sets the profile flag. Any other reward type unlocks the matching asset in the first manifest
 * reward category that lists it. Each item applied dispatches NON_CONSUMABLE_PURCHASED_SUCCESS
 * with the product.
 */
using Jalnodor.Squash.Configurations;
using Jalnodor.EventSystem;
using Jalnodor.Libraries.StoreFront;


namespace Squash.Services.IAP
{
	public class HandleNonconsumablePurchaseCommand : Command
	{
		public class HandleNonconsumablePurchaseCommandData
		{
			public string productId = string.Empty;
			public ProductData product;
			public bool restore;
			
			public HandleNonconsumablePurchaseCommandData(string prodId, ProductData prodData, bool restorePurchase)
			{
				this.productId 	= prodId;
				product 	= prodData;
				restore 	= restorePurchase;
			}
		}
		
		public HandleNonconsumablePurchaseCommand()
		{
			
		}
		
		public override void Execute(object param)
		{
			HandleNonconsumablePurchaseCommandData data = param as HandleNonconsumablePurchaseCommandData;
			
			// Missing data, product or reward list does nothing, and a param of another type
			// counts as missing.
			if(data != null && data.product != null && data.product.rewardItems != null)
			{
				foreach(RewardItem item in data.product.rewardItems)
				{
                    if (item.rewardType == "disable_ads_reward")
                    {
                        Jalnodor.AppHub.eventDispatcher.Dispatch(IAPEvents.NON_CONSUMABLE_PURCHASED_SUCCESS, data.product);
                        Jalnodor.AppHub.playerStorage.Profile.data.diableAdsPurchased = true;
                    }
                    else
                    {

                        // Categories are searched in enumeration order and the break stops at the
                        // first match. A reward type found in no category is ignored and raises no
                        // event.
                        foreach (var rewardAssets in SquashManifest.Instance.rewardAssets)
                        {
                            if (rewardAssets.Value.ContainsKey(item.rewardType))
                            {
                                Jalnodor.AppHub.eventDispatcher.Dispatch(IAPEvents.NON_CONSUMABLE_PURCHASED_SUCCESS, data.product);
                                Jalnodor.AppHub.playerStorage.Profile.data.UnlockInventoryAsset(rewardAssets.Key, item.rewardType, true);
                                break;
                            }
                        }
                    }
                }
			}
		}
	}
}
