/*
 * Shows the categories of a match's first round before play and can offer a rewarded video that
 * swaps the match for a newly prepared one. UpdateView stores the match index, Start builds the
 * list from MatchManager, and the same SetupView runs again after a swap. Flags keep play, back
 * and a non-debug ad apart: after play, back and the ad are ignored; after back, play and the ad
 * are ignored; while an ad is pending, play and back are ignored. A reward runs PREPARE_MATCH,
 * then MatchesPrepared, then GetMatchDetails, and each listener removes itself when it fires.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using Jalnodor.Download.Responses;
using Jalnodor.EventSystem;
using Jalnodor.Libraries.Magic.Analytics;
using Jalnodor.Libraries.Magic.MoreFunAdAPI;
using Jalnodor.Squash.Configurations;
using Jalnodor.Squash.Extensions;
using Jalnodor.Squash.Game;
using Jalnodor.Squash.Services.GameServer;
using Jalnodor.Squash.Services.ViewManager;
using Jalnodor.Squash.Util;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Jalnodor.Services.Localization;

namespace Jalnodor.Squash.Game
{  
    public class PreviewListView : SquashView, IMoreFunAdAPIListener
    {
        [SerializeField]
        private TextMeshProUGUI viewTitle;

        [SerializeField]
        private ScrollRect scrollRect;

        public GameObject categoryListElementPrefab;
        public GameObject categoryListContentObject;

        [SerializeField]
        private GameObject watchAdSectionObject;

		[SerializeField]
		private TextMeshProUGUI adDialogLabel;

        [SerializeField]
		private Button adDialogButton;

        /// <summary>
        /// Set from the ad request until the SDK reports the ad shown, dismissed, skipped or
        /// failed.
        /// </summary>
        private bool _isWatchingAnAd = false;

		/// <summary>
		/// Set once and never cleared in this class, so whichever of play or back comes first locks
		/// out the other for the life of the view.
		/// </summary>
		private bool _hasPressedPlay = false;
		private bool _hasPressedBack = false;
        private float _changeListValue = 0f;

        private int matchIndex;
        private GameMatchModel _matchData;
        private RegularMatchConfig _matchConfig;
        /// <summary>
        /// Cleared on each ad press and set by the reward callback. It is read after dismissal to
        /// choose the analytics outcome and to decide whether to refresh the ad section.
        /// </summary>
        private bool _adDidReward = false;

        [SerializeField]
        private LocalizedTextMeshProUGUI challengeName;


        /// <summary>
        /// Shows the ad section even when no ad is ready, and makes the ad button grant the reward
        /// at once, before the play and back checks.
        /// </summary>
        public static bool DEBUG_forceAdView = false;

        /// <summary>
        /// Relies on UpdateView having already set matchIndex; if it has not, index 0 is used.
        /// </summary>
        void Start()
        {
			SetupView();
        }

        public override void UpdateView(object data)
        {
            base.UpdateView(data);

            matchIndex = (int)data;
        }

        private void SetupView()
        {
            _matchData = MatchManager.Instance.GetMatchData(matchIndex);

            // Removes rows from a previous build, since SetupView also runs after a swap.
            foreach (Transform child in categoryListContentObject.transform)
            {
                Destroy(child.gameObject);
            }

            CategoryListDetails round = _matchData.matchDetails.matchDetails.rounds[0];

            viewTitle.text = round.title;

            int colourIndex = 0;

            for (int i = 0; i < round.categories.Count; i++)
            {
                GameObject go = Instantiate(categoryListElementPrefab);
                go.GetComponentInChildren<TextMeshProUGUI>().enableAutoSizing = true;
                go.GetComponentInChildren<TextMeshProUGUI>().text =
                    "<size=36.8>" + (i + 1) + ".</size> " + round.categories[i].title;

                GradientController gc = go.GetComponentInChildren<GradientController>();

                if (gc != null)
                {
                    gc.colourOne = round.colourList[colourIndex].startColour;
                    gc.colourTwo = round.colourList[colourIndex].endColour;
                }
                
                go.transform.SetParent(categoryListContentObject.transform);
                // SetParent keeps the world scale, so the local scale is reset here to undo the
                // new parent's scaling.
                go.transform.localScale = Vector3.one;

                // Colours cycle, so with three entries the rows use 0, 1, 2, 0, 1 and so on; an
                // empty colourList with any category makes the modulo throw.
                colourIndex = ++colourIndex % round.colourList.Count;
            }

            scrollRect.verticalNormalizedPosition = 1.0f;

            _matchConfig = MatchManager.Instance.GetGameConfigForMatchIndex(matchIndex);

            if (_matchConfig != null)
            {
                _changeListValue = _matchConfig.gameTypeConfig.flowData.changeList;
                SetWatchAdChances();

                // Set only when a config exists, since the key comes from it.
                challengeName.stringKey = (ConvertEnum.ConvertStringToEnum(_matchConfig.gameTypeConfig.challengeName));

                // Runs after SetWatchAdChances so that this game type's roll is stored before the
                // section reads it.
                SetupAdViewSection();
            }
            else
            {
                watchAdSectionObject.SetActive(false);
            }

			AppHub.eventDispatcher.Dispatch(FreemiumEvents.SET_STATE, FreemiumBarState.OFF_SCREEN);
            
            TopBarButtonState [] states = new TopBarButtonState[]
            {
                TopBarButtonState.BACK,
                TopBarButtonState.OFF
            };

            AppHub.eventDispatcher.Dispatch(TopBarEvents.CHANGE_TOP_BAR_STATE, states);
        }

		/// <summary>
		/// The section is hidden when the age-check preference is unset or 0 and under-thirteen ads
		/// are off, or when the game type's stored roll is not 1. Otherwise it is shown only if a
		/// rewarded video is ready or the debug flag is set. This also reruns after ad failures and
		/// after unrewarded dismissals.
		/// </summary>
		private void SetupAdViewSection()
		{
			if (PlayerPrefs.GetInt(PlayerPrefKeys.AGE_CHECK_KEY, 0) == 0)
			{
				if (!SquashManifest.Instance.gameSettings.underThirteenAds)
				{
					watchAdSectionObject.SetActive(false);
					return;
				}
			}

			if (!UtilFunctions.DoesPlayerPrefEqual(_matchConfig.gameTypeConfig.gameType, 1))
			{
				watchAdSectionObject.SetActive(false);
				return;
			}

			if(MoreFunAdAPI.rewardedVideoAdReady || DEBUG_forceAdView)
			{
				watchAdSectionObject.SetActive(true);
                // Re-enabled because GUI_WatchAdPressed disables the button while an ad is
                // requested.
                adDialogButton.interactable = true;
			}
			else
			{
				watchAdSectionObject.SetActive(false);
			}
		}

        public void GUI_PlayButtonPressed()
        {
            AppHub.soundManager.CreateSound(Sounds.ButtonClicked, true).Play(false);

            if (_isWatchingAnAd || _hasPressedBack) return;
            _hasPressedPlay = true;
            MatchManager.Instance.ShowInGameView(matchIndex);
        }

        public void GUI_WatchAdPressed()
        {
            AppHub.soundManager.CreateSound(Sounds.ButtonClicked, true).Play(false);
            _adDidReward = false;
            // The debug path skips the play and back checks and goes straight to the reward; the
            // reward flow hides the spinner later.
            if(DEBUG_forceAdView)
            {
                AppHub.eventDispatcher.Dispatch(SpinnerEvents.SHOW);
                OnRewardedVideoAdShouldReward();
                return;
            }

			if (_hasPressedPlay || _hasPressedBack)
				return;

            adDialogButton.interactable = false;
			_isWatchingAnAd = true;
            // The static listener is set before the ad is shown so that the SDK callbacks reach
            // this view.
            MoreFunAdAPI.listener = this;
            MoreFunAdAPI.ShowRewardedVideoAd(AdPlacementKeys.REWARD_VIDEO_ADS);
            AppHub.analyticsManager.StartWatchAd("incentivized", AppHub.viewManager.GetViewOnLayer(Jalnodor.Squash.Services.ViewManager.Layer.Main));
            AppHub.eventDispatcher.Dispatch(SpinnerEvents.SHOW);
        }

        /// <summary>
        /// Rolls once while the game type's preference equals 0. With chanceToChangeList 0.3, a
        /// roll of 0.25 stores 1 and offers the ad, while a roll of 0.7 stores -1 and keeps the
        /// section hidden until a successful swap stores 0 again.
        /// </summary>
        private void SetWatchAdChances()
        {
            if(UtilFunctions.DoesPlayerPrefEqual(_matchConfig.gameTypeConfig.gameType, 0))
            {
                float random = UnityEngine.Random.RandomRange(0f, 1f);

                if (random < _matchConfig.gameTypeConfig.chanceToChangeList)
                {
                    PlayerPrefs.SetInt(_matchConfig.gameTypeConfig.gameType, 1);
                }
                else
                {
                    PlayerPrefs.SetInt(_matchConfig.gameTypeConfig.gameType, -1);
                }
            }
        }

        /// <summary>
        /// Subscribed only between BeginTransitionIn and BeginTransitionOut. Payloads that are not
        /// TopBarButtonPressData are ignored, and any accepted press, even the right button, sets
        /// _hasPressedBack.
        /// </summary>
        public void BackButtonPressed(object obj)
        {
			AppHub.soundManager.CreateSound(Sounds.ButtonClicked, true).Play(false);

            if (_isWatchingAnAd || _hasPressedPlay) return;
            TopBarButtonPressData data = obj as TopBarButtonPressData;
            if (data != null)
            {
				_hasPressedBack = true;

                // Destinations are tried in this order: menu options for the right button, the
                // description page when the config says "on", the tournament screen when a
                // tournament id is set, and otherwise the main menu.
                if (data.rightButtonPressed)
                {
                    AppHub.viewManager.AddReturnableView(Jalnodor.Squash.Services.ViewManager.View.MenuOptions);
                }
                else if (_matchConfig.gameTypeConfig.flowData.showDescriptionPage.EqualsNoCase("on"))
                {
                    AppHub.viewManager.AddView(Jalnodor.Squash.Services.ViewManager.View.GameModeDescriptionView, matchIndex);
                }
                else if (!string.IsNullOrEmpty(_matchConfig.gameTypeConfig.tournamentId))
                {
                    MatchManager.Instance.ShowTournamentScreen(matchIndex);
                }
                else
                {
                    AppHub.viewManager.AddView(Jalnodor.Squash.Services.ViewManager.View.MainMenu);
                }
            }
        }

        protected override void BeginTransitionIn()
        {
            AppHub.soundManager.CreateSound(Sounds.MenuTransition, true).Play(false);
            AppHub.eventDispatcher.Dispatch(TopBarEvents.SHOW);

			AppHub.eventDispatcher.AddListener(TopBarEvents.BUTTON_PRESSED, BackButtonPressed);

            // Starts one layer height below its place and slides up over 0.4 seconds.
            transform.localPosition = new Vector3(0, -GetHeightOfLayer(), 0.0f);

			transform.DOLocalMoveY(0f, 0.4f).OnComplete(OnTransitionComplete);
        }

        protected override void BeginTransitionOut()
        {
            AppHub.soundManager.CreateSound(Sounds.MenuTransition, true).Play(false);

			AppHub.eventDispatcher.RemoveListener(TopBarEvents.BUTTON_PRESSED, BackButtonPressed);

			transform.DOLocalMoveY(-GetHeightOfLayer(), 0.4f).OnComplete(OnTransitionComplete);
        }

        #region MoreFun
        public void OnAdLoaded()
        {
        }

        public void OnAdFailedToLoad()
        {
        }

        public void OnAdShown()
        {
        }

        public void OnAdDismissed()
        {
            _isWatchingAnAd = false;
        }

        public void OnAdClicked()
        {
        }

        public void OnRewardedVideoAdLoaded()
        {
        }

        /// <summary>
        /// Refreshing the section hides it unless a video is ready or debug is on; the spinner
        /// shown when the button was pressed is hidden here.
        /// </summary>
        public void OnRewardedVideoAdFailedToLoad()
        {
			SetupAdViewSection();
			_isWatchingAnAd = false;
			AppHub.analyticsManager.FinishWatchAd("incentivized", "no ad", null, null);
			AppHub.eventDispatcher.Dispatch(SpinnerEvents.HIDE);
		}

		public void OnRewardedVideoAdFailedToPlay()
        {
			SetupAdViewSection();
			_isWatchingAnAd = false;
            AppHub.analyticsManager.FinishWatchAd("incentivized", "no ad", null, null);
            AppHub.eventDispatcher.Dispatch(SpinnerEvents.HIDE);
        }

        /// <summary>
        /// All sounds stay muted until the post-dismissal check decides whether to unmute them.
        /// </summary>
        public void OnRewardedVideoAdShown()
        {
            _isWatchingAnAd = false;
            AppHub.soundManager.MuteAllSounds(true);
        }

        public void OnRewardedVideoAdDismissed()
        {
           // The delay gives OnRewardedVideoAdShouldReward time to set _adDidReward before it is
           // read.
           StartCoroutine(WaitABitAndThenCheckForRewards());            
        }

        private IEnumerator WaitABitAndThenCheckForRewards()
        {
            yield return new WaitForSeconds(SquashManifest.Instance.gameSettings.adWaitForRewardedTime);
            _isWatchingAnAd = false;
            if (!_adDidReward)
            {
                // After a reward the section is not refreshed here, because GetMatchDetails
                // rebuilds the whole view.
                SetupAdViewSection();
            }

            // Unmutes only when the sound-effect mute preference is 0, which keeps the player's
            // own mute setting.
            int muteOn = PlayerPrefs.GetInt(Sounds.PLAYER_PREF_SOUNDEFFECT_MUTE, 0);
            if (muteOn == 0)
            {
                AppHub.soundManager.MuteAllSounds(false);
            }
            if(_adDidReward)
            {
                AppHub.analyticsManager.FinishWatchAd("incentivized", "watched", "list_update", null);
            }
            else
            {
                AppHub.analyticsManager.FinishWatchAd("incentivized", "closed", null, null);
            }

            AppHub.eventDispatcher.Dispatch(SpinnerEvents.HIDE);
        }

        public void OnRewardedVideoAdClicked()
        {
        }

        public void OnRewardedVideoAdWillLeaveApplication()
        {
        }

        /// <summary>
        /// Both listeners are added before PREPARE_MATCH is dispatched, so its completion events
        /// cannot be missed.
        /// </summary>
        public void OnRewardedVideoAdShouldReward()
        {
            MatchManager.Instance.UpdateMatchWeights(_matchConfig, _matchData);
            _adDidReward = true;

            AppHub.eventDispatcher.AddListener(GameEvents.PREPARE_MATCHES_COMPLETE, MatchesPrepared);
            AppHub.eventDispatcher.AddListener(GameEvents.MATCH_DETAILS_LOADED, GetMatchDetails);

            PrepareMatchData prepData = new PrepareMatchData(_matchData.matchConfigKey, _matchConfig);

            AppHub.eventDispatcher.Dispatch(GameEvents.PREPARE_MATCH, prepData);
        }

        private void MatchesPrepared(object data)
        {
            AppHub.eventDispatcher.RemoveListener(GameEvents.PREPARE_MATCHES_COMPLETE, MatchesPrepared);

            GameMatchModel eventData = data as GameMatchModel;

            // A null or non-GameMatchModel payload counts as a failure: the details listener is
            // removed as well and an error is raised.
            if (eventData == null)
            {
                AppHub.eventDispatcher.RemoveListener(GameEvents.MATCH_DETAILS_LOADED, GetMatchDetails);
                AppHub.eventDispatcher.Dispatch(SpinnerEvents.HIDE);
                AppHub.eventDispatcher.Dispatch(GameServerEvents.ERROR);
                return;
            }

            // matchIndex now names the new match while _matchData still holds the old one, and
            // GetMatchDetails compares the two.
            matchIndex = eventData.matchShell.matchIndex;

            // With the setting on, this view sends no request of its own and only waits for
            // MATCH_DETAILS_LOADED.
            if (!SquashManifest.Instance.gameSettings.matchRequestConfig.immediatelyFetchMatchDetailsAfterSuccessfulFindMatch)
            {
                MatchManager.Instance.FetchMatchDetails(matchIndex);
            }
        }

        public void GetMatchDetails(object obj)
        {
            AppHub.eventDispatcher.RemoveListener(GameEvents.MATCH_DETAILS_LOADED, GetMatchDetails);

            // The old ids are captured before _matchData is replaced, for the index check and the
            // list-update analytics.
            int oldIndex = _matchData.matchShell.matchIndex;

            string oldMatchID = _matchData.matchDetails.matchDetails.properties.matchID;
            string oldListID = _matchData.matchDetails.matchDetails.rounds[0].listID;
            
            GameMatchModel matchData = MatchManager.Instance.GetMatchData(matchIndex);

            if (matchData != null)
            {
                _matchData = matchData;

                // An unchanged index is treated as a failure: the old match is neither removed nor
                // redrawn.
                if (oldIndex == _matchData.matchShell.matchIndex)
                {
                    AppHub.eventDispatcher.Dispatch(SpinnerEvents.HIDE);
                    AppHub.eventDispatcher.Dispatch(GameServerEvents.ERROR);
                    return;
                }

                MatchManager.Instance.RemoveOldMatch(oldIndex);

                if (!string.IsNullOrEmpty(_matchConfig.gameTypeConfig.gameType))
                {
                    // Resetting the roll to 0 makes the SetupView below roll the ad chance again
                    // for the new match.
                    PlayerPrefs.SetInt(_matchConfig.gameTypeConfig.gameType, 0);
                }

                SetupView();

                string newMatchID = _matchData.matchDetails.matchDetails.properties.matchID;
                string newListID = _matchData.matchDetails.matchDetails.rounds[0].listID;
                AppHub.analyticsManager.ListUpdate(_matchConfig.gameTypeConfig.gameMode,
                                                   _matchConfig.gameTypeConfig.gameType, 
                                                   oldMatchID, newMatchID, newListID, oldListID);
                AppHub.eventDispatcher.Dispatch(SpinnerEvents.HIDE);
            }
            else
            {
                AppHub.eventDispatcher.Dispatch(SpinnerEvents.HIDE);
                AppHub.eventDispatcher.Dispatch(GameServerEvents.ERROR);
            }
        }
        
        /// <summary>
        /// Both skip callbacks clear the pending flag so that play and back work again.
        /// </summary>
        public void OnAdSkipped(MoreFunAdAPISkipReason reason)
        {
            _isWatchingAnAd = false;
        }

        public void OnRewardedVideoAdSkipped(MoreFunAdAPISkipReason reason)
        {
            _isWatchingAnAd = false;
        }


        #endregion
    }
}
