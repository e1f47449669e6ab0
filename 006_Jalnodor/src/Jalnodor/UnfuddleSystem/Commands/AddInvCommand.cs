/*
 * Console command that adds an amount to one inventory entry, tags the change with the analytics
 * debug reason, then dispatches the inventory sync event.
 */
using System;
using Jalnodor.Squash.Game;

namespace Jalnodor.UnfuddleSystem.Commands
{
    class AddInvCommand : UnfuddleCommand
    {
        #region Public Functions

        public AddInvCommand()
        {
        }

        public override void Execute(string[] args)
        {
            // Needs at least two non-empty arguments; any after the second are ignored.
            if (args.Length > 1 && !string.IsNullOrEmpty(args[0]) && !string.IsNullOrEmpty(args[1]))
            {
                var type = InventoryType.StringToType(args[0]);
                // Convert.ToInt32 throws on a non-numeric amount before the item changes or any
                // sync is dispatched.
                AppHub.playerStorage.Inventory.AddToItem(type, Convert.ToInt32(args[1]), AppHub.analyticsManager.INVENTORY_REASON_DEBUG);
                AppHub.eventDispatcher.Dispatch(PlayerStorageEvents.SYNC_INVENTORY);
            }
        }

        public override string HelpInfo()
        {
            const string help = "AddInv sets the value of an inventory element. Add Inv.[name_of_bank].[amount]";
            return help;
        }

        public override string[] ParseArgs(string argsStr)
        {
            var stringSep = new[] {'.'};
            // For example "a.25" gives ["a", "25"]; empty pieces are dropped.
            return argsStr.Split(stringSep, StringSplitOptions.RemoveEmptyEntries);
        }

        #endregion
    }
}
