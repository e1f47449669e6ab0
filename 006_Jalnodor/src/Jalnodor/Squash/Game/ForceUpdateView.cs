using Jalnodor.Squash.Configurations;
using Jalnodor.Squash.Services.ViewManager;

namespace Jalnodor.Squash.Game
{
    /// <summary>
    /// The forced-update screen (View.ForceUpdateView); its button performs the manifest's
    /// forceUpdate.buttonAction.
    /// </summary>
    public class ForceUpdateView : SquashView
    {
        public void GUI_UpdatePressed()
        {
            AppHub.actionConstructor.PerformAction(SquashManifest.Instance.forceUpdate.buttonAction);
        }
    }
}
