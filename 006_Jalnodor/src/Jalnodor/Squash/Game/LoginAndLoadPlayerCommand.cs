/*
 * Logs in to the game server, then syncs all player data, then fetches all Facebook data if
 * Facebook is logged in. The command completes at the end of that chain or on a login error. Each
 * handler removes its own subscription as the chain moves on. Delay is called first, and Complete
 * is called once on each ending path.
 */
using Jalnodor.EventSystem;
using Jalnodor.Squash.Services;

namespace Jalnodor.Squash.Game
{
    public class LoginAndLoadPlayerCommand : Command
    {
        private bool _isNewUser;

        #region Command Methods
        public override void Execute(object param)
        {
            Delay();
            AppHub.eventDispatcher.AddListener(PlayerStorageEvents.SYNC_ALL_COMPLETE, SyncPlayerInfo);
            AppHub.eventDispatcher.AddListener(LoginEvents.LOGIN_GAMESERVER_ERROR, OnLoginError);
            AppHub.eventDispatcher.AddListener(LoginEvents.LOGIN_GAMESERVER_COMPLETE, OnLoginComplete);

            // The payload tells the login whether Facebook is logged in.
            AppHub.eventDispatcher.Dispatch(LoginEvents.LOGIN_GAMESERVER, AppHub.facebookService.isLoggedIn);
        }

        public void OnLoginError(object obj)
        {
            AppHub.eventDispatcher.RemoveListener(PlayerStorageEvents.SYNC_ALL_COMPLETE, SyncPlayerInfo);
            AppHub.eventDispatcher.RemoveListener(LoginEvents.LOGIN_GAMESERVER_ERROR, OnLoginError);
            Complete();
        }

        public void OnLoginComplete(object obj)
        {
            AppHub.eventDispatcher.RemoveListener(LoginEvents.LOGIN_GAMESERVER_COMPLETE, OnLoginComplete);
            AppHub.eventDispatcher.Dispatch(PlayerStorageEvents.SYNC_ALL, false);
        }

        public void SyncPlayerInfo(object obj)
        {
            // The Facebook state is read again here, after the sync, instead of reusing the value
            // sent with the login.
            if (AppHub.facebookService.isLoggedIn)
            {
                AppHub.eventDispatcher.AddListener(FacebookEvents.GET_FACEBOOK_ALL_DATA_COMPLETE, SyncFacebookInfoComplete);
                AppHub.eventDispatcher.Dispatch(FacebookEvents.GET_FACEBOOK_ALL_DATA);
            }
            else
            {
                Complete();
            }

            AppHub.eventDispatcher.RemoveListener(PlayerStorageEvents.SYNC_ALL_COMPLETE, SyncPlayerInfo);
        }

        public void SyncFacebookInfoComplete(object obj)
        {
            AppHub.eventDispatcher.RemoveListener(FacebookEvents.GET_FACEBOOK_ALL_DATA_COMPLETE, SyncFacebookInfoComplete);
            Complete();
        }
        #endregion
    }
}
