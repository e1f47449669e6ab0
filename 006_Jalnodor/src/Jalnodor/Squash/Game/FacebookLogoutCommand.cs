/*
 * Logs out of Facebook, clears local user data and logs out of the game server. In the server's
 * logout callback it dispatches FACEBOOK_STATE_CHANGE and LOGIN_GAMESERVER to log in again. The
 * command stays open until LOGIN_GAMESERVER_COMPLETE arrives. That handler removes both listeners,
 * dispatches INITIALIZE_NEW_USER and completes.
 */
using Jalnodor.EventSystem;
using Jalnodor.GameServer.Responses;
using Jalnodor.GameServer.Services;
using Jalnodor.Player;
using Jalnodor.Squash.Services.GameServer;
using Jalnodor.Squash.Services.ViewManager;

namespace Jalnodor.Squash.Game
{    
    public class FacebookLogoutCommand : Command
    {
        public FacebookLogoutCommand()
        {

        }

        public override void Execute(object param)
        {            
            Delay();

            // Registered before any logout step, so a completion raised during the chain that
            // follows is not missed.
            AppHub.eventDispatcher.AddListener(LoginEvents.LOGIN_GAMESERVER_COMPLETE, OnSyncAll);

            AppHub.facebookService.Logout();
            UserDataModel.instance.ClearUserData(false);
                
            GameServerService.Logout(delegate (LogoutResponse response)
            {
                // The error listener is only attached once the server logout has answered, so it
                // only covers the re-login that follows.
                AppHub.eventDispatcher.AddListener(LoginEvents.LOGIN_GAMESERVER_ERROR, IdentifyFail);                
                    
                AppHub.eventDispatcher.Dispatch(SocialSetupEvents.FACEBOOK_STATE_CHANGE);
                AppHub.eventDispatcher.Dispatch(LoginEvents.LOGIN_GAMESERVER);
            });           
        }

        /// <summary>
        /// Shows a returnable error view but neither removes listeners nor calls Complete, so the
        /// command stays open until a later LOGIN_GAMESERVER_COMPLETE.
        /// </summary>
        public void IdentifyFail(object obj) {

            AppHub.viewManager.AddReturnableView(View.ErrorView, new ErrorViewDataModel(true));   
        }

        public void OnSyncAll(object obj) {
            AppHub.eventDispatcher.RemoveListener(LoginEvents.LOGIN_GAMESERVER_COMPLETE, OnSyncAll);
            AppHub.eventDispatcher.RemoveListener(LoginEvents.LOGIN_GAMESERVER_ERROR, IdentifyFail);
            
            AppHub.eventDispatcher.Dispatch(LoginEvents.INITIALIZE_NEW_USER);

            Complete();
        }
    }
}
