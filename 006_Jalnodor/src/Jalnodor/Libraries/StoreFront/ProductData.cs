/*
 * Holds one product's manifest entry: its per-store SKUs, purchase type, cost items and reward
 * items. Whether a product costs real money is decided from its SKU alone, and the SKU always
 * comes from the google field. A product with an empty google SKU is therefore treated as a
 * game-currency item, even if it has a cost of type money.
 */
using System.Collections.Generic;
using TinyJSON;

namespace Jalnodor.Libraries.StoreFront
{
    public class ProductData 
    {
        public const string CONSUMABLE = "consumable";
        public const string NONCONSUMABLE = "nonconsumable";
        public const string SUBSCRIPTION = "subscription";

        public PlatformSKUs skus;
        public string purchaseType = string.Empty;

        public List<CostItem> costItems = new List<CostItem>();
        public List<RewardItem> rewardItems = new List<RewardItem>();

        public string GetSku()
        {
            return (skus != null) ? skus.GetPlatformSku() : string.Empty;
        }

        /// <summary>
        /// Example: skus null or an empty google SKU gives false, and any non-empty google SKU
        /// gives true.
        /// </summary>
        public bool IsRealMoneyPurchase()
        {
            return string.IsNullOrEmpty(GetSku()) ? false : true;
        }
    }

    public class PlatformSKUs
    {
        public string itunes = string.Empty;
        public string google = string.Empty;
        public string amazon = string.Empty;

        public string GetPlatformSku()
        {
            // The same field is returned on every platform, including iOS.
            return google;
        }

        public override string ToString()
        {
            return string.Format("sku: {0}", GetPlatformSku());
        }
    }

    public class CostItem
    {
        public const string COST_TYPE_MONEY = "money";
        
        public string costType = string.Empty;
        public float amount = 0;

        public override string ToString()
        {
            return string.Format("costType: {0}\namount: {1}", costType, amount);
        }
    }

    public class RewardItem
    {
        public string rewardType = string.Empty;
        public int amount = 0;

        public override string ToString()
        {
            return string.Format("rewardType: {0}\namount: {1}", rewardType, amount);
        }
    }
}
