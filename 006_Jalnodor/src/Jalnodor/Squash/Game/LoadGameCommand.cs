using Jalnodor.EventSystem;

namespace Jalnodor.Squash.Game
{
    /// <summary>
    /// Runs once the loading screen has started. When both the loading chain and the loading
    /// screen's progress bar are done, it starts the login flow, which leads on to the main menu.
    /// </summary>
    public class LoadGameCommand : Command
    {
        private bool _isLoadingComplete = false;
        private bool _isProgressBarDone = false;

        public LoadGameCommand()
        {
        }

        public override void Execute(object param)
        {
            // Stays open until both events have arrived.
            Delay();
            AppHub.eventDispatcher.AddListener(LoadingEvents.LOADING_COMPLETE, OnLoadingComplete);
            AppHub.eventDispatcher.AddListener(LoadingEvents.LOADING_PROGRESS_BAR_DONE, OnProgressBarDone);
        }

        void OnLoadingComplete(object obj)
        {
            AppHub.eventDispatcher.RemoveListener(LoadingEvents.LOADING_COMPLETE, OnLoadingComplete);
            _isLoadingComplete = true;
            StartLoginFlowWhenReady();
        }

        void OnProgressBarDone(object obj)
        {
            AppHub.eventDispatcher.RemoveListener(LoadingEvents.LOADING_PROGRESS_BAR_DONE, OnProgressBarDone);
            _isProgressBarDone = true;
            StartLoginFlowWhenReady();
        }

        void StartLoginFlowWhenReady()
        {
            if (_isLoadingComplete && _isProgressBarDone)
            {
                AppHub.eventDispatcher.Dispatch(LoginEvents.START_LOGIN_FLOW);
                Complete();
            }
        }
    }
}
