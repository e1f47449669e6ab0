/*
 * Shares a Facebook open graph story, logging in first when needed. Execute shares at once when
 * already logged in. Otherwise it delays completion, subscribes to login and account-conflict
 * events and asks for a Facebook connection. Each handler removes the listeners it no longer
 * needs, and the handler that ends the flow completes the command. Login errors and a refused
 * publish permission pass a faked failed response to the caller's callback.
 */
using System.Linq;
using Facebook.Unity;
using Jalnodor;
using Jalnodor.EventSystem;
using Jalnodor.Facebook;
using Jalnodor.Squash.Services.Analytics;
using Jalnodor.Squash.Services.ViewManager;

namespace Jalnodor.Squash.Game
{
    public class LoginAndShareCommand : Command
    {
        private FacebookShareData _data;
        private ConflictDataModel _conflictDataModel;
        /// <summary>
        /// Set when the player keeps the old account during a conflict, which skips the share after
        /// the conflict ends.
        /// </summary>
        private bool _doNotShareAfterConflict;

        public LoginAndShareCommand()
        {

        }

        public override void Execute(object obj)
        {
            _data = obj as FacebookShareData;
            if (AppHub.facebookService.isLoggedIn)
            {
                AttemptToShare();
            }
            else
            {
                Delay();
                AppHub.eventDispatcher.AddListener(LoginEvents.ACCOUNT_CONFLICT_START, AccountConflictStart);

                AppHub.eventDispatcher.AddListener(LoginEvents.LOGIN_GAMESERVER_COMPLETE, LoginComplete);
                AppHub.eventDispatcher.AddListener(LoginEvents.LOGIN_GAMESERVER_ERROR, LoginError);
                AppHub.eventDispatcher.AddListener(LoginEvents.LOGIN_FACEBOOK_ERROR, LoginError);

                AppHub.eventDispatcher.Dispatch(FacebookEvents.CONNECT_TO_FACEBOOK);
            }
        }

        /// <summary>
        /// A conflict takes over from the login flow: the login listeners are dropped, and the
        /// command waits for the conflict's resolve and complete events instead.
        /// </summary>
        private void AccountConflictStart(object obj)
        {
            _conflictDataModel = obj as ConflictDataModel;
            RemoveListeners();
            AppHub.eventDispatcher.AddListener(LoginEvents.ACCOUNT_CONFLICT_COMPLETE, AccountConflictComplete);
            AppHub.eventDispatcher.AddListener(LoginEvents.ACCOUNT_CONFLICT_RESOLVE, AccountConflictResolve);
        }

        /// <summary>
        /// Compares the resolved user ID with the old account's ID, and choosing the old account
        /// marks the share to be skipped. The listener removes itself, so this runs at most once.
        /// </summary>
        private void AccountConflictResolve(object obj)
        {
            string userId = (string)obj;
            if (userId == _conflictDataModel.oldUserID)
            {
                _doNotShareAfterConflict = true;
            }
            AppHub.eventDispatcher.RemoveListener(LoginEvents.ACCOUNT_CONFLICT_RESOLVE, AccountConflictResolve);
        }

        /// <summary>
        /// Returns to the main menu and removes both conflict listeners, then shares unless the old
        /// account was kept, and completes.
        /// </summary>
        private void AccountConflictComplete(object obj)
        {
            AppHub.viewManager.AddView(View.MainMenu);
            AppHub.eventDispatcher.RemoveListener(LoginEvents.ACCOUNT_CONFLICT_RESOLVE, AccountConflictResolve);
            AppHub.eventDispatcher.RemoveListener(LoginEvents.ACCOUNT_CONFLICT_COMPLETE, AccountConflictComplete);
            if (_doNotShareAfterConflict)
            {

            }
            else
            {
               AttemptToShare();
            }
            Complete();
        }

        private void LoginComplete(object obj)
        {
            RemoveListeners();
            AttemptToShare();
            Complete();
        }

        /// <summary>
        /// Failed logins still answer the caller: a faked failed OpenGraphShareResponse goes to the
        /// callback before the command completes.
        /// </summary>
        private void LoginError(object obj)
        {
            RemoveListeners();
            OpenGraphShareResponse response = new OpenGraphShareResponse();
            response.FakeFailure();
            _data.callback(response);
            Complete();
        }

        private void RemoveListeners()
        {
            AppHub.eventDispatcher.RemoveListener(LoginEvents.ACCOUNT_CONFLICT_START, AccountConflictStart);

            AppHub.eventDispatcher.RemoveListener(LoginEvents.LOGIN_GAMESERVER_COMPLETE, LoginComplete);
            AppHub.eventDispatcher.RemoveListener(LoginEvents.LOGIN_GAMESERVER_ERROR, LoginError);
            AppHub.eventDispatcher.RemoveListener(LoginEvents.LOGIN_FACEBOOK_ERROR, LoginError);
        }

        /// <summary>
        /// Does nothing unless logged in. If the current token lacks publish_actions, it logs in
        /// again asking for that permission. It shares on success, or passes a faked failure to the
        /// callback.
        /// </summary>
        private void AttemptToShare()
        {
            if (AppHub.facebookService.isLoggedIn)
            {
                if (AccessToken.CurrentAccessToken.Permissions.Contains("publish_actions"))
                {
                    AppHub.facebookService.OpenGraphShare(_data.url, _data.formData, _data.callback);
                    AppHub.analyticsManager.Shared(_data.reason);
                }
                else
                {
                    AppHub.facebookService.Login((LoginResponse response) =>
                    {
                        if (response.isLoggedIn)
                        {
                            AppHub.facebookService.OpenGraphShare(_data.url, _data.formData, _data.callback);
                            AppHub.analyticsManager.Shared(_data.reason);
                        }
                        else
                        {
                            OpenGraphShareResponse fbResponse = new OpenGraphShareResponse();
                            fbResponse.FakeFailure();
                            _data.callback(fbResponse);
                        }
                    }, true, new string[] { "publish_actions" });
                }

            }
        }
    }
}
