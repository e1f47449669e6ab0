/*
 * Store kinds: the coin store, which is zero, and a hidden store.
 */
namespace Squash.Services.IAP
{
	public enum StoreTypeEnum
	{
		COIN_STORE,
		HIDDEN_STORE
	}
}
