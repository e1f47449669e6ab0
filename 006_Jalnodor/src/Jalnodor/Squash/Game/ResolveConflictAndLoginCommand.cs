using Jalnodor.EventSystem;
using Jalnodor.GameServer;
using Jalnodor.GameServer.Responses;
using Jalnodor.GameServer.Services;
using Jalnodor.Squash.Configurations;
using Jalnodor.Player;
using Jalnodor.Squash.Services.GameServer;

namespace Jalnodor.Squash.Game
{
    public class ResolveConflictAndLoginCommand : Command
    {
        public ResolveConflictAndLoginCommand()
        {

        }

        public override void Execute(object param)
        {
            string oldUserID = (string)param;
            
            Delay();            
            GameServerService.LoginFacebook(AppHub.facebookService.accessToken, UserDataModel.instance.deviceInstallId, oldUserID, true, delegate (LoginResponse response)
            {
                if (response.success)
                {
                    UserDataModel.instance.UpdateUserData(AppHub.facebookService.userId, response.installId, response.userId);
                    GameServerLoginCompleted();                    
                }
                else
                {
                    GameServerLoginFailed(response);
                }
            });
        }


        void GameServerLoginCompleted()
        {
#if UNITY_IOS
            CrittercismIOS.EndTransaction("Login");
            if (UnityEngine.PlayerPrefs.GetInt(PlayerPrefKeys.AGE_CHECK_KEY, 0) == 1)
            {
                CrittercismIOS.SetUsername(Jalnodor.Player.UserDataModel.instance.userId);
                CrittercismIOS.SetOptOut(false);
            }
            else
            {
                CrittercismIOS.SetOptOut(true);
            }
#endif
                AppHub.eventDispatcher.Dispatch(SocialSetupEvents.FACEBOOK_STATE_CHANGE);

                AppHub.eventDispatcher.AddListener(PlayerStorageEvents.SYNC_ALL_COMPLETE, SyncUserDataDone);
                AppHub.eventDispatcher.Dispatch(PlayerStorageEvents.SYNC_ALL);

                MatchManager.Instance.skillModel.SetPlayer(UserDataModel.instance.userId);

                Complete();
        }

        void GameServerLoginFailed(AbstractGameServerResponse response)
        {
            AppHub.eventDispatcher.Dispatch(GameServerEvents.ERROR, response);
            AppHub.eventDispatcher.Dispatch(LoginEvents.LOGIN_GAMESERVER_ERROR);
            Complete();
#if UNITY_IOS
            CrittercismIOS.FailTransaction("Login");
            CrittercismIOS.LeaveBreadcrumb("Login_failed");
#endif
        }

        void SyncUserDataDone(object obj)
        {
            AppHub.eventDispatcher.RemoveListener(PlayerStorageEvents.SYNC_ALL_COMPLETE, SyncUserDataDone);
            AppHub.eventDispatcher.AddListener(FacebookEvents.GET_FACEBOOK_ALL_DATA_COMPLETE, GetUserFacebookDataDone);
            AppHub.eventDispatcher.Dispatch(FacebookEvents.GET_FACEBOOK_ALL_DATA);                
        }

        void GetUserFacebookDataDone(object obj)
        {
            AppHub.eventDispatcher.RemoveListener(FacebookEvents.GET_FACEBOOK_ALL_DATA_COMPLETE, GetUserFacebookDataDone);
            AppHub.eventDispatcher.Dispatch(LoginEvents.LOGIN_GAMESERVER_COMPLETE, this);
        }
    }
}
