/*
 * Store callbacks: purchase success and failure, each with product ID, product data and whether it
 * is a restore; invalid products; not enough currency, with the costs needed; and restore
 * completion with a success flag.
 */
using System.Collections.Generic;

namespace Jalnodor.Libraries.StoreFront
{
	public delegate void PurchaseSuccessHandler(string productID, ProductData product, bool isRestoring);
	public delegate void PurchaseFailedHandler(string productID, ProductData product, FailReason reason, bool isRestoring);
	public delegate void InvalidProduct(string productID, bool isRestoring);
	public delegate void NotEnoughCurrency(string productID, ProductData product, IList<CostItem> necCosts);
	public delegate void RestorePurchasesComplete(bool succeeded);
}
