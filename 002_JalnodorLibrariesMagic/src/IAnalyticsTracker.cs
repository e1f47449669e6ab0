/*
 * Declares the analytics contract held by Magic.analytics: generic events with category levels and
 * a value, plus purchase events.
 */
namespace Jalnodor.Libraries.Magic
{
	public interface IAnalyticsTracker
	{
		void SendAnalyticsEvent(string eventName, string category, string subcategory1, string subcategory2, string value, params string[] customParameters);
		void SendPurchaseEvent(string productID, float usdPrice, string transactionTimeInMillis, string transactionID, params string[] customParameters);
	}
}
