/*
 * Answers whether the player has enough of a named cost for a given amount.
 */
namespace Jalnodor.Libraries.StoreFront
{
	public interface IPlayerInventory
	{
		bool HasEnoughCurrency(string costName, int costAmount);
	}
}
