/*
 * Console command that opens the return test view through the view manager's returnable-view call,
 * passing no data; arguments are ignored.
 */
using Jalnodor.Squash.Services.ViewManager;
using Jalnodor.Squash.Game;

namespace Jalnodor.UnfuddleSystem.Commands
{
    class ReturnCommand : UnfuddleCommand
    {
        public ReturnCommand() : base() { }

        public override void Execute(string[] args)
        {
            AppHub.viewManager.AddReturnableView(View.ReturnTestView, null);
        }

        public override string HelpInfo()
        {
            return "Will leave this view, and then return.";
        }
    }
}
