using Jalnodor.GameServer.Services;

namespace Jalnodor.UnfuddleSystem.Commands
{
    /// <summary>
    /// Prints the game server request queue.
    /// </summary>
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
            const string help = "Prints the requests waiting in the game server queue.";
            return help;
        }

        #endregion
    }
}
