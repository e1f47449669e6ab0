/*
 * Adds the loading screen view, hides the freemium bar and spinner, resets the top bar intro and
 * clears the animated-in flag that the loading screen sets later. After Delay it waits for
 * LOADING_VIEW_ENTERING, then unsubscribes, announces LOADING_STARTED and completes.
 */
using Jalnodor.EventSystem;
using Jalnodor.Squash.Services;
using Jalnodor.Squash.Services.ViewManager;

namespace Jalnodor.Squash.Game
{
    public class ShowLoadingViewCommand : Command
    {

        #region Command Methods
        public override void Execute(object param)
        {
            // Subscribed before the view is added, so the handler is in place before the view can
            // raise the event.
            AppHub.eventDispatcher.AddListener(LoadingEvents.LOADING_VIEW_ENTERING, OnLoadingPartStarted);
            AppHub.viewManager.AddView(View.LoadingScreen);

            AppHub.eventDispatcher.Dispatch(FreemiumEvents.SET_STATE, FreemiumBarState.OFF_SCREEN);
            AppHub.eventDispatcher.Dispatch(SpinnerEvents.HIDE);
            AppHub.eventDispatcher.Dispatch(TopBarEvents.RESET_INTRO_STATE);

            WaitForLoadingScreenAnimatedIn.IsLoadingScreenAnimatedIn = false;

            Delay();
        }

        public void OnLoadingPartStarted(object obj)
        {
            AppHub.eventDispatcher.RemoveListener(LoadingEvents.LOADING_VIEW_ENTERING, OnLoadingPartStarted);
            AppHub.eventDispatcher.Dispatch(LoadingEvents.LOADING_STARTED);
            Complete();
        }
        #endregion
    }
}
