/*
 * Reasons a store purchase can fail; UNKNOWN is the zero default and INVALID_RESPONSE the last
 * value.
 */
namespace Jalnodor.Libraries.StoreFront
{
	public enum FailReason
	{
	    UNKNOWN,
	    STORE_NOT_INITIALIZED,
	    PURCHASING_UNAVAILABLE,
	    EXISTING_PURCHASE_PENDING,
	    PRODUCT_UNAVAILABLE,
	    SIGNATURE_INVALID,
	    USER_CANCELLED,
	    PAYMENT_DECLINED,
	    SERVER_ERROR,
	    INVALID_RESPONSE
	}
}
