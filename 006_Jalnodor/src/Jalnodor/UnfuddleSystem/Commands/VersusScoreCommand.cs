using Jalnodor.Squash.Game;

namespace Jalnodor.UnfuddleSystem.Commands
{
    /// <summary>
    /// Parses one score per versus player into a shared static array, using the player count that
    /// VersusPlayersCommand set.
    /// </summary>
    class VersusScoreCommand : UnfuddleCommand
    {

        /// <summary>
        /// Every slot is -1 until it is set; slots beyond the player count keep their earlier
        /// values.
        /// </summary>
        public static int[] score = new int[] { -1, -1, -1, -1 };

        public VersusScoreCommand()
        {

        }

        public override void Execute(string[] args)
        {
            // VersusPlayersCommand must run first: while numPlayers is still -1 no argument count
            // can match. Afterwards the count must equal the number of players; three players need
            // exactly three arguments.
            if(args.Length != VersusPlayersCommand.numPlayers)
            {
                return;
            }

            // Each branch fills the first numPlayers slots in argument order, and a non-numeric
            // value stores 0 in its slot.
            if(VersusPlayersCommand.numPlayers == 1)
            {
                int.TryParse(args[0], out score[0]);
            }
            else if(VersusPlayersCommand.numPlayers == 2)
            {
                int.TryParse(args[0], out score[0]);
                int.TryParse(args[1], out score[1]);
            }
            else if(VersusPlayersCommand.numPlayers == 3)
            {
                int.TryParse(args[0], out score[0]);
                int.TryParse(args[1], out score[1]);
                int.TryParse(args[2], out score[2]);
            }
            else if(VersusPlayersCommand.numPlayers == 4)
            {
                int.TryParse(args[0], out score[0]);
                int.TryParse(args[1], out score[1]);
                int.TryParse(args[2], out score[2]);
                int.TryParse(args[3], out score[3]);
            }
        }

        public override string HelpInfo()
        {
            const string help = "Loads score data in for the versus screen players. You must leave the screen to refresh.";
            return help;
        }

    }
}
