/*
 * Sets and saves the profile's player name from a single non-empty argument.
 */
using UnityEngine;

namespace Jalnodor.UnfuddleSystem.Commands
{
    class SetNameCommand : UnfuddleCommand
    {
        /// <summary>
        /// The check is strictly less than, so 14 characters are accepted and 15 are rejected
        /// without any message.
        /// </summary>
        private int debug_maxNameLength = 15;

        public SetNameCommand()
        {
        }

        public override void Execute(string[] args)
        {
            // Any argument count other than one changes nothing.
            if(args.Length != 1)
            {
                return;
            }

            if(!string.IsNullOrEmpty(args[0]))
            {
                if(args[0].Length < debug_maxNameLength)
                {
                    AppHub.playerStorage.Profile.data.playerName = args[0];
                    // Saves right after the assignment so the new name persists.
                    AppHub.playerStorage.Profile.SaveBulkStorage();
                }
            }
        }

        public override string HelpInfo()
        {
            const string help = "Loads history data in the Versus content block for 2 player mode. You must leave the screen to refresh.";
            return help;
        }

    }
}
