/*
 * Bonus round offer screen. Start reads the trigger type. An AD trigger shows ad art and makes
 * Play show a rewarded video; any other trigger shows play art, and the game model decides whether
 * Decline appears. Without an ad, Play opens the in-game view. With an ad, the view registers
 * itself as the ad listener; after the ad is dismissed it waits a configured delay, then opens the
 * in-game view only if the reward callback has fired. Any ad failure disables Play with a no-ads
 * label. Decline ends the game unless an ad is showing.
 */
using Jalnodor.Libraries.Magic.MoreFunAdAPI;
using Jalnodor.Services.Localization;
using Jalnodor.Squash.Configurations;
using Jalnodor.Squash.Services.ViewManager;
using System.Collections;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace Jalnodor.Squash.Game
{
    public class BonusRoundView : SquashView, IMoreFunAdAPIListener
    {
        private const float ANIM_LENGTH = 0.4f;

        [SerializeField] private GameObject adText;
        [SerializeField] private GameObject adLogo;
        [SerializeField] private GameObject playLogo;
        [SerializeField] private GameObject declineButton;
        [SerializeField] private LocalizedTextMeshProUGUI descriptionText;
        [SerializeField] private GameObject playButtonObject;

        /// <summary>
        /// Set only in Start; true only for the AD trigger.
        /// </summary>
        private bool _buttonWillShowAd;
        /// <summary>
        /// True from the moment the ad is shown until a failure, a skip, or the end of the
        /// post-dismiss wait; while true, Decline is ignored.
        /// </summary>
        private bool _isShowingAd;
        /// <summary>
        /// Set only by OnRewardedVideoAdShouldReward and read after the dismiss delay.
        /// </summary>
        private bool _adDidReward;

        private void Start()
        {
            BonusRoundConfiguration bonusRoundType = MatchManager.Instance.currentGameModel.GetBonusRoundTrigger();

            if (bonusRoundType == BonusRoundConfiguration.AD)
            {
                adText.SetActive(true);
                adLogo.SetActive(true);
                playLogo.SetActive(false);

                _buttonWillShowAd = true;
                declineButton.SetActive(true);

                descriptionText.stringKey = StringEnums.BONUS_TEXT_AD;
            }
            else
            {
                adText.SetActive(false);
                adLogo.SetActive(false);
                playLogo.SetActive(true);

                declineButton.SetActive(MatchManager.Instance.currentGameModel.CanBonusRoundBeDeclined());
                _buttonWillShowAd = false;

                if (bonusRoundType == BonusRoundConfiguration.TIE)
                {
                    descriptionText.stringKey = StringEnums.BONUS_TEXT_TIE;
                }
                else
                {
                    descriptionText.stringKey = StringEnums.BONUS_TEXT_ALWAYS;
                }
            }

            // Both top-bar buttons are hidden and the freemium bar is moved off screen, while the
            // top bar itself is shown.
            TopBarButtonState[] states = {TopBarButtonState.HIDDEN, TopBarButtonState.HIDDEN};
            AppHub.eventDispatcher.Dispatch(TopBarEvents.CHANGE_TOP_BAR_STATE, states);
            AppHub.eventDispatcher.Dispatch(TopBarEvents.SHOW);
            AppHub.eventDispatcher.Dispatch(FreemiumEvents.SET_STATE, FreemiumBarState.OFF_SCREEN);
        }

        public void GUI_PlayButtonPressed()
        {
            AppHub.soundManager.CreateSound(Sounds.ButtonClicked).Play();

            if (_buttonWillShowAd)
            {
                // Ads play only when the stored age check is 1 or the settings allow ads for
                // under-thirteens; otherwise _isShowingAd stays false.
                if (PlayerPrefs.GetInt(PlayerPrefKeys.AGE_CHECK_KEY, 0) == 1 || SquashManifest.Instance.gameSettings.underThirteenAds)
                {
                    if (MoreFunAdAPI.rewardedVideoAdReady)
                    {
                        _isShowingAd = true;
                        // The listener is set before the ad is shown, so the ad's callbacks reach
                        // this view.
                        MoreFunAdAPI.listener = this;
                        MoreFunAdAPI.ShowRewardedVideoAd(AdPlacementKeys.REWARD_VIDEO_ADS);
                        AppHub.analyticsManager.StartWatchAd("incentivized", AppHub.viewManager.GetViewOnLayer(Layer.Main));
                    }
                }

                // This covers both an age-check refusal and an ad that is not ready: the button
                // becomes a disabled "no ads" label.
                if (_isShowingAd == false)
                {
                    playButtonObject.GetComponentInChildren<LocalizedTextMeshProUGUI>().stringKey = StringEnums.NEC_NOADSAVAILABLE;
                    playButtonObject.GetComponentInChildren<LocalizedTextMeshProUGUI>().ForceUpdateText();
                    playButtonObject.GetComponent<Button>().interactable = false;
                }
            }
            else
            {
                AppHub.viewManager.AddView(View.InGameView);
            }
        }

        public void GUI_DeclineButtonPressed()
        {
            AppHub.soundManager.CreateSound(Sounds.ButtonClicked).Play();

            if (_isShowingAd)
            {
                return;
            }

            // Decline is ignored while an ad is showing; otherwise it completes the current game.
            MatchManager.Instance.currentGameModel.GameComplete();
        }

        protected override void BeginTransitionIn()
        {
            // The view starts one layer height below and slides up over 0.4 s; on the way out it
            // slides up by the same height.
            gameObject.transform.localPosition = new Vector3(0.0f, -(int)GetHeightOfLayer(), 0.0f);
            gameObject.transform.DOLocalMoveY(0.0f, ANIM_LENGTH).OnComplete(OnTransitionComplete);
        }

        protected override void BeginTransitionOut()
        {
            gameObject.transform.DOLocalMoveY((int)GetHeightOfLayer(), ANIM_LENGTH).OnComplete(OnTransitionComplete);
        }

        public void OnAdLoaded() { }

        public void OnAdFailedToLoad() { }

        public void OnAdShown() { }

        public void OnAdDismissed() { }

        public void OnAdClicked() { }

        public void OnRewardedVideoAdLoaded() { }

        public void OnRewardedVideoAdFailedToLoad()
        {
            // Handled the same way as no ad being available when Play was pressed.
            _isShowingAd = false;
            AppHub.analyticsManager.FinishWatchAd("incentivized", "no ad");
            playButtonObject.GetComponentInChildren<LocalizedTextMeshProUGUI>().stringKey = StringEnums.NEC_NOADSAVAILABLE;
            playButtonObject.GetComponentInChildren<LocalizedTextMeshProUGUI>().ForceUpdateText();
            playButtonObject.GetComponent<Button>().interactable = false;
        }

        public void OnRewardedVideoAdFailedToPlay()
        {
            // Handled the same way as a load failure.
            _isShowingAd = false;
            AppHub.analyticsManager.FinishWatchAd("incentivized", "no ad");
            playButtonObject.GetComponentInChildren<LocalizedTextMeshProUGUI>().stringKey = StringEnums.NEC_NOADSAVAILABLE;
            playButtonObject.GetComponentInChildren<LocalizedTextMeshProUGUI>().ForceUpdateText();
            playButtonObject.GetComponent<Button>().interactable = false;
        }

        public void OnRewardedVideoAdShown() { }

        public void OnRewardedVideoAdDismissed()
        {
            StartCoroutine(WaitABitAndThenCheckForRewards());
        }

        private IEnumerator WaitABitAndThenCheckForRewards()
        {
            // Waiting adWaitForRewardedTime before reading _adDidReward means a reward callback
            // that arrives during the wait still counts.
            yield return new WaitForSeconds(SquashManifest.Instance.gameSettings.adWaitForRewardedTime);
            _isShowingAd = false;

            if (_adDidReward)
            {
                AppHub.viewManager.AddView(View.InGameView);

                AppHub.analyticsManager.FinishWatchAd("incentivized", "watched", "bonus");
            }
            else
            {
                AppHub.analyticsManager.FinishWatchAd("incentivized", "closed");
            }
        }

        public void OnRewardedVideoAdClicked() { }

        public void OnRewardedVideoAdWillLeaveApplication() { }

        public void OnRewardedVideoAdShouldReward()
        {
            _adDidReward = true;
        }

        public void OnAdSkipped(MoreFunAdAPISkipReason reason)
        {
            // A skip only clears the showing flag, which lets Decline work again; the Play button
            // is left as it is.
            _isShowingAd = false;
        }

        public void OnRewardedVideoAdSkipped(MoreFunAdAPISkipReason reason)
        {
            // Same handling as OnAdSkipped.
            _isShowingAd = false;
        }
    }
}
