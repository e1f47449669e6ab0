/*
 * Display data for one coin store product, layered on the base store product's ids: button data,
 * banner text and colours, and a product message.
 */
using Jalnodor.Libraries.StoreFront;

namespace Jalnodor.IAP
{
	/// <summary>
	/// Coin store item.
	/// data for each product in a Coin Category
	/// </summary>
	public class CoinStoreItem : BaseStoreStateProduct
	{		
        public string buttonData;
		public string bannerText;
        public string bannerTextDynamicValues;
		public string bannerColourStart;
		public string bannerColourEnd;

		public string productMessage;
		
		public CoinStoreItem()
		{

		}

		
		/// <summary>
		/// Lists the ids and text fields one per line and leaves out the banner colours.
		/// </summary>
		public override string ToString()
		{
			return string.Format("CoinStoreItem - productId: {0}\nsaleProductId: {1} \nbuttonData {2} \nbannerText {3} \nbannerTextDynamicValues {4} \nproductMessage {5}", productId, saleProductId, buttonData, bannerText, bannerTextDynamicValues, productMessage);            
		}
	}
}
