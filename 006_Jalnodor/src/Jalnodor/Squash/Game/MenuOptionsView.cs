/*
 * Options menu screen that shows a close button, follows a restore-purchases flow and returns to
 * whichever view opened it. UpdateView stores the ViewReturnAndInputData that OnTopBarButtonPress
 * later uses to go back. BeginTransitionIn adds the restore-event listeners and the store's
 * purchase-failure callback, and BeginTransitionOut removes them, so they act only from entry to
 * exit. While a restore runs, a game-server error listener and the spinner are active. Completion,
 * a purchase failure or a server error each remove that listener and hide the spinner.
 */
using UnityEngine;
using Jalnodor;
using Jalnodor.Libraries.StoreFront;
using Jalnodor.Squash.Configurations;
using Jalnodor.Squash.Services.ViewManager;

namespace Jalnodor.Squash.Game
{
    public class MenuOptionsView : MenuBaseView
    {
		private ViewReturnAndInputData _returnData;

		private bool _didRestorePurchase;
		/// <summary>
		/// When set, the next top-bar press opens the main menu instead of the stored return view,
		/// and the flag is cleared. Nothing in this class sets it to true.
		/// </summary>
		public bool _didChangeAccounts = false;

        public MenuOptionsView()
        {
        }

		override protected void OnTopBarsSlideInComplete()
		{
			base.OnTopBarsSlideInComplete();
			// Left slot off, right slot a close button.
			TopBarButtonState[] tobButtonState = { TopBarButtonState.OFF, TopBarButtonState.CLOSE };
			AppHub.eventDispatcher.Dispatch(TopBarEvents.CHANGE_TOP_BAR_STATE, tobButtonState);
		}

		override protected void OnTransitionComplete() 
		{
			base.OnTransitionComplete();
			_scrollRect.enabled = false;
		}

		public override void UpdateView(object data)
		{
			base.UpdateView(data);
			_returnData = data as ViewReturnAndInputData;
		}

		override protected void OnTopBarButtonPress(object obj)
		{
			if (_didChangeAccounts)
			{
				_didChangeAccounts = false;
				AppHub.viewManager.AddView(View.MainMenu);
			}
			else
			{
				TopBarButtonPressData data = obj as TopBarButtonPressData;
				if(data != null)
				{
					// _returnData is whatever UpdateView last received cast to
					// ViewReturnAndInputData. Any press payload of the right type goes back to it.
					_returnData.ReturnToView();
				}
			}
		}

		override protected void BeginTransitionIn() {
			base.BeginTransitionIn();
			AppHub.eventDispatcher.AddListener(global::Squash.Services.IAP.IAPEvents.RESTORE_PURCHASES_STARTED, OnStartRestorePurchases);
			AppHub.eventDispatcher.AddListener(global::Squash.Services.IAP.IAPEvents.RESTORE_PURCHASES_COMPLETE, OnRestorePurchasesComplete);
			AppHub.storeFront.OnPurchaseFailed += OnPurchaseFailed;
			
			AppHub.eventDispatcher.Dispatch(FreemiumEvents.SET_STATE, FreemiumBarState.ON_SCREEN);
			AppHub.eventDispatcher.Dispatch(TopBarEvents.SHOW);
		}
		
		override protected void BeginTransitionOut() {
			base.BeginTransitionOut();
			AppHub.eventDispatcher.RemoveListener(global::Squash.Services.IAP.IAPEvents.RESTORE_PURCHASES_STARTED, OnStartRestorePurchases);
			AppHub.eventDispatcher.RemoveListener(global::Squash.Services.IAP.IAPEvents.RESTORE_PURCHASES_COMPLETE, OnRestorePurchasesComplete);
			AppHub.storeFront.OnPurchaseFailed -= OnPurchaseFailed;
		}

		private void OnStartRestorePurchases(object obj)
		{
			_didRestorePurchase = false;
			// The server-error listener exists only for the duration of a restore; each way the
			// restore can end removes it again.
			AppHub.eventDispatcher.AddListener(Services.GameServer.GameServerEvents.ERROR, OnGameServerError);
			AppHub.eventDispatcher.Dispatch(SpinnerEvents.SHOW);
		}

		private void OnRestorePurchasesComplete(object param)
		{
			AppHub.eventDispatcher.RemoveListener(Services.GameServer.GameServerEvents.ERROR, OnGameServerError);
			AppHub.eventDispatcher.Dispatch(SpinnerEvents.HIDE);
			AppHub.eventDispatcher.Dispatch(PlayerStorageEvents.SYNC_INVENTORY);
			
			// Unboxing cast, so the payload must be a boxed bool; any other type throws
			// InvalidCastException.
			bool canShowReward = (bool)param;
			
			if (canShowReward)
			{
				_didRestorePurchase = false;
				// Copied to a local so the reward callback reopens the options view with the same
				// return data it had when the reward was queued.
				ViewReturnAndInputData data = _returnData;

				// The reward view shows restore_purchase_reward. When its queue item finishes, the
				// callback re-adds the options view.
				ViewDisplayQueueItem item = new ViewDisplayQueueItem(SquashManifest.Instance.genericRewards.restore_purchase_reward, () =>
				{
					AppHub.viewManager.AddView(View.MenuOptions, data);
				});
				SquashManifest.Instance.genericRewards.restore_purchase_reward.displayLocation = "none";
								
				AppHub.viewManager.AddView(Services.ViewManager.View.RewardView, item);
			}
		}
		
		private void OnPurchaseFailed(string productID, ProductData product, FailReason reason, bool isRestoring) 
		{
			// This runs for any purchase failure while the view is subscribed, whether or not
			// isRestoring is set.
			AppHub.eventDispatcher.RemoveListener(Services.GameServer.GameServerEvents.ERROR, OnGameServerError);
			AppHub.eventDispatcher.Dispatch(SpinnerEvents.HIDE);
		}
		
		private void OnGameServerError(object obj)
		{
			AppHub.eventDispatcher.RemoveListener(Services.GameServer.GameServerEvents.ERROR, OnGameServerError);
			AppHub.eventDispatcher.Dispatch(SpinnerEvents.HIDE);
		}
    }
}
