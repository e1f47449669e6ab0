/*
 * Toggles the Facebook connection. When logged in it dispatches a Facebook logout, otherwise a
 * game-server login. The flow then moves through events: a finished login triggers a full storage
 * sync, and a finished sync either fetches all Facebook data (after a login) or ends the action
 * (after a logout). Finished data or a login error ends the action. An account conflict hides the
 * bars and finishes only after the conflict view has been shown.
 */
using UnityEngine;
using Jalnodor.Http.Utils;
using Jalnodor.EventSystem;
using Jalnodor.Facebook;
using Jalnodor.Squash.Services.ViewManager;

namespace Jalnodor.Squash.Game
{
	public class FacebookButtonActionCommand : MutuallyExclusiveAction
	{
		private bool _isLoginCall;
		public FacebookButtonActionCommand() {}
		protected override void PerformAction (object param)
		{
			// The MutuallyExclusiveAction base checks isWaiting after PerformAction returns to
			// decide whether to hold the shared slot and start its timeout.
			Delay();
			RegisterListeners(true);	
			if(AppHub.facebookService.isLoggedIn)
			{
				AppHub.eventDispatcher.Dispatch(LoginEvents.LOGOUT_FACEBOOK);
			}
			else
			{
				_isLoginCall = true;
				// This listener is separate from the RegisterListeners set and is removed only in
				// OnLoginComplete.
				AppHub.eventDispatcher.AddListener(LoginEvents.LOGIN_GAMESERVER_COMPLETE, OnLoginComplete);
				AppHub.eventDispatcher.Dispatch(LoginEvents.LOGIN_GAMESERVER, true);
			}
		}

		public void OnLoginComplete(object obj)
		{
			AppHub.eventDispatcher.RemoveListener(LoginEvents.LOGIN_GAMESERVER_COMPLETE, OnLoginComplete);
			AppHub.eventDispatcher.Dispatch(PlayerStorageEvents.SYNC_ALL);
		}

		public void OnSyncAllComplete(object obj)
		{
			if(_isLoginCall)
				AppHub.eventDispatcher.Dispatch(FacebookEvents.GET_FACEBOOK_ALL_DATA);
			else
				FacebookActionComplete(obj);
		}

		public void FacebookActionComplete(object obj)
		{
			RegisterListeners(false);
			Complete();
		}
		public void FacebookAccountConflictStarted(object obj)
		{
			RegisterListeners(false);
			AppHub.eventDispatcher.Dispatch(FreemiumEvents.SET_STATE, FreemiumBarState.OFF_SCREEN);
			// Sends an array of two default TopBarButtonState values.
			TopBarButtonState[] params_ = new TopBarButtonState[2];
			AppHub.eventDispatcher.Dispatch(TopBarEvents.CHANGE_TOP_BAR_STATE, params_);
			// The listeners were removed above, so from here only ACCOUNT_CONFLICT_SHOWN moves the
			// action on.
			AppHub.eventDispatcher.AddListener(LoginEvents.ACCOUNT_CONFLICT_SHOWN, OnConflictTransitionIn);
		}

		private void OnConflictTransitionIn(object obj)
		{
			AppHub.eventDispatcher.RemoveListener(LoginEvents.ACCOUNT_CONFLICT_SHOWN, OnConflictTransitionIn);
			AppHub.viewManager.UpdateView(View.AccountConflictView, true);
			Complete();
		}

		/// <summary>
		/// The add set and the remove set list the same handlers, so a call with false undoes a
		/// call with true.
		/// </summary>
		private void RegisterListeners(bool isActive)
		{
			if(isActive)
			{
				AppHub.eventDispatcher.AddListener(FacebookEvents.GET_FACEBOOK_ALL_DATA_COMPLETE, FacebookActionComplete);
				AppHub.eventDispatcher.AddListener(PlayerStorageEvents.SYNC_ALL_COMPLETE, OnSyncAllComplete);
				AppHub.eventDispatcher.AddListener(LoginEvents.LOGIN_GAMESERVER_ERROR, FacebookActionComplete);
				AppHub.eventDispatcher.AddListener(LoginEvents.LOGIN_FACEBOOK_ERROR, FacebookActionComplete);
				AppHub.eventDispatcher.AddListener(LoginEvents.ACCOUNT_CONFLICT_START, FacebookAccountConflictStarted);
			}
			else
			{
				AppHub.eventDispatcher.RemoveListener(FacebookEvents.GET_FACEBOOK_ALL_DATA_COMPLETE, FacebookActionComplete);
				AppHub.eventDispatcher.RemoveListener(PlayerStorageEvents.SYNC_ALL_COMPLETE, OnSyncAllComplete);
				AppHub.eventDispatcher.RemoveListener(LoginEvents.LOGIN_GAMESERVER_ERROR, FacebookActionComplete);
				AppHub.eventDispatcher.RemoveListener(LoginEvents.LOGIN_FACEBOOK_ERROR, FacebookActionComplete);
				AppHub.eventDispatcher.RemoveListener(LoginEvents.ACCOUNT_CONFLICT_START, FacebookAccountConflictStarted);
			}
		}
	}
}
