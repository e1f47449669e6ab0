/*
 * Console command that raises the resume event through the shared dispatcher, as a real resume
 * would; arguments are ignored.
 */
using Jalnodor.Squash.Services.ViewManager;
using Jalnodor.Squash.Game;

namespace Jalnodor.UnfuddleSystem.Commands
{
    class ResumeCommand : UnfuddleCommand
    {
        public ResumeCommand() : base() { }

        public override void Execute(string[] args)
        {
            AppHub.eventDispatcher.Dispatch(BaseEvents.ON_RESUME);
        }

        public override string HelpInfo()
        {
            return "Will force an on resume event to occur.";
        }
    }
}
