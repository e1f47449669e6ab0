/*
 * Shows the out-of-coins screen, which slides up from below and offers a coin pack, a friends
 * button and a rewarded video, choosing which ones are visible from the active NEC config and the
 * stored age check. While the screen is open it takes over purchase success from the PurchaseQueue
 * and listens for refill-timer and top-bar events. BeginTransitionOut hands these back, so the two
 * transitions must run as a pair. When an ad is requested the view registers itself as the ad
 * listener. A reward credits coins, queues a RewardView and closes through the queued close
 * delegate or the main menu. A failure swaps the ad button to its not-available text.
 */
using System;
using System.Collections;
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using DG.Tweening;

using TMPro;
using Squash;
using Squash.Services.IAP;
using Jalnodor.EventSystem;
using Jalnodor.Services.Localization;
using Jalnodor.Squash.Configurations;
using Jalnodor.Squash.Services.ViewManager;
using Jalnodor.Libraries.StoreFront;
using Jalnodor.Libraries.Magic.MoreFunAdAPI;

namespace Jalnodor.Squash.Game
{

	public class NotEnoughCoinsView : SquashView, IMoreFunAdAPIListener
	{
		[SerializeField] TextMeshProUGUI _playerBackroll;
		[SerializeField] LocalizedTextMeshProUGUI _timerTitleText;
		[SerializeField] TextMeshProUGUI _timerText;

		[SerializeField] StoreButtonController _storeButton;

		[SerializeField] GameObject _facebookButton;

		[SerializeField] GameObject _watchAdButton;
		[SerializeField] LocalizedTextMeshProUGUI _watchAdTitleText;
		[SerializeField] TextMeshProUGUI _watchAdSubText;
		[SerializeField] StringEnums _watchAdTextStringKey;
		[SerializeField] TextMeshProUGUI _watchAdNotAvailableText;

		[SerializeField] TimerView _refillTimerView;

		DisplayQueueDelegate _onClosed;
		/// <summary>
		/// Once OnAdFailed sets this, OnWatchAdButtonPressed does nothing; OnAdFailed is the only
		/// writer in this class.
		/// </summary>
		bool adFailed;
		/// <summary>
		/// Set only by OnAdSucceed, and read after the post-dismiss delay to report the ad as
		/// watched or closed.
		/// </summary>
		private bool _adDidReward;

		/// <summary>
		/// True from the ad request until a skip, failure or reward callback; while it is true the
		/// close, buy and ask-friends presses are ignored.
		/// </summary>
		private bool _watchingAd;

		public NotEnoughCoinsView()
		{
		}

		protected override void BeginTransitionIn()
		{
			// The active NEC is read once here and used for button setup, visibility and reward
			// text, so all of them describe the same config.
			var currentNEC = NECConfig.GetActiveNEC();
			base.BeginTransitionIn();
			// Starts one layer height below its resting place and tweens to y = 0 over 0.4 s;
			// top-bar wiring waits for OnInTransitionComplete.
			gameObject.transform.localPosition = new Vector3(0f, -GetHeightOfLayer(), 0f);
			gameObject.transform.DOLocalMoveY(0f, 0.4f).OnComplete(OnInTransitionComplete);
			AppHub.eventDispatcher.AddListener(FreemiumEvents.REFILL_SETCOUNTDOWN_TIMER, OnSetRefillTimer);
			AppHub.eventDispatcher.Dispatch(TopBarEvents.SHOW);
			AppHub.eventDispatcher.Dispatch(FreemiumEvents.SET_STATE, FreemiumBarState.OFF_SCREEN);
			_playerBackroll.text = AppHub.playerStorage.Inventory.GetItemAmount(InventoryType.COINS).ToString();
			AppHub.freemiumModel.UpdateRefill();
			SetupStoreButton(currentNEC);
			// Purchase handling moves from the PurchaseQueue to OnPurchaseSuccess while this view
			// is open. BeginTransitionOut reverses both; an unpaired opening would leave the
			// handler subscribed twice the next time.
			PurchaseQueue.Instance.DetatchListeners();
			AppHub.storeFront.OnPurchaseSuccess += OnPurchaseSuccess;

            // If no rewarded video is ready now, the ad button switches to its not-available text
            // and later presses are blocked.
            if (!MoreFunAdAPI.rewardedVideoAdReady)
            {
                OnAdFailed();
            }

			_storeButton.gameObject.SetActive(currentNEC.nec_coin_pack_active);
			_facebookButton.SetActive(currentNEC.nec_facebook_active);
			_watchAdButton.SetActive(currentNEC.nec_watch_ad_active);

			// An AGE_CHECK_KEY of 0, including a key that was never stored, takes the young-player
			// branches. There the friends button is always hidden, and the ad button is hidden
			// unless underThirteenAds is set.
			bool isYoungAgeCheck = PlayerPrefs.GetInt(PlayerPrefKeys.AGE_CHECK_KEY, 0) == 0;
			bool underThirteenAds = SquashManifest.Instance.gameSettings.underThirteenAds;
			if (isYoungAgeCheck && !underThirteenAds)
			{
				_facebookButton.SetActive(false);
				_watchAdButton.SetActive(false);
			}
			else if (isYoungAgeCheck && underThirteenAds)
			{
				_facebookButton.SetActive(false);
			}
			else
			{

                // Only this branch fills the sub text; {0} becomes the first ad reward item's
                // amount, so an amount of 25 puts "25" in its place. The list needs at least one
                // item.
                string adValue = LocalizationManager.GetStringForKey(_watchAdTextStringKey);
                _watchAdSubText.text = adValue.Replace("{0}", currentNEC.nec_ad_reward.items[0].amount + "");
			}
			AppHub.soundManager.CreateSound(Sounds.MenuTransition).Play();
		}

		protected override void BeginTransitionOut()
		{
			base.BeginTransitionOut();
			// Listeners added during the in-transition are removed before sliding down, so no
			// top-bar press or timer update reaches the view once it starts leaving.
			AppHub.eventDispatcher.RemoveListener(TopBarEvents.BUTTON_PRESSED, OnTopBarButtonPress);
			AppHub.eventDispatcher.RemoveListener(FreemiumEvents.REFILL_SETCOUNTDOWN_TIMER, OnSetRefillTimer);
			PurchaseQueue.Instance.AttachListeners();
			AppHub.storeFront.OnPurchaseSuccess -= OnPurchaseSuccess;
			gameObject.transform.DOLocalMoveY(-GetHeightOfLayer(), 0.4f).OnComplete(OnTransitionComplete);
		}

		protected void OnInTransitionComplete()
        {
			// The top bar shows only a close button. Its listener is added after the slide-in, so
			// a press cannot arrive mid-animation.
			TopBarButtonState[] newStates = new TopBarButtonState[2] { TopBarButtonState.OFF, TopBarButtonState.CLOSE };
			AppHub.eventDispatcher.Dispatch(TopBarEvents.CHANGE_TOP_BAR_STATE, newStates);
			AppHub.eventDispatcher.AddListener(TopBarEvents.BUTTON_PRESSED, OnTopBarButtonPress);
			OnTransitionComplete();
		}

		public override void UpdateView(object data)
        {
			base.UpdateView(data);
			var itemData = data as ViewDisplayQueueItem;
			// A match opens this view with no data; closing then goes to the main menu.
			_onClosed = itemData != null ? itemData.onClosed : null;



		}

		/// <summary>
		/// Closes through the delegate from UpdateView or, when there is none, opens the main menu;
		/// ignored while an ad is playing.
		/// </summary>
		private void OnTopBarButtonPress(object obj)
        {
			if (!_watchingAd)
			{
				if (_onClosed != null)
				{
					_onClosed();
				}
				else
				{
					AppHub.viewManager.AddView(View.MainMenu);
				}
				AppHub.soundManager.CreateSound(Sounds.ButtonClicked).Play();
			}
		}

		public void OnAskFriendsButtonPressed()
        {
			if (!_watchingAd)
			{
				AppHub.soundManager.CreateSound(Sounds.ButtonClicked).Play();
			}
		}

		public void OnBuyCoinsButtonPressed(ActionData actionData)
        {
			if (!_watchingAd)
			{
				AppHub.actionConstructor.PerformAction(actionData);
				AppHub.soundManager.CreateSound(Sounds.ButtonClicked).Play();
			}
		}

		/// <summary>
		/// Any successful purchase while the view is open closes it the same way the close button
		/// does.
		/// </summary>
		private void OnPurchaseSuccess(string productID, ProductData product, bool isRestoring) {
			if (_onClosed != null) {
				_onClosed();
			} else {
				AppHub.viewManager.AddView(View.MainMenu);
			}
		}

		private void SetupStoreButton(NECConfig nec)
		{
			// The second argument is looked up in the manifest's buttonDictionary, keyed by the
			// coin pack's buttonData; presses route to OnBuyCoinsButtonPressed.
			_storeButton.SetupButton(nec.nec_coin_pack.buttonData, SquashManifest.Instance.buttonDictionary[nec.nec_coin_pack.buttonData], OnBuyCoinsButtonPressed, 0);
			_storeButton.SetupStoreValues(nec.nec_coin_pack);
		}

		/// <summary>
		/// Timer text and title show only when obj is a TimerModel, the timer view exists, refill
		/// is active and the timer reports ACTIVE; every other case hides them. The coin balance is
		/// refreshed on each call.
		/// </summary>
		private void OnSetRefillTimer(object obj)
        {
			var timerModel = obj as TimerModel;
			if (timerModel != null && _refillTimerView != null)
			{
				if (AppHub.freemiumModel.IsRefillActive())
				{
					_refillTimerView.SetupTimer(timerModel.startTime, timerModel.endTime);

					switch (_refillTimerView.timerModel.timerState)
					{
						case TimerState.WAITING:
							_timerText.transform.gameObject.SetActive(false);
							_timerTitleText.transform.gameObject.SetActive(false);
						break;
						case TimerState.ACTIVE:
							_timerText.transform.gameObject.SetActive(true);
							_timerTitleText.transform.gameObject.SetActive(true);
						break;
						case TimerState.ELAPSED:
						default:
							_timerText.transform.gameObject.SetActive(false);
							_timerTitleText.transform.gameObject.SetActive(false);
							break;
					}
				}
				else {
					_timerText.transform.gameObject.SetActive(false);
					_timerTitleText.transform.gameObject.SetActive(false);
					// With refill inactive, the timer view is reset with a start and end of 0.
					_refillTimerView.SetupTimer(0, 0);
				}
			}
			else {
				_timerText.transform.gameObject.SetActive(false);
				_timerTitleText.transform.gameObject.SetActive(false);
			}
			_playerBackroll.text = AppHub.playerStorage.Inventory.GetItemAmount(InventoryType.COINS).ToString();
		}

		/// <summary>
		/// The view registers as the ad listener before requesting the ad, so the reward and
		/// failure callbacks below reach it; analytics records the start with the main-layer view.
		/// </summary>
		public void OnWatchAdButtonPressed()
        {
			if (!adFailed)
			{
                _watchingAd = true;
			    MoreFunAdAPI.listener = this;
			    MoreFunAdAPI.ShowRewardedVideoAd(AdPlacementKeys.REWARD_VIDEO_ADS);
                AppHub.soundManager.CreateSound(Sounds.ButtonClicked).Play();
				AppHub.analyticsManager.StartWatchAd("incentivized", AppHub.viewManager.GetViewOnLayer(Layer.Main));
			}
		}

        #region MORE FUN AD API INTERFACE METHODS

        public void OnAdLoaded()
        {
			
		}
		                

		public void OnAdFailedToLoad()
		{
			OnAdFailed();
			_watchingAd = false;

			
		}

        public void OnAdShown()
        {
			
		}

        public void OnAdSkipped(MoreFunAdAPISkipReason reason)
        {
			_watchingAd = false;
		}

		public void OnRewardedVideoAdSkipped(MoreFunAdAPISkipReason reason)
        {
			_watchingAd = false;
		}

        public void OnAdDismissed()
        {
			
		}

        public void OnAdClicked()
        {
			
		}

        public void OnRewardedVideoAdLoaded()
        {
			
		}

        public void OnRewardedVideoAdFailedToLoad()
        {
			OnAdFailed();
			
		}

        public void OnRewardedVideoAdFailedToPlay()
        {
			OnAdFailed();
		}

        public void OnRewardedVideoAdShown()
        {
			
		}

        /// <summary>
        /// Analytics is not finished at once. The coroutine waits first, so a reward callback that
        /// arrives within the delay is still reported as watched.
        /// </summary>
        public void OnRewardedVideoAdDismissed()
        {
			StartCoroutine(WaitABitAndThenCheckForRewards());
		}

		/// <summary>
		/// Reports watched, with the coin type and first reward amount, if OnAdSucceed ran within
		/// the wait; otherwise it reports closed. It only logs and grants nothing.
		/// </summary>
		System.Collections.IEnumerator WaitABitAndThenCheckForRewards()
		{
			yield return new WaitForSeconds(SquashManifest.Instance.gameSettings.adWaitForRewardedTime);
			if (_adDidReward)
			{
				AppHub.analyticsManager.FinishWatchAd("incentivized", "watched", InventoryType.COINS.Value, NECConfig.GetActiveNEC().nec_ad_reward.items[0].amount.ToString());
			}
			else
			{
				AppHub.analyticsManager.FinishWatchAd("incentivized", "closed");
			}
		}

		public void OnRewardedVideoAdClicked()
        {
		}

        public void OnRewardedVideoAdWillLeaveApplication()
        {
		}

        public void OnRewardedVideoAdShouldReward()
        {
			OnAdSucceed();
		}

        #endregion
        /// <summary>
        /// Clears the ad flags, queues a RewardView with the ad reward config and credits only the
        /// first reward item's amount as coins with source "ads". It then asks storage to sync and
        /// closes like the close button.
        /// </summary>
        private void OnAdSucceed()
        {
            var currentNEC = NECConfig.GetActiveNEC();

			_adDidReward = true;
            _watchingAd = false;
			AppHub.viewManager.EnqueuePreDisplayView(View.RewardView, currentNEC.nec_ad_reward);
			AppHub.playerStorage.Inventory.AddToItem(InventoryType.COINS, currentNEC.nec_ad_reward.items[0].amount, "ads");
            AppHub.eventDispatcher.Dispatch(PlayerStorageEvents.SYNC_INVENTORY);

			if (_onClosed != null) {
				_onClosed();
			} else {
                AppHub.viewManager.AddView(View.MainMenu);
			}
		}

		/// <summary>
		/// Replaces the ad button's title and sub text with the not-available text and logs the
		/// outcome as no ad. It runs on opening without a ready ad, and on load or play failure.
		/// </summary>
		private void OnAdFailed()
        {
			_watchingAd = false;
			_watchAdNotAvailableText.gameObject.SetActive(true);
			_watchAdSubText.gameObject.SetActive(false);
			_watchAdTitleText.gameObject.SetActive(false);
			adFailed = true;
			AppHub.analyticsManager.FinishWatchAd("incentivized", "no ad");
		}

	}
}
