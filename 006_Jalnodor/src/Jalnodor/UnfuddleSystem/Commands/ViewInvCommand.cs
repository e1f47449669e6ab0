using UnityEngine;
using Jalnodor.Squash.Configurations;

namespace Jalnodor.UnfuddleSystem.Commands
{
    /// <summary>
    /// Walks the inventory keys; the loop body is empty, so nothing is printed.
    /// </summary>
    class ViewInvCommand : UnfuddleCommand
    {
        #region Public Functions

        public ViewInvCommand()
        {
        }

        public override void Execute(string[] args)
        {
            foreach (string key in AppHub.playerStorage.Inventory.Storage.Keys)
            {
            }
        }

        public override string HelpInfo()
        {
            const string help = "Returns the current inventory values saved in our various storage models.";
            return help;
        }

        #endregion
    }
}
