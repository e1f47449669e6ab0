/*
 * Console command that raises the forced session-timeout event through the shared dispatcher;
 * arguments are ignored.
 */
using Jalnodor.Squash.Game;

namespace Jalnodor.UnfuddleSystem.Commands
{
    class SessionTimeoutCommand : UnfuddleCommand
    {
        public SessionTimeoutCommand() : base() { }

        public override void Execute(string[] args)
        {
            AppHub.eventDispatcher.Dispatch(Jalnodor.Squash.Game.BaseEvents.FORCE_SESSION_TIMEOUT);
        }

        public override string HelpInfo()
        {
            return "Forces a session timeout.";
        }
    }
}
