/*
 * Logs the player in to the game server, optionally linking a Facebook account. Execute clears the
 * local inbox, tournament goals and match data, then identifies the device as a guest, either
 * logging in with a stored install ID or registering a new one. When Facebook is requested, it
 * then logs in to Facebook and asks the server which user owns that Facebook account. It then
 * either logs in with Facebook, merging the current user when none is connected, or raises an
 * account-conflict event. Each ending path dispatches an event and calls Complete.
 */
using Jalnodor.GameServer.Enums;
using Jalnodor.GameServer.Responses;
using Jalnodor.GameServer.Services;
using Jalnodor.Player;
using Jalnodor.Squash.Config;
using Jalnodor.Squash.Game;
using Jalnodor.Squash.Util;

using Jalnodor;
using UnityEngine;

namespace Jalnodor.Squash.Services.GameServer
{
	using Application = UnityEngine.Application;

    public class LoginCommand : Jalnodor.EventSystem.Command
	{
		/// <summary>
		/// Set from the Execute parameter. It decides whether a successful guest login continues
		/// into the Facebook flow, and whether the Facebook state-change event is sent at the end.
		/// </summary>
		private bool _loginWithFacebook;

		public LoginCommand() : base()
		{
		}

		public override void Execute(object param)
		{
			InboxModel.instance.ClearLocalMessages();
			TournamentView.ResetPersonalGoalsForAllTournaments();

			MatchManager.Instance.ClearAllMatchData(false);

			Delay();

			if (param != null)
			{
				// A null parameter leaves the flag false, so only the guest login runs.
				_loginWithFacebook = (bool)param;
			}

			CrittercismIOS.BeginTransaction(CrittercismConfig.TRANSACTION_LOGIN);

            IdentifyWithServer();
		}

		private void IdentifyWithServer()
		{
            // A stored install ID means this device registered before, so it logs in as that
            // guest; otherwise a new guest is registered. Both calls report to IdentifyCompleted.
            if( UserDataModel.instance.HasInstallId()) {	
			    GameServerService.LoginGuest(UserDataModel.instance.deviceInstallId, IdentifyCompleted);
            } else {
                GameServerService.RegisterGuest(IdentifyCompleted);
            }
		}

		private void IdentifyCompleted(LoginResponse response)
		{
			if (response.success)
			{				
				// The server's install ID and user ID replace the local ones before either branch,
				// so the Facebook login below sends the new install ID.
				UserDataModel.instance.deviceInstallId = response.installId;
				UserDataModel.instance.userId = response.userId;

				if (_loginWithFacebook)
				{
					LoginFacebookService();
				}
				else
				{
                    // Only the guest-only branch saves here; the Facebook branch stores its data
                    // through UpdateUserData after its own login.
                    UserDataModel.instance.SaveUserData();
					GameServerLoginCompleted();
				}
			}
			else
			{
				GameServerLoginFailed(response);
			}            
		}

		/// <summary>
		/// Support for user cancel of login screen
		/// </summary>
		private void LoginFacebookService()
		{
            // On Android, minimizing the app during Facebook login is treated as a cancel. The
            // listener is removed again when the login callback runs.
            if(Application.platform == RuntimePlatform.Android) {
                AppHub.eventDispatcher.AddListener(BaseEvents.ON_MINIMIZE, CancelFacebookLogin );
            }

            AppHub.facebookService.Login(( Jalnodor.Facebook.LoginResponse response ) => {
				if(Application.platform == RuntimePlatform.Android) {
                    AppHub.eventDispatcher.RemoveListener(BaseEvents.ON_MINIMIZE, CancelFacebookLogin );
                }
				if (response.isLoggedIn)
				{
					CheckFacebookAccountConflict();
				}
				else
				{
					AppHub.eventDispatcher.Dispatch(LoginEvents.LOGIN_FACEBOOK_ERROR);
					Complete();
				}
			}, false, new string[] { Jalnodor.Facebook.LoginPermissions.PUBLIC_PROFILE, Jalnodor.Facebook.LoginPermissions.USER_FRIENDS, Jalnodor.Facebook.LoginPermissions.EMAIL });
        }

		/// <summary>
		/// Support for user cancel of login screen
		/// </summary>
		private void CancelFacebookLogin(object obj)
		{
            AppHub.eventDispatcher.RemoveListener(BaseEvents.ON_MINIMIZE, CancelFacebookLogin);
		    AppHub.eventDispatcher.Dispatch(LoginEvents.LOGIN_FACEBOOK_ERROR);
		    Complete();
		}

		private void CheckFacebookAccountConflict()
		{
			// A conflict is possible only when the stored Facebook ID differs from the one just
			// logged in and this is not the first login.
			bool canHaveConflict = UserDataModel.instance.facebookUserId != AppHub.facebookService.userId && !UtilFunctions.IsFirstLogin();

			GameServerService.GetConnectedUsersForFacebookAccount(AppHub.facebookService.accessToken, (response) =>
				  {
					  // No user owns this Facebook account yet, so the current user ID is passed
					  // in to be merged with it.
					  if (string.IsNullOrEmpty(response.connectedUserId))
					  {
						  LoginGameServerFacebook(UserDataModel.instance.userId, false);
					  }
					  else
					  {
						  // If a Facebook ID is already stored, or no conflict is possible, it
						  // logs in with Facebook without merging. Otherwise both user IDs go to
						  // the conflict flow and this command completes.
						  if (!string.IsNullOrEmpty(UserDataModel.instance.facebookUserId) || !canHaveConflict)
						  {
						  	LoginGameServerFacebook(string.Empty, false);
						  }
						  else
						  {
							  ConflictDataModel data = new ConflictDataModel(response.connectedUserId, UserDataModel.instance.userId);
							  AppHub.eventDispatcher.Dispatch(LoginEvents.ACCOUNT_CONFLICT_START, data);
							  Complete();
						  }
					  }
				  });

			// Runs right after the request is sent, not in its callback. canHaveConflict was read
			// beforehand, so the pending check still sees the old first-login state.
			UtilFunctions.SetToNotFirstLogin();
		}

		private void LoginGameServerFacebook(string userIdToMerge, bool forceMergeAccounts)
		{

			GameServerService.LoginFacebook(AppHub.facebookService.accessToken, UserDataModel.instance.deviceInstallId, userIdToMerge, forceMergeAccounts, (LoginResponse response) =>
			{
				if (response.success)
				{
					string facebookUserId = AppHub.facebookService.userId;
					UserDataModel.instance.UpdateUserData(facebookUserId, response.installId, response.userId, true);
					GameServerLoginCompleted();
				}
				else
				{
					GameServerLoginFailed(response);
				}
			});
		}

		private void GameServerLoginCompleted()
		{
			// Closes the login transaction that Execute started.
			CrittercismIOS.EndTransaction(CrittercismConfig.TRANSACTION_LOGIN);

			// Only have Crit login if they have passed the age gate
			if(PlayerPrefs.GetInt(PlayerPrefKeys.AGE_CHECK_KEY, 0) == 1) {
				CrittercismIOS.SetUsername(UserDataModel.instance.userId);
				CrittercismIOS.SetOptOut(false);
			} else {
				CrittercismIOS.SetOptOut(true);
			}

            if (_loginWithFacebook)
            {
                AppHub.eventDispatcher.Dispatch(SocialSetupEvents.FACEBOOK_STATE_CHANGE);
            }

			// Points the skill model at the final user ID; after a Facebook login this is the ID
			// returned by that login.
			MatchManager.Instance.skillModel.SetPlayer( UserDataModel.instance.userId );

			AppHub.eventDispatcher.Dispatch(LoginEvents.LOGIN_GAMESERVER_COMPLETE, this);
			Complete();
		}

		/// <summary>
		/// Failure path for both guest and Facebook logins. The general error carries the response,
		/// a login-specific error follows, and the transaction is marked failed.
		/// </summary>
		private void GameServerLoginFailed(AbstractGameServerResponse response)
		{
			AppHub.eventDispatcher.Dispatch(GameServerEvents.ERROR, response);
			AppHub.eventDispatcher.Dispatch(LoginEvents.LOGIN_GAMESERVER_ERROR);
			Complete();
			CrittercismIOS.FailTransaction(CrittercismConfig.TRANSACTION_LOGIN);
			CrittercismIOS.LeaveBreadcrumb(CrittercismConfig.BREADCRUMB_LOGIN_FAILED);
		}
	}
}
