/*
 * Friend multi-select menu with two modes. With no ButtonModel data it is in challenge mode, and
 * Play starts a challenge match against the selected friends. With ButtonModel data, Play queues
 * one challenge message per selected friend plus a single cost deduction and dispatches the queue.
 * Populating requests user info for each visible friend; each callback files the friend into a
 * name-sorted dictionary, and once every friend has arrived it builds buttons, with previously
 * selected friends first. Toggling updates the selection, caps it at three by disabling buttons,
 * enables Play while anything is selected and, in challenge mode, recomputes the cost.
 * Pull-to-refresh unhooks the toggles and repopulates one frame later.
 */
using Jalnodor.Squash.Configurations;
using Jalnodor.Services.Localization;
using Jalnodor.Squash.Extensions;
using Jalnodor.Squash.Services.ViewManager;
using System.Collections;
using System.Collections.Generic;
using BELTEZA.Catalogs;
using UnityEngine;
using UnityEngine.UI;
using Jalnodor.EventSystem;
using Jalnodor.Player;

namespace Jalnodor.Squash.Game
{
    class ChallengeFriendsView : MultiSelectFriendMenuView
    {     
		/// <summary>
		/// When the selection reaches this count, SetAllButtonsEnabled(false) is called;
		/// deselecting any friend re-enables the buttons.
		/// </summary>
		private const int MAX_SELECTED = 3;

        [SerializeField] protected LocalizedTextMeshProUGUI _titleText;
        [SerializeField] private Button _playButton;
        [SerializeField] private Button _inviteFriendsButton;
        [SerializeField] private GameObject _costContainerObj;
        [SerializeField] private RectTransform _titleTrans;
        [SerializeField] private TMPro.TextMeshProUGUI _costLabel;
        [SerializeField] private Image _iconImage;
        [SerializeField] private LocalizedTextMeshProUGUI _mainText;
        [SerializeField] private GradientController _gradient;
        [SerializeField] private Image _rightImage;
        [SerializeField] private Image _rightArrow;
        [SerializeField] private GameObject _refreshTextPrefab;

        /// <summary>
        /// Maps "UPPERCASENAME userId" to the user id. It is filled by user-info callbacks and
        /// cleared once the buttons are built.
        /// </summary>
        private SortedDictionary<string, string> _sortedVisibleList;
        /// <summary>
        /// Null means challenge mode; otherwise this holds the button whose icon, colours, title
        /// and cost the view shows.
        /// </summary>
        private ButtonModel _sendToFriendsViewData;
        /// <summary>
        /// Set after the first dispatch and never cleared in this class, so pressing Play again
        /// does not resend.
        /// </summary>
        private bool _queueInProgress = false;
        /// <summary>
        /// The title layout is captured on the first SetCost call so that a later positive cost can
        /// restore it.
        /// </summary>
        private bool _titleLayoutStored = false;
        private Vector2 _titleAnchorMin;
        private Vector2 _titleAnchorMax;
        private Vector2 _titleAnchoredPos;

        public void Start()
        {
            // PopulateMenuItems and OnUserInfoLoaded use this dictionary, so they rely on Start
            // having run.
            _sortedVisibleList = new SortedDictionary<string, string>();
        }

        public bool IsChallengeFriendsMode()
        {
            // Challenge mode is signalled by the absence of send data.
            return _sendToFriendsViewData == null;
        }

        public override void UpdateView(object data)
        {
            base.UpdateView(data);

            // The as-cast gives null for any other data type, which puts the view in challenge
            // mode.
            _sendToFriendsViewData = data as ButtonModel;
            if (_sendToFriendsViewData != null)
            {
                _iconImage.sprite = CatalogUtility.GetResourceByName(_sendToFriendsViewData.mainIcon);
                _gradient.colourOne = _sendToFriendsViewData.startColour.StringToColor();
                _gradient.colourTwo = _sendToFriendsViewData.endColour.StringToColor();
                _mainText.stringKey = ConvertEnum.ConvertStringToEnum(_sendToFriendsViewData.title);
                _rightImage.color = _sendToFriendsViewData.rightArrowColour.StringToColor();

                SetCost(_sendToFriendsViewData.GetCostInfo());
            }
            else
            {
                _iconImage.sprite = CatalogUtility.GetResourceByName("ButtonIcon_Play");
                // Challenge mode uses the play icon and the first cost from the "challenge" match
                // config.
                SetCost(SquashManifest.Instance.regularMatchDictionary["challenge"].costToEnter.GetFirstCostInfo());
            }

            // Resizes the image to the new sprite.
            _iconImage.SetNativeSize();
        }

        private void SetCost(ItemInfo costInfo)
        {
            // A cost of zero or less hides the cost box and centres the title vertically; a later
            // positive cost shows the box and restores the title layout.
            if (!_titleLayoutStored)
            {
                _titleAnchorMin = _titleTrans.anchorMin;
                _titleAnchorMax = _titleTrans.anchorMax;
                _titleAnchoredPos = _titleTrans.anchoredPosition;
                _titleLayoutStored = true;
            }
            // Example: quantity 0 hides the box and anchors the title at (0,0.5)-(1,0.5) with y 0;
            // quantity 50 sets the label to "50" and restores the stored anchors and position.
            if (costInfo.quantity > 0)
            {
                _costLabel.text = costInfo.quantity.ToString();
                _costContainerObj.SetActive(true);
                _titleTrans.anchorMin = _titleAnchorMin;
                _titleTrans.anchorMax = _titleAnchorMax;
                _titleTrans.anchoredPosition = _titleAnchoredPos;
            }
            else
            {
                _costContainerObj.SetActive(false);
                _titleTrans.anchorMin = new Vector2(0,0.5f);
                _titleTrans.anchorMax = new Vector2(1,0.5f);
                Vector2 pos = _titleTrans.anchoredPosition;
                pos.y = 0;
                _titleTrans.anchoredPosition = pos;
            }
        }

        protected override void BeginTransitionIn()
        {
            base.BeginTransitionIn();

            // Play starts disabled and is enabled only once a friend is toggled on.
            _playButton.interactable = false;
        }

        protected override void SetupTopBars(MenuModel menu)
        {
            base.SetupTopBars(menu);

            TopBarButtonState[] topBarStates = { TopBarButtonState.BACK, TopBarButtonState.HAMBURGER };
            AppHub.eventDispatcher.Dispatch(TopBarEvents.CHANGE_TOP_BAR_STATE, topBarStates);
        }

        /// <summary>
        /// Unhooks the toggle handlers before the buttons are cleared, so old buttons no longer
        /// change the selection.
        /// </summary>
        protected override void OnPulledToRefreshStart()
        {
            AppHub.eventDispatcher.Dispatch(SpinnerEvents.SHOW);
            for (int i = 0; i < buttons.Count; i++)
            {
                var mFButton = buttons[i] as MultiSelectFriendButtonController;
                if (mFButton != null)
                {
                    mFButton.toggleAction -= OnButtonToggled;
                }
            }
        }

        protected override void OnPulledToRefreshButtonsCleared()
        {
            // Repopulating waits until the end of the frame after the buttons are cleared.
            StartCoroutine(PopulateMenuItemsCoroutine());
        }

        private IEnumerator PopulateMenuItemsCoroutine()
        {
            yield return new WaitForEndOfFrame();
            PopulateMenuItems();
        }

        public override void PopulateMenuItems()
        {
            EnableLayoutAndScrolling(true);

            int maxNumberOfFriendsToShow = SquashManifest.Instance.challengeConfig.numOfFriendsInChallengeMenu;
            // The friend count is capped by the challenge config's numOfFriendsInChallengeMenu.
            GetFriends(maxNumberOfFriendsToShow, true);

            _sortedVisibleList.Clear();

            if (_refreshTextPrefab != null)
            {
                // The refresh text is added before any friend button.
                AddButton(_refreshTextPrefab);
            }

            //Get all the user infos
            foreach (string friendID in _visibleFriendIDs)
            {
                // Buttons are not created here; they are built in the callback once every friend's
                // info has arrived.
                AppHub.userInfoManager.GetUserInfo(friendID, OnUserInfoLoaded);
            }

            // With no friends, no callback ever fires, so the animation and spinner hide happen
            // here instead.
            if (_visibleFriendIDs.Count == 0)
            {
                AnimateInButtons();
                AppHub.eventDispatcher.Dispatch(SpinnerEvents.HIDE);
            }
        }

        public void OnUserInfoLoaded(UserProfileInfo user)
        {
            // Unsubscribes so that this user's info does not call back again.
            user.userInfoLoaded -= OnUserInfoLoaded;
            string upperCaseName = user.playerProfileData.playerName.ToUpperInvariant();

            // Keyed by upper-cased name plus user id for alphabetical order; friends with the same
            // name each keep their own entry.
            string sortKey = upperCaseName + " " + user.userId;
            // Removing an existing key stops a repeated callback from being counted twice;
            // SortedDictionary.Add would otherwise throw on the duplicate.
            if (_sortedVisibleList.ContainsKey(sortKey))
            {
                _sortedVisibleList.Remove(sortKey);
            }
            _sortedVisibleList.Add(sortKey, user.userId);

            // Buttons are built only when every visible friend has an entry. Example: with three
            // friends, the third callback builds all the buttons.
            if (_sortedVisibleList.Count == _visibleFriendIDs.Count)
            {
                //Do a previously selected loop
                if (_selectedUserIDs.Count > 0)
                {
                    //Loop through sorted list of user
                    foreach (string sortedUserId in _sortedVisibleList.Values)
                    {
                        //Seek and pull out the user info of a selected id
                        if (_selectedUserIDs.Contains(sortedUserId))
                        {
                            //InstantiateButton
                            GameObject clone = AddButton(friendButtonPrefab);
                            // Previously selected friends come first, in name order, and are
                            // created already ticked.
                            MultiSelectFriendButtonController multiSelectFriendButton = clone.GetComponent<MultiSelectFriendButtonController>();
                            multiSelectFriendButton.SetColours(SquashManifest.Instance.challengeConfig.challengeColourStart, SquashManifest.Instance.challengeConfig.challengeColourEnd, SquashManifest.Instance.challengeConfig.challengeColourTickBox, SquashManifest.Instance.challengeConfig.challengeColourTickCircle);
                            multiSelectFriendButton.InitUser(sortedUserId);
                            multiSelectFriendButton.SetToggled(true);
                            multiSelectFriendButton.toggleAction += OnButtonToggled;
                        }
                    }
                }
                //Do a normal loop
                foreach (string sortedUserId in _sortedVisibleList.Values)
                {
                    //Seek and pull out the user info of an unselected id
                    if (_selectedUserIDs.Contains(sortedUserId) == false)
                    {
                        //InstantiateButton
                        GameObject clone = AddButton(friendButtonPrefab);
                        // Unselected friends follow, also in name order.
                        MultiSelectFriendButtonController multiSelectFriendButton = clone.GetComponent<MultiSelectFriendButtonController>();
                        multiSelectFriendButton.SetColours(SquashManifest.Instance.challengeConfig.challengeColourStart, SquashManifest.Instance.challengeConfig.challengeColourEnd, SquashManifest.Instance.challengeConfig.challengeColourTickBox, SquashManifest.Instance.challengeConfig.challengeColourTickCircle);
                        multiSelectFriendButton.InitUser(sortedUserId); 
                        multiSelectFriendButton.toggleAction += OnButtonToggled;
                    }
                }

                // Cleared so the next populate starts empty.
                _sortedVisibleList.Clear();

                // Restores the capped state when a carried-over selection is already at the limit.
                if (_selectedUserIDs.Count >= MAX_SELECTED)
                {
                    SetAllButtonsEnabled(false);
                }

                AnimateInButtons();
            }

            // The spinner hide is dispatched on every callback, not only the last one.
            AppHub.eventDispatcher.Dispatch(SpinnerEvents.HIDE);
        }

        public void OnButtonToggled(string id, bool isToggled)
        {
            if (isToggled)
            {
                _selectedUserIDs.Add(id);
                if (_selectedUserIDs.Count >= MAX_SELECTED)
                {
                    SetAllButtonsEnabled(false);
                }

                _playButton.interactable = true;
            }
            else
            {
                _selectedUserIDs.Remove(id);

                // Any deselection re-enables all buttons if they were disabled.
                if (_isAllButtonsEnabled == false)
                {
                    SetAllButtonsEnabled(true);
                }

                if (_selectedUserIDs.Count == 0)
                {
                    _playButton.interactable = false;
                }
            }

            if (IsChallengeFriendsMode())
            {
                // The cost depends on the selection count. Example: with two friends selected,
                // GetMatchCost(2) is called and its first entry is shown; an empty result leaves
                // the cost unchanged.
                List<ItemInfo> costInfoList = SquashManifest.Instance.regularMatchDictionary["challenge"].GetMatchCost(_selectedUserIDs.Count);
                if (costInfoList.Count > 0)
                {
                    SetCost(costInfoList[0]);
                }
            }
        }

        protected override void OnTopBarButtonPress(object data)
        {
            // The right button opens the options as a returnable view; any other press returns to
            // the main menu or tournament screen.
            TopBarButtonPressData topBarData = data as TopBarButtonPressData;

            if (topBarData != null)
            {
                
                if (topBarData.rightButtonPressed)
                {
                    AppHub.viewManager.AddReturnableView(View.MenuOptions);
                }
                else
                {
                    AppHub.eventDispatcher.Dispatch(GameEvents.RETURN_TO_MAIN_MENU_OR_TOURNAMENT_SCREEN);
                }
            }
        }

        public void GUI_OnPlayPressed()
        {
            AppHub.soundManager.CreateSound(Sounds.ButtonClicked).Play();

            if (_sendToFriendsViewData != null)
            {
                if (_queueInProgress == false)
                {
                    // Each selected friend gets their own item with a two-user message (the local
                    // user and that friend) and the current game's matchID, and the cost deduction
                    // goes last. Example: two friends give three queue items.
                    Queue<AsynchronousQueueItem> queueItems = new Queue<AsynchronousQueueItem>();

                    for (int i = 0; i < _selectedUserIDs.Count; i++)
                    {
                        List<string> sendUsers = new List<string>();
                        sendUsers.Add(_selectedUserIDs[i]);

                        ChallengeMessageModel messageModel = new ChallengeMessageModel();
                        messageModel.usersInChallenge.Add(UserDataModel.instance.userId);
                        messageModel.usersInChallenge.Add(_selectedUserIDs[i]);

                        messageModel.matchID = MatchManager.Instance.currentGameModel.matchID;

                        queueItems.Enqueue(new SendChallengeQueueItem(sendUsers, messageModel));

                    }

                    // The deducted cost comes from the send button's data, not from the selection
                    // count.
                    queueItems.Enqueue(new DeductChallengeCostQueueItem(_sendToFriendsViewData.GetCostInfo()));

                    AppHub.eventDispatcher.Dispatch(GameEvents.SEND_CHALLENGE_TO_FRIENDS, queueItems);

                    _queueInProgress = true;
                }
            }
            else
            {
                // In challenge mode the match is started through an action; if there is no match
                // data, nothing happens.
                GameMatchModel matchData = MatchManager.Instance.GetFirstMatchDataForConfigurationKey(SquashManifest.Instance.challengeConfig.challengeMatchKey);
                if (matchData != null)
                {
                    ActionData actionData = new ActionData();
                    actionData.actionName = "Jalnodor.Squash.Game.StartGameActionCommand";

                    actionData.body = new Dictionary<string, object>();
                    actionData.body.Add("matchIndex", matchData.matchShell.matchIndex);
                    // The whole selection is passed as opponentID, the same body key the button
                    // factory uses.
                    actionData.body.Add("opponentID", _selectedUserIDs);

                    AppHub.actionConstructor.PerformAction(actionData, null);
                }
            }
        }

        public void GUI_OnInvitePressed()
        {
            AppHub.soundManager.CreateSound(Sounds.ButtonClicked).Play();

            ActionData invitePressedAction = new ActionData();
            // The invite action is performed with no body.
            invitePressedAction.actionName = "Jalnodor.Squash.Game.InviteFriendsActionCommand";
            AppHub.actionConstructor.PerformAction(invitePressedAction, null);
        }
    }
}
