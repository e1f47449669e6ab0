/*
 * Opens AccountConflictView and holds the command open until ACCOUNT_CONFLICT_SHOWN. It then
 * passes the conflict data to the view, removes the listener and completes.
 */
using Jalnodor.EventSystem;
using Jalnodor.Squash.Services.ViewManager;

namespace Jalnodor.Squash.Game
{
    public class StartAccountConflictCommand : Command
    {
        ConflictDataModel model;

        public StartAccountConflictCommand()
        {

        }

        public override void Execute(object param)
        {
            AppHub.viewManager.AddView(View.AccountConflictView);
            AppHub.eventDispatcher.AddListener(LoginEvents.ACCOUNT_CONFLICT_SHOWN, OnConflictTransitionIn);

            // The cast throws if param is another type; a null param passes through as a null
            // model.
            model = (ConflictDataModel)param;

            Delay();
        }

        public void OnConflictTransitionIn(object obj)
        {
            AppHub.viewManager.UpdateView(View.AccountConflictView, model);
            AppHub.eventDispatcher.RemoveListener(LoginEvents.ACCOUNT_CONFLICT_SHOWN, OnConflictTransitionIn);
            Complete();
        }
    }
}
