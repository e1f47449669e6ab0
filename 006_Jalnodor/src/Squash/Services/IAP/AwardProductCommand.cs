/*
 * Grants a store product's rewards without a purchase, passing a multiple and a reason to
 * AwardRewardItems, then syncs with the server.
 */
using Jalnodor;
using Jalnodor.Squash.Configurations;
using Jalnodor.Squash.Game;
using Jalnodor.Libraries.StoreFront;

namespace Squash.Services.IAP 
{
	public class AwardRewardData
	{
		public string productID;
		public long multiple;
		public string reason = string.Empty;
		
		public AwardRewardData(string productId, long mult, string reasonForAward)
		{
			productID = productId;
			multiple = mult;
			reason = reasonForAward;
		}
	}

	internal class AwardProductCommand :  AwardRewardItemsCommand 
	{
		public AwardProductCommand()
		{

        }
		
		public override void Execute(object obj)
		{
			// obj must be an AwardRewardData. An unknown product id returns before anything is
			// granted or synced.
			AwardRewardData data = obj as AwardRewardData;
            ProductData product = AppHub.storeFront.GetProductForId(data.productID);
            if (product == null)
            {
                return;
            }
            AwardRewardItems(product.rewardItems, data.reason, null, data.multiple);
            SyncWithServer();
		}
	}
}
