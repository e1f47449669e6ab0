/*
 * Stores two history numbers in static slots for the two-player versus block.
 */
using Jalnodor.Squash.Game;

namespace Jalnodor.UnfuddleSystem.Commands
{
    class VersusHistoryCommand : UnfuddleCommand
    {

        /// <summary>
        /// Static, so the values stay shared until the command runs again; both start at 0.
        /// </summary>
        public static int[] history = new int[2];

        public VersusHistoryCommand()
        {

        }

        public override void Execute(string[] args)
        {
            // Needs exactly two arguments, or both slots keep their values.
            if(args.Length != 2)
            {
                return;
            }

            // A non-numeric value stores 0 in its slot.
            int.TryParse(args[0], out history[0]);

            int.TryParse(args[1], out history[1]);
        }

        public override string HelpInfo()
        {
            const string help = "Loads history data in the Versus content block for 2 player mode. You must leave the screen to refresh.";
            return help;
        }

    }
}
