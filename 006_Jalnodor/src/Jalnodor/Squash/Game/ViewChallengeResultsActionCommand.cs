/*
 * Shows a challenge's results by starting a game in results mode, then deletes the inbox message
 * that offered them. PerformAction listens for this command's own ERROR and COMPLETE events, shows
 * a spinner, unbinds whatever command handles GameServerEvents.ERROR and runs
 * StartGameActionCommand. COMPLETE leads to deleting the message and finalizing the game, while
 * ERROR shows an error view whose closing restores the binding; both paths end in Complete.
 */
using Jalnodor.EventSystem;
using Jalnodor.GameServer.Responses;
using Jalnodor.Player;
using Jalnodor.Squash.Services.Analytics;
using Jalnodor.Squash.Services.GameServer;
using Jalnodor.Squash.Services.ViewManager;
using System.Collections.Generic;
using TinyJSON;
using UnityEngine;

namespace Jalnodor.Squash.Game
{
    public class ViewChallengeResultsActionCommand : MutuallyExclusiveAction
    {
        //--------------------------------------------------------------------------------------------------------------------
        public enum ViewChallengeResultsEvents
        {
            ERROR,
            COMPLETE
        }

        /// <summary>
        /// Id of the inbox message being viewed, kept for deletion once the game completes.
        /// </summary>
        private string _messageId = string.Empty;

        //--------------------------------------------------------------------------------------------------------------------
        public ViewChallengeResultsActionCommand() : base()
        {
        }

        //--------------------------------------------------------------------------------------------------------------------
        protected override void PerformAction(object param)
        {
            AppHub.eventDispatcher.AddListener(ViewChallengeResultsEvents.ERROR, ErrorOccured);
            AppHub.eventDispatcher.AddListener(ViewChallengeResultsEvents.COMPLETE, GameComplete);

            Dictionary<string, object> body = param as Dictionary<string, object>;

            // param must be a dictionary holding the message id under
            // InboxView.ACTION_BODY_MESSAGE_ID; the cast and lookup throw otherwise.
            _messageId = (string)body[InboxView.ACTION_BODY_MESSAGE_ID];

            Delay();
            AppHub.eventDispatcher.Dispatch(SpinnerEvents.SHOW);

            EventSystem.ActionData startGame = new EventSystem.ActionData();
            startGame.actionName = "Jalnodor.Squash.Game.StartGameActionCommand";
            // This changes the caller's dictionary, and Add throws if it already holds
            // isChallengeResults, so the same body cannot be passed twice.
            body.Add("isChallengeResults", true);
            startGame.body = body;

            // The server-error command is unbound so errors during this flow are not handled by
            // it; ErrorViewRetry binds ShowErrorDialogCommand back.
            if (AppHub.commandBinder.GetBinding(GameServerEvents.ERROR) != null)
            {
                AppHub.commandBinder.Unbind(GameServerEvents.ERROR);
            }

            // Listeners were registered above before the game action runs, so an ERROR or COMPLETE
            // raised during this call is still caught.
            AppHub.actionConstructor.PerformAction(startGame, null);
        }

        //--------------------------------------------------------------------------------------------------------------------
        public void ErrorOccured(object obj)
        {
            AppHub.eventDispatcher.Dispatch(SpinnerEvents.HIDE);

            // Both listeners are dropped so neither event can run this flow a second time.
            AppHub.eventDispatcher.RemoveListener(ViewChallengeResultsEvents.ERROR, ErrorOccured);
            AppHub.eventDispatcher.RemoveListener(ViewChallengeResultsEvents.COMPLETE, GameComplete);

            AppHub.eventDispatcher.AddListener(ErrorViewEvents.CLOSED, ErrorViewRetry);
            AppHub.viewManager.AddReturnableView(View.ErrorView, new ErrorViewDataModel(obj as GameServer.Responses.AbstractGameServerResponse));
        }

        //--------------------------------------------------------------------------------------------------------------------
        public void ErrorViewRetry(object obj)
        {
            // Rebinds only when nothing else has bound the event meanwhile, then ends the command
            // without starting the game again.
            if (AppHub.commandBinder.GetBinding(GameServerEvents.ERROR) == null)
            {
                AppHub.commandBinder.Bind(GameServerEvents.ERROR).To<ShowErrorDialogCommand>();
            }
            AppHub.eventDispatcher.RemoveListener(ErrorViewEvents.CLOSED, ErrorViewRetry);
            Complete();
        }

        //--------------------------------------------------------------------------------------------------------------------
        public void GameComplete(object obj)
        {
            InboxModel.instance.Delete(_messageId, MessageDeleted);
        }

        //--------------------------------------------------------------------------------------------------------------------
        public void MessageDeleted(InboxModel.Status status)
        {
            AppHub.eventDispatcher.RemoveListener(ViewChallengeResultsEvents.ERROR, ErrorOccured);
            AppHub.eventDispatcher.RemoveListener(ViewChallengeResultsEvents.COMPLETE, GameComplete);

            AppHub.eventDispatcher.Dispatch(SpinnerEvents.HIDE);

            // FAILED_INTERNAL is handled like success: the ads block is lifted, an interstitial
            // requested and the game finalized even though deletion did not succeed.
            if (status == InboxModel.Status.SUCCESS || status == InboxModel.Status.FAILED_INTERNAL)
            {
                AppHub.eventDispatcher.Dispatch(SquashAdEvents.MAIN_MENU_BLOCK, false);
                AppHub.eventDispatcher.Dispatch(SquashAdEvents.MAIN_MENU_INTERSTITIAL);

                MatchManager.Instance.currentGameModel.FinalizeGameComplete();
            }
            else if (status == InboxModel.Status.FAILED)
            {
                // FAILED and FAILED_TERMINAL_ERROR differ only in the flag passed to the error
                // view.
                AppHub.viewManager.AddReturnableView(View.ErrorView, new ErrorViewDataModel(false));
            }
            else if (status == InboxModel.Status.FAILED_TERMINAL_ERROR)
            {
                AppHub.viewManager.AddReturnableView(View.ErrorView, new ErrorViewDataModel(true));
            }

            // Any other status shows nothing but still completes the command.
            Complete();
        }
    }
}
