/*
 * Runs the launch loading screen: it slides in from below, plays a numbered intro animation,
 * advances a progress bar as loading commands report completion, plays its outro, then slides up
 * out of view. BeginTransitionIn registers all ten event listeners and BeginTransitionOut removes
 * them, so the handlers only fire while the screen is active. OnFinishedAnimation drives the
 * sequence: each call performs the step held in _introSequence and advances it. Those calls come
 * from timed rotation tweens and from the FINISHED_TITLE_MOVE and FINISHED_PROGRESS_BAR_DISPLAY
 * events. A force-update event freezes the sequence.
 */
using DG.Tweening;
using Jalnodor.Services.Localization;
using Jalnodor.Squash.Configurations;
using Jalnodor.Squash.Services;
using Jalnodor.Squash.Services.GameServer;
using Jalnodor.Squash.Services.ViewManager;
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;

namespace Jalnodor.Squash.Game
{
    public class LoadingScreenView : SquashView
    {
        /// <summary>
        /// Sentinel for _introSequence. Once it is set, OnFinishedAnimation does nothing and stops
        /// counting.
        /// </summary>
        private const int _INTRO_SEQUENCE_FORCE_UPDATE = -1;

        [SerializeField]
        private Animator _backgroundAnimator;
        [SerializeField]
        private Animator _titleLogoAnimator;
        [SerializeField]
        private Animator _logosAnimator;
        [SerializeField]
        private Animator _legalTextAnimator;

        [SerializeField]
        private ProgressBar _progressBarView;
        [SerializeField]
        private Animator _progressTextAnimator;
        [SerializeField]
        private LocalizedTextMeshProUGUI _loadingText;
        /// <summary>
        /// Indexed by _textSequence, which grows by one with each UPDATE_PROGRESS_MESSAGE.
        /// </summary>
        [SerializeField]
        private List<StringEnums> _loadingStringEnums;

        /// <summary>
        /// Each entry is one loading step's share of the bar. They reach the progress bar, which
        /// keeps running totals, only when there are one to four entries.
        /// </summary>
        [SerializeField]
        private List<float> _loadingPercentages;

        /// <summary>
        /// Passed to DOTween as the duration in seconds of both the slide in and the slide out.
        /// </summary>
        [SerializeField]
        private float _transitionMoveSpeed;

        /// <summary>
        /// Indices 0 to 3 are read, so at least four entries are needed. Entry 2 is split evenly
        /// over two steps.
        /// </summary>
        [SerializeField]
        private List<float> animationStepTimes = new List<float>();

        [SerializeField]
        private TextMeshProUGUI _versionText;

        #region Private Member Variables
        private int _introSequence;
        private int _textSequence;

        private LoadingProgressSteps _currentStep;
        #endregion

        #region Unity Calls
        /// <summary>
        /// Static, so the launch ad placement fires at most once per run of the app across all
        /// instances of this view.
        /// </summary>
        private static bool hasShownLaunchUpsight = false;

        public void Start()
        {
            AppHub.viewManager.AddView(View.TopBar);
            SpriteSubstituter.RefreshAllAssets();
        }
        #endregion

        #region Transition Calls
        protected override void BeginTransitionIn()
        {
            if (_versionText != null)
                _versionText.text = CurrentBundleVersion.version;

            gameObject.transform.localPosition = new Vector3(0, -GetHeightOfLayer(), 0);
            gameObject.transform.DOLocalMoveY(0, _transitionMoveSpeed).OnComplete(OnTransitionInComplete);

            AppHub.eventDispatcher.AddListener(LoadingEvents.LOADING_PART_COMPLETED, OnLoadingPartDone);
            AppHub.eventDispatcher.AddListener(LoginEvents.LOGIN_GAMESERVER_COMPLETE, OnLoadingPartDone);

            AppHub.eventDispatcher.AddListener(LoadingEvents.BELTEZA_ASSET_BUNDLE_DOWNLOADS_PROGRESS_UPDATE, OnBELTEZAProgressUpdate);
            AppHub.eventDispatcher.AddListener(LoadingEvents.BELTEZA_ASSET_BUNDLE_DOWNLOADS_SUCCESS, OnBELTEZABundleDownloadsComplete);

            AppHub.eventDispatcher.AddListener(MenuEvents.FORCE_UPDATE_SHOW, OnForceUpdate);

            AppHub.eventDispatcher.AddListener(GameServerEvents.ERROR, OnGameServerError);

            AppHub.eventDispatcher.AddListener(LoadingEvents.FINISHED_TITLE_MOVE, OnFinishedAnimationSequenceStep);
            AppHub.eventDispatcher.AddListener(LoadingEvents.FINISHED_PROGRESS_BAR_DISPLAY, OnFinishedAnimationSequenceStep);
            AppHub.eventDispatcher.AddListener(LoadingEvents.UPDATE_PROGRESS_MESSAGE, OnUpdateMessage);

            _backgroundAnimator.SetTrigger("FadeIn");
            if (_loadingPercentages.Count > 0 && _loadingPercentages.Count <= 4)
            {
                for (int i = 0; i < _loadingPercentages.Count; i++)
                {
                    _progressBarView.SetupProgressBar(_loadingPercentages[i]);
                }
            }
            else
            {

            }
            // When this tween completes after animationStepTimes[0] seconds, its callback runs
            // step 0.
            transform.DORotate(Vector3.zero, animationStepTimes[0]).OnComplete(AnimationStepComplete);

        }

        protected override void BeginTransitionOut()
        {
            if (!hasShownLaunchUpsight && SquashManifest.Instance.gameSettings.showUpsightMoreFunOnLaunch)
            {
                hasShownLaunchUpsight = true;
                AppHub.upsightWrapper.TriggerPlacement(AdPlacementKeys.LAUNCH_MORE_FUN);
            }
            gameObject.transform.DOLocalMoveY(GetHeightOfLayer(), _transitionMoveSpeed).OnComplete(OnTransitionComplete);



            AppHub.eventDispatcher.RemoveListener(LoadingEvents.LOADING_PART_COMPLETED, OnLoadingPartDone);
            AppHub.eventDispatcher.RemoveListener(LoginEvents.LOGIN_GAMESERVER_COMPLETE, OnLoadingPartDone);

            AppHub.eventDispatcher.RemoveListener(LoadingEvents.BELTEZA_ASSET_BUNDLE_DOWNLOADS_PROGRESS_UPDATE, OnBELTEZAProgressUpdate);
            AppHub.eventDispatcher.RemoveListener(LoadingEvents.BELTEZA_ASSET_BUNDLE_DOWNLOADS_SUCCESS, OnBELTEZABundleDownloadsComplete);

            AppHub.eventDispatcher.RemoveListener(MenuEvents.FORCE_UPDATE_SHOW, OnForceUpdate);

            AppHub.eventDispatcher.RemoveListener(GameServerEvents.ERROR, OnGameServerError);

            AppHub.eventDispatcher.RemoveListener(LoadingEvents.FINISHED_TITLE_MOVE, OnFinishedAnimationSequenceStep);
            AppHub.eventDispatcher.RemoveListener(LoadingEvents.FINISHED_PROGRESS_BAR_DISPLAY, OnFinishedAnimationSequenceStep);
            AppHub.eventDispatcher.RemoveListener(LoadingEvents.UPDATE_PROGRESS_MESSAGE, OnUpdateMessage);
        }
        #endregion

        #region Overrides
        protected override void OnTransitionInComplete()
        {
            base.OnTransitionInComplete();

            // The key defaults to 1 and is set to 0 right after. So MoreFun is skipped on the
            // first launch and shown on each later one.
            if (PlayerPrefs.GetInt(PlayerPrefKeys.MOREFUN_FIRST_LAUNCH, 1) == 0)
            {
                MoreFun.ShowOnLaunch();
            }

            PlayerPrefs.SetInt(PlayerPrefKeys.MOREFUN_FIRST_LAUNCH, 0);

            // ShowLoadingViewCommand waits for this event before it reports loading started and
            // completes.
            AppHub.eventDispatcher.Dispatch(LoadingEvents.LOADING_VIEW_ENTERING);
        }
        #endregion

        #region Splash Screen Animation
        public void OnFinishedAnimationSequenceStep(object obj)
        {
            OnFinishedAnimation();
        }

        public void AnimationStepComplete() {
            OnFinishedAnimation();
        }

        /// <summary>
        /// Ends the transition at once and freezes the intro sequence so no later step runs.
        /// </summary>
        public void OnForceUpdate(object obj)
        {
            OnTransitionComplete();
            _introSequence = _INTRO_SEQUENCE_FORCE_UPDATE;
        }

        public void OnUpdateMessage(object obj)
        {
            OnLoadingPartStarted();
            _textSequence++;
        }

        /// <summary>
        /// Steps 0, 2, 5 and 6 start no timer, so the next step waits for FINISHED_TITLE_MOVE or
        /// FINISHED_PROGRESS_BAR_DISPLAY. The progress bar raises the latter when its scale-in
        /// ends, when it is full and when its fade-out ends, which matches steps 2, 5 and 6.
        /// </summary>
        public void OnFinishedAnimation()
        {
            switch (_introSequence)
            {
                case _INTRO_SEQUENCE_FORCE_UPDATE:
                    break;
                case 0:
                    AppHub.eventDispatcher.Dispatch(TopBarEvents.SHOW_TITLE_TEXT);
                    break;
                case 1:
                    _titleLogoAnimator.SetTrigger("FadeIn");
                    transform.DORotate(Vector3.zero, animationStepTimes[1]).OnComplete(AnimationStepComplete);
                    break;
                case 2:
                    _progressBarView.ScaleIn();
                    _progressTextAnimator.SetTrigger("FadeIn");
                    _logosAnimator.SetTrigger("FadeIn");
                    break;
                case 3:
                    _legalTextAnimator.SetTrigger("FadeIn");
                    // Entry 2 is halved over steps 3 and 4 before the splash is marked finished at
                    // step 5.
                    transform.DORotate(Vector3.zero, animationStepTimes[2] / 2f).OnComplete(AnimationStepComplete);
                    break;
                case 4:
                    transform.DORotate(Vector3.zero, animationStepTimes[2] / 2f).OnComplete(AnimationStepComplete);
                    break;
                case 5:
                    // The bar starts filling only from here, and the static flag is set to show
                    // that the screen has animated in.
                    _progressBarView.FinishedSplashAnimation();
                    WaitForLoadingScreenAnimatedIn.IsLoadingScreenAnimatedIn = true;

                    break;
                case 6:
                    _logosAnimator.SetTrigger("FadeOut");
                    _legalTextAnimator.SetTrigger("FadeOut");
                    _progressTextAnimator.SetTrigger("FadeOut");

                    _progressBarView.FadeOut();
                    break;
                case 7:
                    _titleLogoAnimator.SetTrigger("FadeOut");
                    transform.DORotate(Vector3.zero, animationStepTimes[3]).OnComplete(AnimationStepComplete);
                    break;
                case 8:
                    AppHub.eventDispatcher.Dispatch(TopBarEvents.MOVE_TITLE_TEXT_TO_TOP);
                    AppHub.eventDispatcher.Dispatch(LoadingEvents.LOADING_PROGRESS_BAR_DONE);
                    break;
                default:
                    break;
            }

            // Keeps the -1 sentinel from counting back up to 0.
            if (_introSequence != _INTRO_SEQUENCE_FORCE_UPDATE)
            {
                _introSequence++;
            }
        }

        public void OnGameServerError(object obj)
        {
            AppHub.eventDispatcher.Dispatch(MenuEvents.LOADING_SCREEN_ERROR);
            AppHub.eventDispatcher.Dispatch(TopBarEvents.MOVE_TITLE_TEXT_TO_TOP);
        }



        #endregion

        #region Progress Bar
        public void OnLoadingPartStarted()
        {
            // The list needs an entry for every message raised, since the index grows with each
            // one.
            _loadingText.stringKey = _loadingStringEnums[_textSequence];
            _loadingText.ForceUpdateText();
        }

        public void OnBELTEZAProgressUpdate(object obj)
        {
            // The payload scales step 1's range. With thresholds 0.25 and 0.6, a progress of 0.5
            // targets 0.25 + 0.35 × 0.5 = 0.425.
            float progress = (float)obj;
            _progressBarView.UpdateProgressBar(1, progress);
        }

        public void OnBELTEZABundleDownloadsComplete(object obj)
        {
            // Unsubscribes first, so a repeated success event is not handled again.
            AppHub.eventDispatcher.RemoveListener(LoadingEvents.BELTEZA_ASSET_BUNDLE_DOWNLOADS_SUCCESS, OnBELTEZABundleDownloadsComplete);
            OnLoadingPartDone(obj);
        }

        public void OnLoadingPartDone(object obj)
        {
            // The step is chosen by the runtime type of the payload, so senders must pass the
            // finished command object. Unknown types leave the bar unchanged.
            Type commandType = obj.GetType();


            if (commandType == typeof(GetServerTimeCommand))
            {
                _currentStep = LoadingProgressSteps.BASE_CLIENT_INIT;
                _progressBarView.UpdateProgressBar((int)LoadingProgressSteps.BASE_CLIENT_INIT);
            }

            if (commandType == typeof(BELTEZABundleDownloadCommand))
            {
                _currentStep = LoadingProgressSteps.BELTEZA_DOWNLOAD;
                _progressBarView.UpdateProgressBar((int)LoadingProgressSteps.BELTEZA_DOWNLOAD);
            }
            else if (commandType == typeof(LoginCommand))
            {
                _currentStep = LoadingProgressSteps.BASE_LOGIN;
                _progressBarView.UpdateProgressBar((int)LoadingProgressSteps.BASE_LOGIN);
            }
            else if (commandType == typeof(SyncAllPlayerData))
            {
                // Syncing an existing player and setting up a new one both map to the same step.
                _currentStep = LoadingProgressSteps.SYNC_PLAYER_INFO;
                _progressBarView.UpdateProgressBar((int)LoadingProgressSteps.SYNC_PLAYER_INFO);
            }
            else if (commandType ==  typeof(InitializeNewPlayerCommand))
            {
                _currentStep = LoadingProgressSteps.SYNC_PLAYER_INFO;
                _progressBarView.UpdateProgressBar((int)LoadingProgressSteps.SYNC_PLAYER_INFO);
            }
        }
        #endregion
    }
}
