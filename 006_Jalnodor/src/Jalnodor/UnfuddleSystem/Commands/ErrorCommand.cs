/*
 * Dispatches the game server ERROR event with no payload; the help text links this to the network
 * error dialog.
 */
using Jalnodor.Squash.Services.GameServer;

namespace Jalnodor.UnfuddleSystem.Commands
{
    class ErrorCommand : UnfuddleCommand
    {
        #region Public Functions

        public ErrorCommand()
        {
        }

        public override void Execute(string[] args)
        {
            AppHub.eventDispatcher.Dispatch(GameServerEvents.ERROR);
        }

        public override string HelpInfo()
        {
            const string help = "Spawns the network error dialog";
            return help;
        }

        #endregion
    }
}
