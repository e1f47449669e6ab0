/*
 * Calls GameServerService.printQueue and ignores anything typed after the command name.
 */
using Jalnodor.GameServer.Services;

namespace Jalnodor.UnfuddleSystem.Commands
{
    class QueCommand : UnfuddleCommand
    {
        #region Public Functions

        public QueCommand()
        {
        }

        public override void Execute(string[] args)
        {
            GameServerService.printQueue();
        }

        public override string HelpInfo()
        {
            const string help = "Throws an unhandled expeption, meant to test Crittercism can likely be removed once tested..";
            return help;
        }

        #endregion
    }
}
