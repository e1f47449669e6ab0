/*
 * Console command that overwrites one inventory entry with an exact value, then dispatches the
 * inventory sync event.
 */
using Jalnodor.Squash.Game;
using System;

namespace Jalnodor.UnfuddleSystem.Commands
{
    internal class SetInvCommand : UnfuddleCommand
    {
        public string name;

        public InventoryType type;

        #region Public Functions

        public SetInvCommand()
        {
        }

        public override string[] ParseArgs(string argsStr)
        {
            var stringSep = new[] {'.'};
            return argsStr.Split(stringSep, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// Maps a short name to an InventoryType by exact, case-sensitive comparison. Any unknown
        /// name falls back to COINS, so a mistyped item name changes coins.
        /// </summary>
        public InventoryType GetType(string type)
        {
            if (type == "coins")
            {
                return InventoryType.COINS;
            }
            else if (type == "time")
            {
                return InventoryType.POWER_TIME_CHARGES;
            }
            else if (type == "double_time")
            {
                return InventoryType.POWER_DOUBLE_TIME_CHARGES;
            }
            else if (type == "idea")
            {
                return InventoryType.POWER_IDEA_CHARGES;
            }
            else if (type == "help")
            {
                return InventoryType.POWER_HELP_CHARGES;
            }
            else if (type == "hint")
            {
                return InventoryType.POWER_HINT_CHARGES;
            }

            return InventoryType.COINS;
        }

        public override void Execute(string[] args)
        {
            // Needs exactly two pieces; for example, "hint.5" becomes ["hint", "5"] and sets hint
            // charges to 5.
            if (args.Length != 2)
            {
                return;
            }

            // OverrideItem replaces the stored value, whereas AddInvCommand adds to it. int.Parse
            // throws on a non-numeric amount before anything is stored or synced.
            AppHub.playerStorage.Inventory.OverrideItem(GetType(args[0]), int.Parse(args[1]));
            AppHub.eventDispatcher.Dispatch(PlayerStorageEvents.SYNC_INVENTORY);
        }

        public override string HelpInfo()
        {
            const string help = "set inv.[item].[integer]";
            return help;
        }

        #endregion
    }
}
