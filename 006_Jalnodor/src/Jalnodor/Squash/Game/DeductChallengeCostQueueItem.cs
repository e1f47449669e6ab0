/*
 * Queue item that charges a challenge cost in coins, goes back to the main menu or tournament
 * screen, and always reports success to the queue.
 */
using Jalnodor.EventSystem;

namespace Jalnodor.Squash.Game
{
    public class DeductChallengeCostQueueItem : AsynchronousQueueItem
    {
        private ItemInfo _costInfo;

        //-----------------------------------------------------------------
        public DeductChallengeCostQueueItem(ItemInfo itemInfo)
        {
            _costInfo = itemInfo;
        }

        //-----------------------------------------------------------------
        public override void Execute()
        {
            // A zero or negative quantity skips the charge; the quantity is negated so AddToItem
            // subtracts it, e.g. a cost of 50 adds -50 coins.
            if (_costInfo.quantity > 0)
            {
                AppHub.playerStorage.Inventory.AddToItem(InventoryType.COINS, -_costInfo.quantity, AppHub.analyticsManager.INVENTORY_REASON_SEND_TO_FRIENDS);
                AppHub.eventDispatcher.Dispatch(PlayerStorageEvents.SYNC_INVENTORY);
            }

            AppHub.eventDispatcher.Dispatch(GameEvents.RETURN_TO_MAIN_MENU_OR_TOURNAMENT_SCREEN);

            OnComplete(true);
        }
    }
}
