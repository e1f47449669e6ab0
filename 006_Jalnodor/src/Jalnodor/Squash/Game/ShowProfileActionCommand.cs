/*
 * When the action runs, opens the profile view through the view manager as a returnable view; the
 * parameter is ignored.
 */
using Jalnodor;
using Jalnodor.EventSystem;
using Jalnodor.Squash.Game;
using Jalnodor.Squash.Services.ViewManager;
using AppHub = Jalnodor.AppHub;

namespace Jalnodor.Squash.Game
{
    public class ShowProfileActionCommand : MutuallyExclusiveAction
    {
        public ShowProfileActionCommand() : base(){}

        protected override void PerformAction(object param)
        {
            AppHub.viewManager.AddReturnableView(View.ProfileView);
        }
    }
}
