/*
 * Player storage model that also implements IPlayerInventory; its currency check returns true for
 * any cost.
 */
using UnityEngine;
using Jalnodor.Libraries.StoreFront;

namespace Jalnodor.Squash.Game
{
    public class SquashPlayerStorageModel : PlayerStorageModel, IPlayerInventory
    {
        public bool HasEnoughCurrency(string costName, int costAmount)
        {
            return true;
        }
    }

}
