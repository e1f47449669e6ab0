/*
 * Stores how many players the versus block shows, in a static field.
 */
using Jalnodor.Squash.Game;

namespace Jalnodor.UnfuddleSystem.Commands
{
    class VersusPlayersCommand : UnfuddleCommand
    {

        /// <summary>
        /// Starts at -1; VersusScoreCommand requires its argument count to equal this value.
        /// </summary>
        public static int numPlayers = -1;

        public VersusPlayersCommand()
        {

        }

        public override void Execute(string[] args)
        {
            if(args.Length != 1)
            {
                return;
            }

            int.TryParse(args[0], out numPlayers);

            // Non-numeric input becomes 0 and, like any value outside 1 to 4, is replaced by 4;
            // for example, 7 becomes 4.
            if(numPlayers <= 0 || numPlayers > 4)
            {
                numPlayers = 4;
            }

        }

        public override string HelpInfo()
        {
            const string help = "sets the number of players to display on the versus content block. You must leave the screen to refresh.";
            return help;
        }

    }
}
