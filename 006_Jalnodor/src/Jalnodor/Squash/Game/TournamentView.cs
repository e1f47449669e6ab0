/*
 * Drives the tournament screen. UpdateView reads the match index, falls back to the main menu when
 * no config exists, registers asset catalogs and builds the play button. It then starts an
 * asynchronous leaderboard fetch, and InitializeLeaderboard continues from its result. On success
 * the personal-goal bar and title bar are added, and either the leaderboard rows are built one per
 * frame or the unranked image is shown; each path then starts the base transition in. The
 * personal-goal reward animation runs at most once per instance. It needs both the ad step
 * (_entryAddComplete) and the transition step (_entryTransitionComplete) to be finished, in either
 * order. A static map keeps each tournament's last shown goal progress across view instances.
 */
using UnityEngine;
using UnityEngine.UI;
using Jalnodor.Squash.Game;
using Jalnodor.Services.Localization;
using System.Collections;
using System.Collections.Generic;
using System;
using Jalnodor.Squash.Services.ViewManager;
using Jalnodor.EventSystem;
using UnityEngine.Events;
using Jalnodor.Libraries.Magic.MoreFunAdAPI;
using Jalnodor.Squash.Configurations;
using Jalnodor.Squash;
using Jalnodor.Player;
using BELTEZA;
using DG.Tweening;

namespace Jalnodor.Squash.Game
{
    /// <summary>
    /// Passed when the screen is reopened from the not-enough-currency or reward flow. It carries
    /// the match index and marks the visit as a return.
    /// </summary>
    class TournamentUpdateViewData
    {
        public bool returnedToThisView = false;
        public int matchIndex = -1;

        public TournamentUpdateViewData(int matchIndex, bool returned)
        {
            this.matchIndex = matchIndex;
            returnedToThisView = returned;
        }
    }

    /// <summary>
    /// Snapshot of the tier and wins last shown for a tournament. InitPersonalGoals starts the goal
    /// view from it.
    /// </summary>
    class PersonalGoalProgress
    {
        public int initialTier = -1;
        public int initialWins = -1;

        public PersonalGoalProgress(int tier, int wins)
        {
            initialTier = tier;
            initialWins = wins;
        }
    }

    public class TournamentView : MenuBaseView
    {
        /// <summary>
        /// Fraction of the view's height by which the bottom panel is pushed down while hidden.
        /// </summary>
        [SerializeField]
        float _offScreenPercent = 0.4f;

        [SerializeField]
        GameObject bottomPanelObject;

        [SerializeField]
        Button _playButton;

        [SerializeField]
        Image _UnrankedImage;

        [SerializeField]
        GameObject _personalGoalsBarPrefab;

        [SerializeField]
        GameObject _leaderboardTitleBarPrefab;

        [SerializeField]
        GameObject _dynamicButtonPrefab;

        /// <summary>
        /// Both are captured once in Awake; the transition tweens move only the y coordinate
        /// between them.
        /// </summary>
        Vector3 _bottomBarOnScreenPosition;
        Vector3 _bottomBarOffScreenPosition;

        RegularMatchConfig _matchConfig;

        PersonalGoalsView _personalGoalsView = null;

        private int _matchIndex = -1;
        private string _tournamentId = String.Empty;
        private bool _returnedToThisView = false;

        /// <summary>
        /// Set by PopulateLeaderboard to the player's row within the built slice.
        /// InitButtonScrolling reads it, together with leaderboardSize, to choose the scroll
        /// position.
        /// </summary>
        private float centerLeaderboardPosition = 0.0f;
        private float leaderboardSize = 0.0f;

        /// <summary>
        /// Set by ShowUnrankedImage so that the next run of this class's BeginTransitionIn skips
        /// showing the spinner, once.
        /// </summary>
        private bool _dontShowSpinner = false;

        private float _playButtonHeight = 90f;
        /// <summary>
        /// The three flags gate PlayPersonalRewardAnimation: the ad step and the transition must
        /// both be done, and the animation must not have played yet.
        /// </summary>
        private bool _entryAddComplete = false;
        private bool _entryTransitionComplete = false;
        private bool _rewardAnimationWasPlayed = false;

        private Image _leaderboardTitleBackgroundImage = null;
        /// <summary>
        /// The goal tier stored before this visit's progress is recorded. It is used in the share
        /// link built in OnDisplayReward.
        /// </summary>
        private int _shareTier;

        /// <summary>
        /// Treats the panel's editor position as on-screen and computes an off-screen position
        /// lower by view height × _offScreenPercent. For example, a height of 1000 at 0.4 places it
        /// 400 units down. The panel then starts hidden there.
        /// </summary>
        public override void Awake()
        {
            RectTransform rectTransform = bottomPanelObject.GetComponent<RectTransform>();

            _bottomBarOnScreenPosition = new Vector3(rectTransform.localPosition.x, rectTransform.localPosition.y, rectTransform.localPosition.z);
            _bottomBarOffScreenPosition = new Vector3(rectTransform.localPosition.x, rectTransform.localPosition.y, rectTransform.localPosition.z);
            _bottomBarOffScreenPosition.y -= ((RectTransform)transform).GetHeight() * _offScreenPercent;

            bottomPanelObject.transform.localPosition = _bottomBarOffScreenPosition;
        }

        /// <summary>
        /// Static, so entries outlive a single view and are keyed by tournament id.
        /// </summary>
        static Dictionary<string, PersonalGoalProgress> _personalGoalProgressMap = new Dictionary<string, PersonalGoalProgress>();

        /// <summary>
        /// Dropping an entry makes the next InitPersonalGoals treat the current values as the
        /// starting point, so earlier progress is not replayed.
        /// </summary>
        public static void ResetPersonalGoals(string tournamentId)
        {
            _personalGoalProgressMap.Remove(tournamentId);
        }

        public static void ResetPersonalGoalsForAllTournaments()
        {
            _personalGoalProgressMap.Clear();
        }


        /// <summary>
        /// Registers the default catalog first and the tournament's own bundle second, under the
        /// same resource path. Both are registered before UpdateView looks up the unranked sprite.
        /// </summary>
        void SetupBelteza(string assetBundle)
        {
            string resourcePath = "CustomTournamentAssets";

            // the id for the default map is "customtournamentdefault"
            BELTEZASettings.instance.bundleManifest.RegisterCatalogToBundle(resourcePath, "customtournamentdefault", false);

            //then we register
            BELTEZASettings.instance.bundleManifest.RegisterCatalogToBundle(resourcePath, assetBundle, true);
        }

        /// <summary>
        /// Must receive either a TournamentUpdateViewData or a boxed int match index. Any other
        /// value, including null, makes the unboxing cast throw.
        /// </summary>
        public override void UpdateView(object data)
        {
            base.UpdateView(data);

            //reset the tournament match flag that causes a forced match when clicking play on the main menu. 
            //makes it so that if the player rematches a tournament, it won't force him back into a tournament match.
            MenuView.forceTournyMatchConfigGameInsteadOfMainMenu = string.Empty;

			if (data is TournamentUpdateViewData) 
			{
				var tourneyData = data as TournamentUpdateViewData;
				_returnedToThisView = tourneyData.returnedToThisView;
				_matchIndex = tourneyData.matchIndex;
			}
            else
            {
                _matchIndex = (int)data;
            }

            _matchConfig = MatchManager.Instance.GetGameConfigForMatchIndex(_matchIndex);

            // With no config, the current configuration key is stored so the main menu can force
            // that tournament match, and setup stops here.
            if(_matchConfig == null)
            {
                if(MatchManager.Instance.currentGameConfigurationKey != string.Empty)
                {
                    MenuView.forceTournyMatchConfigGameInsteadOfMainMenu = MatchManager.Instance.currentGameConfigurationKey;
                }

                AppHub.viewManager.AddView(View.MainMenu);
                return;
            }


            // In this branch no ad response is awaited: the ad step is marked complete at once and
            // the request flag is cleared so it runs only once.
            if (SquashManifest.Instance.gameSettings.notificationRequestActive)
            {
                //Ask for permission BEFORE the ad
                AppHub.notificationManager.AskForPermissions();

                //Jump right into playing personal goal animation
                AppHub.eventDispatcher.Dispatch(SquashAdEvents.MAIN_MENU_RESET);

                SquashManifest.Instance.gameSettings.notificationRequestActive = false;

                _entryAddComplete = true;
                PlayPersonalRewardAnimation();
            }
            else
            {
                // OnAdResponse removes this listener itself, so it fires once per visit.
                AppHub.eventDispatcher.AddListener(SquashAdEvents.MAIN_MENU_AD_RESPONSE, OnAdResponse);
                AppHub.eventDispatcher.Dispatch(SquashAdEvents.MAIN_MENU_ARRIVE);
            }



            _tournamentId = _matchConfig.gameTypeConfig.tournamentId;

			TournamentModel model = AppHub.tournamentManager.GetTournamentInfo(_tournamentId);

            SetupBelteza(model.assetBundle);

            // Only the first button model for the key is used. Cost text is shown only when the
            // first standard or sale cost has a positive quantity.
            List<ButtonModel> buttonModels = ButtonFactoryService.GetButtonModelsForKey(model.playButtonId);
            ButtonModel playButtonModel = null;
            if (buttonModels.Count > 0)
                playButtonModel = buttonModels[0];

            if( playButtonModel != null )
            {
                if( _matchConfig.costToEnter.standard.Count > 0)
                {
                    playButtonModel.costValue = _matchConfig.costToEnter.standard[0];

                    if ( playButtonModel.costValue.quantity > 0)
                    {
                        playButtonModel.showCostText = true;
                    }
                }

                if( _matchConfig.costToEnter.sale.Count > 0)
                {
                    playButtonModel.saleCostValue = _matchConfig.costToEnter.sale[0];

                    if ( playButtonModel.saleCostValue.quantity > 0)
                    {
                        playButtonModel.showSaleCost = true;
                    }
                }

                // A new button is instantiated under the bottom panel on each UpdateView call.
                GameObject prefab = Instantiate(_dynamicButtonPrefab) as GameObject;
                ButtonController controller = prefab.GetComponent<ButtonController>();

                // GUI_OnPlayPressed, added below, takes the press over from PerformButtonAction.
                prefab.GetComponent<ButtonController>().SetupButton(model.playButtonId, playButtonModel, PerformButtonAction);

                controller.AddListener(GUI_OnPlayPressed);

                RectTransform rectTransform = prefab.GetComponent<RectTransform>();

                rectTransform.SetParent(bottomPanelObject.transform, false);
                // Anchored to stretch across the panel's width on its vertical centre, with a
                // fixed 90-unit height.
                rectTransform.anchorMin = new Vector2(0, 0.5f);
                rectTransform.anchorMax = new Vector2(1, 0.5f);
                rectTransform.SetHeight(_playButtonHeight);
                rectTransform.anchoredPosition = new Vector2(0, 0);


            }

            // Completes asynchronously; InitializeLeaderboard receives the result and continues
            // building the screen.
            AppHub.tournamentManager.FetchLeaderboard(_tournamentId,InitializeLeaderboard);

            bool isRegistered = AppHub.tournamentManager.IsRegisteredForTournament(_tournamentId);
            // The unranked image shows for unregistered players and for personal-goal-only
            // matches. The prefab's own sprite stays unless a custom image name is set.
            if (!isRegistered || _matchConfig.gameTypeConfig.tournamentPersonalGoalOnly)
            {
                
                _UnrankedImage.gameObject.SetActive(true);
                if (!string.IsNullOrEmpty(model.unrankedImageName))
                {
                    
                    _UnrankedImage.overrideSprite = BELTEZA.Catalogs.CatalogUtility.GetResourceByName(model.unrankedImageName, true);
                }


            }
            else
            {
                _UnrankedImage.gameObject.SetActive(false);
            }


        }

        /// <summary>
        /// Ads are considered only when the age-check preference is 1 or under-thirteen ads are
        /// allowed. A non-null obj is read as the equipment-screen flag. The one-time first-return
        /// placement takes priority; otherwise an interstitial is shown on the equipment screen
        /// when an ad is ready and ad removal was not bought. A null obj can trigger only the
        /// one-time first-launch placement. When an interstitial starts, the ad callbacks below
        /// finish the ad step; otherwise it finishes here.
        /// </summary>
        public void OnAdResponse(object obj)
        {
            AppHub.eventDispatcher.RemoveListener(SquashAdEvents.MAIN_MENU_AD_RESPONSE, OnAdResponse);

            bool adAnimating = false;

            if (PlayerPrefs.GetInt(PlayerPrefKeys.AGE_CHECK_KEY, 0) == 1 || SquashManifest.Instance.gameSettings.underThirteenAds)
            {
                if (obj != null)
                {
                    // Throws if obj is not a boxed bool.
                    bool isEquipmentScreen = (bool)obj;

                    if (SquashManifest.Instance.gameSettings.upsightAfterFirstMatch && PlayerPrefs.GetInt(PlayerPrefKeys.UPSITE_FIRST_RETURN_SEEN, 0) == 0)
                    {
                        AppHub.upsightWrapper.TriggerPlacement(AdPlacementKeys.UPSIGHT_FIRST_RETURN);
                        PlayerPrefs.SetInt(PlayerPrefKeys.UPSITE_FIRST_RETURN_SEEN, 1);
                    }
                    else if (isEquipmentScreen && MoreFunAdAPI.adReady && !AppHub.playerStorage.Profile.HasPurchasedDisabledAds())
                    {
                        //force show an ad for first return flow
                        MoreFunAdAPI.listener = this;
                        MoreFunAdAPI.ShowAd(AdPlacementKeys.INTERSTITIAL_ADS);

                        AppHub.eventDispatcher.Dispatch(SquashAdEvents.MAIN_MENU_RESET);

                        AppHub.analyticsManager.StartWatchAd("interstitial", AppHub.viewManager.GetViewOnLayer(Layer.Main));
                        adAnimating = true;
                    }
                }
                else
                {
                    //Show upsight if the first time playing, but ad activity fails. 
                    if (PlayerPrefs.GetInt(PlayerPrefKeys.UPSITE_FIRST_LAUNCH_SEEN, 0) == 0)
                    {
                        AppHub.upsightWrapper.TriggerPlacement(AdPlacementKeys.UPSIGHT_FIRST_LAUNCH);
                        PlayerPrefs.SetInt(PlayerPrefKeys.UPSITE_FIRST_LAUNCH_SEEN, 1);
                    }
                }
            }




            if (!adAnimating)
            {
                _entryAddComplete = true;
                PlayPersonalRewardAnimation();
            }
        }


    protected override void SetupTopBars(MenuModel menu)
        {

            base.SetupTopBars(menu);

            // Requests the back and hamburger buttons; OnTopBarButtonPress handles their presses.
            TopBarButtonState[] buttons = new TopBarButtonState[] { TopBarButtonState.BACK, TopBarButtonState.HAMBURGER };
            AppHub.eventDispatcher.Dispatch(TopBarEvents.CHANGE_TOP_BAR_STATE, buttons);



        }

        /// <summary>
        /// The base transition is not started here. PopulateLeaderboard or ShowUnrankedImage starts
        /// it once the leaderboard result has arrived.
        /// </summary>
        protected override void BeginTransitionIn()
        {
            if (_dontShowSpinner)
            {
                _dontShowSpinner = false;
            }
            else
            {
                AppHub.eventDispatcher.Dispatch(SpinnerEvents.SHOW);
            }


            TransitionBottomBarIn();
        }

        /// <summary>
        /// Marks the transition step done and tries the animation. It also starts a timeout so the
        /// animation still runs when no ad callback arrives. The title background hidden in
        /// InitLeaderboardTitleBar is revealed here.
        /// </summary>
        protected override void OnTransitionInComplete()
        {
            base.OnTransitionInComplete();
            _entryTransitionComplete = true;
            PlayPersonalRewardAnimation();

            StartCoroutine(PlayPersonalAnimationAfterAdTimeout());

            if (_leaderboardTitleBackgroundImage != null)
            {
                _leaderboardTitleBackgroundImage.enabled = true;
            }

            AppHub.eventDispatcher.Dispatch(SpinnerEvents.HIDE);
        }

        /// <summary>
        /// Forces the ad step complete after the configured wait. The _rewardAnimationWasPlayed
        /// guard stops a second play if an ad callback already triggered it.
        /// </summary>
        private IEnumerator PlayPersonalAnimationAfterAdTimeout()
        {
            yield return new WaitForSeconds(SquashManifest.Instance.gameSettings.personalGoalAnimationTimeout);
            _entryAddComplete = true;
            PlayPersonalRewardAnimation();
        }

        /// <summary>
        /// The title background is hidden before the panel slides away.
        /// </summary>
        protected override void BeginTransitionOut()
        {
            if (_leaderboardTitleBackgroundImage != null)
            {
                _leaderboardTitleBackgroundImage.enabled = false;
            }

            TransitionBottomBarOut();

            base.BeginTransitionOut();
        }

        // A general rule is that if an ad fails for any reason, just try to move on with the first return flow.
        public override void OnAdDismissed()
        {
            base.OnAdDismissed();
            _entryAddComplete = true;
            PlayPersonalRewardAnimation();
        }

        /// <summary>
        /// Every ad outcome, success or not, marks the ad step complete and retries the animation.
        /// </summary>
        public override void OnAdFailedToLoad()
        {
            _entryAddComplete = true;
            PlayPersonalRewardAnimation();
        }

        public override void OnAdSkipped(MoreFunAdAPISkipReason reason)
        {
            _entryAddComplete = true;
            PlayPersonalRewardAnimation();
        }

        public override void OnRewardedVideoAdDismissed()
        {
            _entryAddComplete = true;
            PlayPersonalRewardAnimation();
        }

        public override void OnRewardedVideoAdFailedToLoad()
        {
            _entryAddComplete = true;
            PlayPersonalRewardAnimation();
        }

        public override void OnRewardedVideoAdSkipped(MoreFunAdAPISkipReason reason)
        {
            _entryAddComplete = true;
            PlayPersonalRewardAnimation();
        }



        /// <summary>
        /// Both tweens take 0.25 seconds and move only the panel's local y.
        /// </summary>
        public virtual void TransitionBottomBarIn()
        {
            bottomPanelObject.transform.DOLocalMoveY(_bottomBarOnScreenPosition.y, 0.25f).SetEase(Ease.OutSine);
        }
        public virtual void TransitionBottomBarOut()
        {
            bottomPanelObject.transform.DOLocalMoveY(_bottomBarOffScreenPosition.y, 0.25f).SetEase(Ease.OutSine);
        }

        /// <summary>
        /// Passes true on a first arrival and false when the screen was reopened from another flow.
        /// </summary>
        private void PlayPersonalRewardAnimation()
        {
            if (_entryAddComplete && _entryTransitionComplete && !_rewardAnimationWasPlayed && _personalGoalsView != null)
            {
                _rewardAnimationWasPlayed = true;
                _personalGoalsView.OnParentViewTransitionComplete(!_returnedToThisView);
            }
        }

        /// <summary>
        /// A right-button press opens options as a returnable view; any other press goes back to
        /// the main menu.
        /// </summary>
        protected override void OnTopBarButtonPress(object data)
        {

            TopBarButtonPressData buttonPress = data as TopBarButtonPressData;
            if (buttonPress != null)
            {
                if (buttonPress.rightButtonPressed)
                {
                    AppHub.viewManager.AddReturnableView(View.MenuOptions);
                }
                else
                {
                    AppHub.viewManager.AddView(View.MainMenu);

                }
            }


        }

        /// <summary>
        /// When inventory does not cover the match cost, the not-enough-currency view opens with a
        /// callback that reopens this screen as a return. Otherwise the start-game action is
        /// dispatched by name with the match index.
        /// </summary>
        public void GUI_OnPlayPressed()
        {
            AppHub.soundManager.CreateSound(Sounds.ButtonClicked, true).Play(false);

            //start the match
            if (_matchConfig != null)
            {
                if (!MatchManager.Instance.HasSufficientInventory(MatchManager.Instance.GetMatchCosts(_matchConfig)))
                {


                    ViewDisplayQueueItem queueItem = new ViewDisplayQueueItem(null, () =>
                    {
                        AppHub.viewManager.AddView(View.TournamentView,new TournamentUpdateViewData(_matchIndex,true));
                    });

                    AppHub.viewManager.AddView(View.NotEnoughCurrency, queueItem);
                }
                else
                {
                    ActionData aData = new ActionData();
                    aData.actionName = "Jalnodor.Squash.Game.StartGameActionCommand";
                    aData.body = new Dictionary<string, System.Object>();
                    aData.body.Add("matchIndex", _matchIndex);

                    AppHub.actionConstructor.PerformAction(aData);

                }
            }

        }

        /// <summary>
        /// On success it resets the error retry count, enables layout and scrolling, and adds both
        /// bars. It then builds the leaderboard only when the player is in the tournament and the
        /// match is not personal-goal-only; otherwise the unranked image is shown. rank stays null
        /// unless the player is ranked. On failure only the base transition completion runs, so the
        /// animation flags stay unset, and the error view opens with the terminal flag.
        /// </summary>
        private void InitializeLeaderboard(TournamentManager.TournamentResponse response)
        {
            if (response == TournamentManager.TournamentResponse.SUCCESS)
            {
                ErrorView.ResetRetryCount();
                EnableLayoutAndScrolling(true);

                bool userIsInTourney = AppHub.tournamentManager.IsLocalUserInTournament(_tournamentId);
        
                string rank = null;
                InitPersonalGoals();
                InitLeaderboardTitleBar();

                if (userIsInTourney && !_matchConfig.gameTypeConfig.tournamentPersonalGoalOnly)
                {
                    StartCoroutine(PopulateLeaderboard());
                    rank = AppHub.tournamentManager.GetTournamentInfo(_tournamentId).LeaderBoard.FindPlayerIndex(UserDataModel.instance.userId).ToString();
                }
                else
                {
                    ShowUnrankedImage();
                    AppHub.eventDispatcher.Dispatch(SpinnerEvents.HIDE);
                }

                if (MatchManager.Instance.GetMatchData(_matchIndex).matchDetails != null)
                {
                    string leaderboardName = AppHub.tournamentManager.GetTournamentInfo(_tournamentId).tournamentName;
                    // The tournament's name field is converted to a localization key and resolved
                    // for the analytics call.
                    string tournamentName = LocalizationManager.GetStringForKey(ConvertEnum.ConvertStringToEnum(leaderboardName));

                    AppHub.analyticsManager.TournamentScreenEnter(_tournamentId,
                        MatchManager.Instance.GetMatchData(_matchIndex).matchDetails.matchDetails.properties.matchID,
                        AppHub.tournamentManager.GetTournamentInfo(_tournamentId).personalGoals.mode,
                        rank,
                        tournamentName);
                }
            }
            else
            {
                base.OnTransitionInComplete();
                AppHub.eventDispatcher.Dispatch(SpinnerEvents.HIDE);

                AppHub.viewManager.AddReturnableView(View.ErrorView, new ErrorViewDataModel(response == TournamentManager.TournamentResponse.TERMINAL_ERROR));
            }
        }

        /// <summary>
        /// Builds at most maxLeaderboardView rows centred on the player. With 20 entries, a maximum
        /// of 7 and the player at index 18: start is 18 − 3 = 15, diff = 7 − (20 − 15) = 2, so
        /// start becomes 13. The window is then 13..19 and position is 18 − 13 = 5. When every
        /// entry fits, start is 0 and position is playerIndex.
        /// </summary>
        public IEnumerator PopulateLeaderboard()
        {
            TournamentManager manager = AppHub.tournamentManager;

            LeaderboardModel lm = manager.GetLeaderboard(_tournamentId);
            TournamentModel model = manager.GetTournamentInfo(_tournamentId);
            int playerIndex = lm.FindPlayerIndex(UserDataModel.instance.userId);
            int finalSize = Mathf.Min(model.maxLeaderboardView, lm.Count);
            int start = 0;
            int position = playerIndex;
            if (lm.Count > model.maxLeaderboardView)
            {


                start = Mathf.Max(playerIndex - (int)(finalSize * 0.5f), 0);

                int diff = finalSize - (lm.Count - start);
                if (diff > 0)
                {
                    start -= diff;
                }

                for (int i = start; i < (finalSize + start); ++i)
                {
                    if (lm[i].UserId == UserDataModel.instance.userId)
                    {
                        position = i - start;

                        break;
                    }
                }
            }

            // One row is created per frame. Rows start inactive and are all activated after the
            // loop.
            for (int count = 0; count < finalSize; count++)
            {
                CreateLeaderboardEntry(lm, model, start + count);

                yield return new WaitForEndOfFrame();
            }

            centerLeaderboardPosition = position;
            leaderboardSize = finalSize;

            for (int count = 0; count < buttons.Count; ++count)
            {
                buttons[count].gameObject.SetActive(true);
            }

            AppHub.eventDispatcher.Dispatch(SpinnerEvents.HIDE);

            // The base transition starts only after every row exists.
            base.BeginTransitionIn();
        }

        /// <summary>
        /// The displayed rank is index + 1, and that rank picks the tier whose icons and reward
        /// text fill the row. The local player's row uses playerColour, and every other row uses
        /// opponentColour.
        /// </summary>
        private void CreateLeaderboardEntry(LeaderboardModel leaderboard, TournamentModel tourney, int index)
        {
            LeaderboardEntryModel entryModel = leaderboard[index];
            int entryIndex = index + 1;

            GameObject button = Resources.Load<GameObject>("Tournament Screen/TournamentButton");
            GameObject buttonInstance = AddButton(button);
            LeaderboardButton leaderboardButton = buttonInstance.GetComponent<LeaderboardButton>();

            int tier = tourney.GetTierOfRank(entryIndex);

            string rewardImage = tourney.GetTierImageForTierReward(tier);
            string rewardCount = tourney.GetStringForTierReward(tier);
            string leaderboardImage = tourney.GetTierImageForLeaderboard(tier);

            LeaderboardButtonColour colour = tourney.opponentColour;

            if (entryModel.UserId == UserDataModel.instance.userId)
            {
                colour = tourney.playerColour;
            }

            leaderboardButton.SetupButtonText(entryModel, tier, entryIndex, leaderboardImage, rewardImage, rewardCount, colour);

            buttonInstance.SetActive(false);
        }



        /// <summary>
        /// Converts the player position to 1-based and estimates half the visible rows. For
        /// example, a 600-unit view with 90-unit rows and 10 spacing gives 3 half rows and 6 full
        /// rows. Positions up to 6 scroll to the top, and positions at leaderboardSize − 3 or later
        /// scroll to the bottom. Between those limits it maps the 0-based position linearly onto
        /// 1..0 and corrects by the visible fraction and half the padding.
        /// </summary>
        protected override void InitButtonScrolling()
        {
            base.InitButtonScrolling();

            if (buttons != null && buttons.Count > 0)
            {
                centerLeaderboardPosition += 1.0f;

                float scrollHeight = ((RectTransform)_scrollRect.transform).GetHeight();

                float buttonHeight = ((RectTransform)buttons[0].transform).GetHeight();
                float layoutPadding = _verticalLayoutGroup.spacing;

                float itemsOnScreen = scrollHeight / (buttonHeight + layoutPadding) / 2.0f;
                if (centerLeaderboardPosition <= Mathf.Floor(itemsOnScreen * 2.0f))
                {
                    _scrollRect.verticalNormalizedPosition = 1.0f;
                }
                else if (centerLeaderboardPosition >= leaderboardSize - itemsOnScreen)
                {
                    _scrollRect.verticalNormalizedPosition = 0.0f;
                }
                else
                {
                    centerLeaderboardPosition -= 1.0f;

                    float allButtonsHeight = ((RectTransform)_verticalLayoutGroup.transform).GetHeight();
                    float percentShowing = scrollHeight / allButtonsHeight;

                    float scrollLocation = 1.0f - centerLeaderboardPosition / (leaderboardSize - 1.0f);
                    float offset = 0.5f - scrollLocation;

                    float paddingPercent = layoutPadding / scrollHeight * percentShowing;
                    float offsetPercent = offset * percentShowing;

                    _scrollRect.verticalNormalizedPosition = scrollLocation - offsetPercent + paddingPercent / 2.0f;
                }
            }
        }


        /// <summary>
        /// Sets the spinner-skip flag and starts the base transition directly, bypassing this
        /// class's override.
        /// </summary>
        public void ShowUnrankedImage()
        {
            _UnrankedImage.gameObject.SetActive(true);
            _dontShowSpinner = true;

            base.BeginTransitionIn();

        }



        /// <summary>
        /// On the first visit for a tournament, the current tier and streak are stored as the
        /// snapshot. The view is then initialised from the stored snapshot. When the tier has
        /// advanced, the last argument is the wins required for the stored tier instead of the
        /// current streak. For example, stored (1, 3) with current (2, 1) passes wins from
        /// tiers[1], and the snapshot becomes (2, 1) so the next visit shows only newer progress.
        /// </summary>
        public void InitPersonalGoals()
        {
            AddTopBar(_personalGoalsBarPrefab);

            _personalGoalsView = gameObject.GetComponentInChildren<PersonalGoalsView>();
            _personalGoalsView.onDisplayReward = OnDisplayReward;

            int streak = AppHub.tournamentManager.GetStreak(_tournamentId);
            int targetTier = AppHub.tournamentManager.GetPersonalGoalTier(_tournamentId);

            PersonalGoalProgress progress = null;
            if (!_personalGoalProgressMap.ContainsKey(_tournamentId))
            {
                _personalGoalProgressMap[_tournamentId] = new PersonalGoalProgress(targetTier, streak);
            }

            progress = _personalGoalProgressMap[_tournamentId];

            // Set the initial values before the animation
            _shareTier = progress.initialTier;

            int initialWins = streak;
            if (targetTier > progress.initialTier)
            {
                PersonalGoalsConfig config = AppHub.tournamentManager.GetPersonalGoalsConfig(_tournamentId);
                initialWins = config.tiers[progress.initialTier].wins;
            }

            _personalGoalsView.InitView(_tournamentId, progress.initialTier, progress.initialWins, initialWins);

            progress.initialTier = targetTier;
            progress.initialWins = streak;
        }

        /// <summary>
        /// The title bar is added only when a prefab is assigned, the match is not
        /// personal-goal-only and the player is registered. It always takes its name from tier 0.
        /// Its background stays hidden until the transition in completes.
        /// </summary>
        private void InitLeaderboardTitleBar()
        {
            if (_leaderboardTitleBarPrefab == null || _matchConfig.gameTypeConfig.tournamentPersonalGoalOnly)
            {
                return;
            }

			bool isRegistered = AppHub.tournamentManager.IsRegisteredForTournament(_tournamentId);
			if(isRegistered){
				GameObject go = AddTopBar (_leaderboardTitleBarPrefab);

				LocalizedTextMeshProUGUI text = go.GetComponentInChildren<LocalizedTextMeshProUGUI> ();
				TournamentModel model = AppHub.tournamentManager.GetTournamentInfo (_tournamentId);
				string leaderboardName = model.GetLeaderboardName (0);
				text.stringKey = ConvertEnum.ConvertStringToEnum (leaderboardName);

				_leaderboardTitleBackgroundImage = go.GetComponentInChildren<Image>();
				_leaderboardTitleBackgroundImage.enabled = false;
			}
        }



        /// <summary>
        /// Widens the visible range by one row upward, never below 0.
        /// </summary>
        public override void GetVisibleBoundsIndicesForButtons(ref int lowerIndex, ref int upperIndex)
        {
            base.GetVisibleBoundsIndicesForButtons(ref lowerIndex, ref upperIndex);

            if (lowerIndex > 0)
            {
                lowerIndex--;
            }
        }

        /// <summary>
        /// Builds share data from the tournament name and a page path made from the id and
        /// _shareTier, for example tier 2 gives "…_personalGoalTier_2.html". It then queues the
        /// reward view with a callback that reopens this screen as a return.
        /// </summary>
        void OnDisplayReward(RewardConfig reward)
        {
            TournamentManager tournamentManager = AppHub.tournamentManager;

            TournamentModel model = tournamentManager.GetTournamentInfo(_tournamentId);

            ShareReward shareReward = new ShareReward();
            shareReward.rewardReason = ShareReason.PERSONAL_GOAL;
            shareReward.firstParameter = model.tournamentName;
            shareReward.secondParameter = "../open_graph/" + _tournamentId + "_personalGoalTier_" + _shareTier + ".html";

            ViewDisplayQueueItem queueItem = new ViewDisplayQueueItem(reward, () =>
            {
                AppHub.viewManager.AddView(View.TournamentView, new TournamentUpdateViewData(_matchIndex, true));
            }, shareReward);
            AppHub.viewManager.AddView(View.RewardView, queueItem);
        }
    }
}
