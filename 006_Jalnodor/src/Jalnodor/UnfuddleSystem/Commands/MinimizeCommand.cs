using Jalnodor.Squash.Services.ViewManager;
using Jalnodor.Squash.Game;

namespace Jalnodor.UnfuddleSystem.Commands
{
    /// <summary>
    /// Console command that dispatches the minimize event.
    /// </summary>
    class MinimizeCommand : UnfuddleCommand
    {
        public MinimizeCommand() : base() { }

        public override void Execute(string[] args)
        {
            AppHub.eventDispatcher.Dispatch(BaseEvents.ON_MINIMIZE);
        }

        public override string HelpInfo()
        {
            return "Will force a minimization event to occur.";
        }
    }
}
