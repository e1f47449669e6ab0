/*
 * Reads AppHub.playerStorage.Inventory.Storage directly, so it shows the dictionary's contents at
 * the moment it runs; arguments are ignored.
 */
using UnityEngine;
using Jalnodor.Squash.Configurations;

namespace Jalnodor.UnfuddleSystem.Commands
{
    /// <summary>
    /// Logs each inventory key with its amount.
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
                // Looks up each key inside the loop and writes lines in the form "key: value".
                Unfuddle.LogNote(key + ": " + AppHub.playerStorage.Inventory.Storage[key]);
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
