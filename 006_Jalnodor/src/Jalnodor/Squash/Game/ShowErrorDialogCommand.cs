/*
 * Opens the error view with the main layer's current view and data as its return target and the
 * parameter as its error response. A preview list returns to the main menu with no data, and a
 * loading screen leaves no view to return to.
 */
using Jalnodor.GameServer.Responses;
using Jalnodor.Squash.Services.ViewManager;
using Jalnodor.EventSystem;

namespace Jalnodor.Squash.Game
{
    public class ShowErrorDialogCommand : Command
    {
        public ShowErrorDialogCommand()
        {
        }

        public override void Execute(object param)
        {
            View? viewOnMainLayer = AppHub.viewManager.GetViewOnLayer(Layer.Main);
            object dataOnMainLayer = AppHub.viewManager.GetViewDataOnLayer(Layer.Main);

            if (viewOnMainLayer == View.PreviewListView)
            {
                viewOnMainLayer = View.MainMenu;
                dataOnMainLayer = null;
            }
            else if (viewOnMainLayer == View.LoadingScreen)
            {
                viewOnMainLayer = null;
                dataOnMainLayer = null;
            }

            AppHub.viewManager.AddView(View.ErrorView, new ViewReturnAndInputData(viewOnMainLayer, dataOnMainLayer, new ErrorViewDataModel((AbstractGameServerResponse)param)));
        }
    }
}
