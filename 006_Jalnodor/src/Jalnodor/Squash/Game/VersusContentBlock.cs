/*
 * Builds the end-of-match versus block for an accordion. It takes the player count from
 * VersusPlayersCommand.numPlayers when that is not -1, and otherwise from the current game model.
 * It takes the winner from the first entry of the completed-round ranks, then lays out rows,
 * avatars, score bubbles and a winner arrow. Start runs the layout steps in a fixed order, because
 * each step fills arrays or sizes that the next one reads. The winner's name arrives later through
 * a user-info callback and is written to the banner and, if one exists, the header overlay. A
 * share click posts a win share or a beat-friend share and turns the button back on when the share
 * fails. RewardItemView fills one reward cell, and ShareReward carries a share reason with two
 * string parameters.
 */
namespace Jalnodor.Squash.Game
{
    using Jalnodor.Accordian;
    using UnityEngine;
    using UnityEngine.UI;
    using Jalnodor.UnfuddleSystem.Commands;
    using System.Collections.Generic;
    using Jalnodor.Services.Localization;
    using Jalnodor.GameServer.Services;
    using Jalnodor.GameServer.Responses;
    using Jalnodor.Squash.Configurations;
    using Jalnodor.Facebook;
    using TMPro;

    /// <summary>
    /// All setup happens in Start; the transition callbacks only forward to the first
    /// ExperienceSubBlock found among the children.
    /// </summary>
    public class VersusContentBlock : AccordianBlockContent
    {
        /// <summary>
        /// Start overwrites this value. InitPlayerPositions handles only 1 to 4; any other count
        /// leaves the position arrays null.
        /// </summary>
        [SerializeField] public int numAvatars = 2;
        /// <summary>
        /// The serialized value stays when there are no ranks. Start resets it to 0 when it is out
        /// of range. It indexes the position, anchor, colour and score lists.
        /// </summary>
        [SerializeField] private int _indexOfWinner;
        [SerializeField] private GameObject _shareButton;
        [SerializeField] private GameObject _avatarPrefab;
        [SerializeField] private GameObject _scoreBubblePrefab;
        [SerializeField] private GameObject _versusPrefab;
        /// <summary>
        /// ComputeVerticalLayout copies this onto the experience row's active state.
        /// </summary>
        [SerializeField] private bool _enableExperienceRow = false;

        [SerializeField] private float _avatarPadding = 10f;
        /// <summary>
        /// Caps the computed avatar width for any count other than two players.
        /// </summary>
        [SerializeField] private float _maxAvatarSize = 300f;
        /// <summary>
        /// Two players skip the width computation and use this fixed size.
        /// </summary>
        [SerializeField] private float _avatarSize2Players = 230f;
        /// <summary>
        /// InitPlayerScores applies this scale to every score bubble except the winner's.
        /// </summary>
        [SerializeField] private float _loserScale = 0.6f;

        /// <summary>
        /// One entry per player index, so the list needs at least numAvatars entries. Setup forces
        /// the alpha of these stored colours to 1.
        /// </summary>
        [SerializeField] private List<ScoreColours> _scoreColours;

        [SerializeField] private RectTransform _avatarsRootTrans;
        [SerializeField] private RectTransform _scoresRootTrans;
        [SerializeField] private RectTransform _historyCellsRootTrans;

        /// <summary>
        /// LoadHistory writes to the first two entries, so the array needs at least two.
        /// </summary>
        [SerializeField] private TextMeshProUGUI[] historyText;
        [SerializeField] private TextMeshProUGUI winnerBannerText;

        /// <summary>
        /// InitWinnerBubble uses index 0 for a winner on the left, 1 for the center and 2 for the
        /// right, so at least three arrows are needed.
        /// </summary>
        [SerializeField] private GameObject[] _winnerBubbleArrows;
        /// <summary>
        /// These rows are stacked top to bottom in array order, and inactive rows are skipped.
        /// </summary>
        [SerializeField] private GameObject[] _verticalLayoutRows;
        [SerializeField] private float _verticalLayoutPadding = 10f;

        [SerializeField] private int _maxWinnerNameLength = 15;
        [SerializeField] private GameObject _roundCompleteRow;
        [SerializeField] private GameObject _winnerRow;
        [SerializeField] private GameObject _historyRow;
        [SerializeField] private GameObject _experienceRow;

        /// <summary>
        /// Normalized horizontal anchor for each player, shared by avatars, score bubbles and the
        /// center arrow.
        /// </summary>
        private float[] _playerAnchors;
        /// <summary>
        /// Pixel x offset from each player's anchor.
        /// </summary>
        private float[] _playerPosX;
        private float _avatarWidth;
        /// <summary>
        /// Stays -1 until EnableWinnerArrow runs; InitWinnerBubble then indexes the arrow array
        /// with it.
        /// </summary>
        private int _enabledArrowIndex = -1;
        
        [SerializeField] private float _endOfBlockPadding = 50f;
        private string _winnerAvatarName = string.Empty;

        /// <summary>
        /// Set by GetHeaderOverlay, so a winner name that arrives later can still update the
        /// overlay text.
        /// </summary>
        GameObject _overlayObj;
        /// <summary>
        /// Filled by InitPlayerScores and stays null without a game model. GUI_ShareClick reads the
        /// winner's score from it.
        /// </summary>
        private List<int> playerScores;
        /// <summary>
        /// Zero-based index of the last completed round; for example, 3 completed rounds give index
        /// 2. The current game model is read without a null check.
        /// </summary>
        private int roundIndex
        {
            get
            {
                GameModel gameModel= MatchManager.Instance.currentGameModel;
                return gameModel.numberOfCompletedRounds - 1;
            }
        }
        /// <summary>
        /// Forwards to the experience sub-block so it can animate with this block.
        /// </summary>
        public override void BeginTransitionIn(bool returnedToView)
        {
            gameObject.GetComponentInChildren<Jalnodor.Squash.Game.ExperienceSubBlock>().BeginTransitionIn(returnedToView);
        }
        
        public override void OnTransitionInComplete(bool returnedToView)
        {
            gameObject.GetComponentInChildren<Jalnodor.Squash.Game.ExperienceSubBlock>().OnTransitionInComplete(returnedToView);
        }

        /// <summary>
        /// Sets up the player count and winner first, because every later step depends on them.
        /// </summary>
        protected override void Start()
        {
            GameModel gameModel = MatchManager.Instance.currentGameModel;
            // A value of -1 means no command override, so the game model's player count is used
            // instead.
            if (VersusPlayersCommand.numPlayers != -1)
            {
                numAvatars = VersusPlayersCommand.numPlayers;
            }
            else if (gameModel != null)
            {
                numAvatars = gameModel.playerCount;
            }

            if (gameModel != null)
            {
                // Entry 0 of the ranks is taken as the winner. The user-info request may complete
                // after Start has finished.
                List<PlayerRankData> playerRankDataList = gameModel.GetPlayerRanksForAllCompletedRounds();
                if (playerRankDataList.Count > 0)
                {
                    _indexOfWinner = playerRankDataList[0].playerIndex;
                    AppHub.userInfoManager.GetUserInfo(playerRankDataList[0].playerID, OnUserInfoOfWinnerLoaded);
                }
            }

            // For example, winner index 2 with only 2 avatars falls back to 0, which keeps later
            // array indexing in range.
            if (_indexOfWinner >= numAvatars) { _indexOfWinner = 0; }

            // The share button shows only when the winner index is 0 and the age-check preference
            // is nonzero.
            if (_indexOfWinner == 0)
            {
                if (PlayerPrefs.GetInt(PlayerPrefKeys.AGE_CHECK_KEY, 0) == 0)
                {
                    FaceBookShareButtonIsActive(false);
                }
                else
                {
                    FaceBookShareButtonIsActive(true);
                }
            }
            else
            {
                FaceBookShareButtonIsActive(false);
            }

            // ComputeVerticalLayout must run before InitPlayerPositions because it sets
            // _avatarWidth, which the two-player offsets use. The position arrays must exist
            // before the avatar, score and arrow steps index them.
            LoadHistory();
            ComputeVerticalLayout();
            InitPlayerPositions();
            InitAvatars();
            InitPlayerScores();
            InitWinnerBubble();

            // The base Start runs only after the block height has been set by the layout.
            base.Start();
        }

        /// <summary>
        /// Always copies the first two history values, even though the history row stays visible
        /// only for two players.
        /// </summary>
        private void LoadHistory()
        {
            historyText[0].text = VersusHistoryCommand.history[0].ToString();
            historyText[1].text = VersusHistoryCommand.history[1].ToString();
        }

        /// <summary>
        /// Builds the banner text and falls back to "WINS!" when the profile has no name.
        /// </summary>
        private void OnUserInfoOfWinnerLoaded(UserProfileInfo userInfo)
        {
            string winnerString= "WINS!";//fallback
            if (userInfo != null && userInfo.playerProfileData != null && string.IsNullOrEmpty(userInfo.playerProfileData.playerName) == false)
            {
                string winnerName= userInfo.playerProfileData.playerName;
                // A guest without a custom name is shown through the localized guest template,
                // with the raw name as its argument.
                if (userInfo.playerProfileData.isGuest && !userInfo.playerProfileData.isCustomName){
                    string guestName= LocalizationManager.GetStringForKey(ConvertEnum.ConvertStringToEnum(SquashManifest.Instance.gameSettings.guestNameLocalizationID));
                    guestName= string.Format(guestName, winnerName);
                    winnerName= guestName;
                }

                // With a limit of 15, a 20-character name becomes its first 15 characters plus an
                // ellipsis, 16 characters in all.
                if (winnerName.Length > _maxWinnerNameLength)
                {
                    winnerName = winnerName.Substring(0, _maxWinnerNameLength);
                    winnerName += '…';
                }
                
                winnerString= string.Format(LocalizationManager.GetStringForKey(StringEnums.VERSUS_WINNERTEXT), winnerName);
                // The banner uses culture-sensitive upper case, while the overlay below uses
                // invariant upper case.
                winnerString= winnerString.ToUpper();
            }
            winnerBannerText.text = winnerString;
            if (_overlayObj)
            {
                _overlayObj.GetComponentInChildren<TextMeshProUGUI>().text = winnerString.ToUpperInvariant();
            }
        }

        /// <summary>
        /// Computes each player's anchor and pixel offset from numAvatars.
        /// </summary>
        private void InitPlayerPositions()
        {
            switch (numAvatars)
            {
                case 1:
                    _playerAnchors = new float[] { 0.5f };
                    _playerPosX = new float[] { 0f };
                    break;
                // Both anchors sit at the center and the offsets push the avatars apart. For
                // example, avatar width 230 and versus width 100 give offsets of -165 and +165.
                case 2:
                    _playerAnchors = new float[] { 0.5f, 0.5f };
                    float versusWidth = _versusPrefab.GetComponent<RectTransform>().rect.width;
                    _playerPosX = new float[] { (_avatarWidth + versusWidth) / -2f, (_avatarWidth + versusWidth) / 2f };
                    break;
                // Three equal columns give anchors of 1/6, 1/2 and 5/6, with all offsets zero.
                case 3:
                    float oneThird = 1f / 3f;
                    _playerAnchors = new float[numAvatars];
                    for (int i = 0; i < numAvatars; i++)
                    {
                        _playerAnchors[i] = oneThird / 2f + oneThird * i;
                    }
                    _playerPosX = new float[3];
                    break;
                // Four columns give anchors of 0.125, 0.375, 0.625 and 0.875, with all offsets
                // zero.
                case 4:
                    float oneFourth = 1f / 4f;
                    _playerAnchors = new float[numAvatars];
                    for (int i = 0; i < numAvatars; i++)
                    {
                        _playerAnchors[i] = oneFourth / 2f + oneFourth * i;
                    }
                    _playerPosX = new float[4];
                    break;
                default:
                    break;
            }
        }

        /// <summary>
		/// Anchor the rows one after another
		/// </summary>
		private void ComputeVerticalLayout()
        {
            //If matchcontrol responded by passing only a single user, treat data as invalid.
            if (numAvatars == 1)
            {
                _winnerRow.SetActive(false);
            }
            // The history row is kept only for exactly two players.
            if (numAvatars != 2)
            {
                _historyRow.SetActive(false);
            }
            // The round-complete row depends on the RoundCompleteCommand flag.
            if (!RoundCompleteCommand.roundComplete)
            {
                _roundCompleteRow.SetActive(false);
            }
            _experienceRow.SetActive(_enableExperienceRow);

            //Resize the avatars according to the number of users
            if (numAvatars != 2)
            {
                // For example, a 900-wide block with 3 players and padding 10 gives 290, which is
                // under the cap. One player would give 890, which is capped to 300.
                float thisBlockWidth = (gameObject.transform as RectTransform).rect.width;
                _avatarWidth = thisBlockWidth / numAvatars - _avatarPadding;

                if (_avatarWidth > _maxAvatarSize)
                {
                    _avatarWidth = _maxAvatarSize;
                }
            }
            else
            {
                _avatarWidth = _avatarSize2Players;
            }

            // The avatar row height must be set before the loop below reads row heights.
            _avatarsRootTrans.SetHeight(_avatarWidth);

            float prevRowOffsetY = 0f;
            // Each active row is centered at minus (offset plus half its height). For example,
            // heights 100 and 50 with padding 10 give y values of -50 and -135 and a final offset
            // of 170.
            for (int i = 0; i < _verticalLayoutRows.Length; i++)
            {
                if (!_verticalLayoutRows[i].activeSelf)
                {
                    continue;
                }
                RectTransform rowTrans = _verticalLayoutRows[i].GetComponent<RectTransform>();
                float rowHeight = rowTrans.rect.height;
                Vector2 anchorPos = rowTrans.anchoredPosition;
                anchorPos.y = -prevRowOffsetY - rowHeight / 2f;
                rowTrans.anchoredPosition = anchorPos;
                prevRowOffsetY += rowHeight + _verticalLayoutPadding;
            }

            //Stretch the block by the length of the rows
            ((RectTransform)gameObject.transform).SetHeight(prevRowOffsetY + _endOfBlockPadding);

        }

        /// <summary>
        /// One avatar returns early, so no arrow is enabled and no colour is set.
        /// </summary>
        private void InitWinnerBubble()
        {
            if (numAvatars == 1)
            {
                return;
            }

            bool enableCenter = false;

            // Two players, or a winner in the middle, use the center arrow moved under the winner.
            // A first or last winner uses the fixed left or right arrow.
            if (numAvatars == 2)
            {
                enableCenter = true;
            }
            else if (_indexOfWinner == 0)
            {
                EnableWinnerArrow(0);
            }
            else if (_indexOfWinner == (numAvatars - 1))
            {
                EnableWinnerArrow(2);
            }
            else
            {
                enableCenter = true;
            }

            if (enableCenter == true)
            {
                EnableWinnerArrow(1);

                // For example, with 4 players and winner 2, the center arrow is anchored at 0.625
                // with offset 0.
                RectTransform arrowTransform = _winnerBubbleArrows[_enabledArrowIndex].GetComponent<RectTransform>();
                Vector3 anchorPos = arrowTransform.anchoredPosition;
                anchorPos.x = _playerPosX[_indexOfWinner];
                arrowTransform.anchoredPosition = anchorPos;


                arrowTransform.anchorMin = new Vector2(_playerAnchors[_indexOfWinner], 0.5f);
                arrowTransform.anchorMax = new Vector2(_playerAnchors[_indexOfWinner], 0.5f);

            }

            // The first child of the winner row must carry a GradientController. Its gradient
            // takes the winner's two colours.
            GradientController winnerRowColorController = _winnerRow.transform.GetChild(0).GetComponent<GradientController>();
            winnerRowColorController.colourOne = _scoreColours[_indexOfWinner].scoreColourOne;
            winnerRowColorController.colourTwo = _scoreColours[_indexOfWinner].scoreColourTwo;

            Image arrowImg = _winnerBubbleArrows[_enabledArrowIndex].GetComponent<Image>();
            // This changes the colour stored in the list. The gradient above already holds a copy
            // of the colour, because Color is a struct, so it keeps the original alpha.
            _scoreColours[_indexOfWinner].scoreColourTwo.a = 1.0f;
            arrowImg.color = _scoreColours[_indexOfWinner].scoreColourTwo;
        }

        /// <summary>
        /// Each call makes a new overlay with the current name and replaces the stored reference. A
        /// name that loads later overwrites its text.
        /// </summary>
        public override GameObject GetHeaderOverlay()
        {
            _overlayObj = Instantiate(_overlayPrefab);
            _overlayObj.name = _overlayPrefab.name;
            _overlayObj.GetComponentInChildren<TextMeshProUGUI>().text = _winnerAvatarName.ToUpperInvariant();
            return _overlayObj;
        }

        /// <summary>
        /// Activates only the arrow at the given index and records it for the colour step.
        /// </summary>
        private void EnableWinnerArrow(int index)
        {
            for (int i = 0; i < _winnerBubbleArrows.Length; i++)
            {
                _winnerBubbleArrows[i].SetActive(i == index);
            }

            _enabledArrowIndex = index;
        }

        /// <summary>
        /// Creates one per-player element named with the player index. It sets the element's
        /// anchors to (anchor, 0.5) and its x offset, then parents it without keeping world
        /// position so those layout values hold inside the row.
        /// </summary>
        private RectTransform AddPrefabToRow(int playerIndex, GameObject prefab, RectTransform rowParent)
		{
			GameObject playerObj = Instantiate(prefab);
			playerObj.name = prefab.name + "_" + playerIndex;
            RectTransform playerTransform = playerObj.GetComponent<RectTransform>();

            Vector3 anchorPos = playerTransform.anchoredPosition;
            anchorPos.x = _playerPosX[playerIndex];
            playerTransform.anchoredPosition = anchorPos;

            playerTransform.anchorMin = new Vector2(_playerAnchors[playerIndex], 0.5f);
            playerTransform.anchorMax = new Vector2(_playerAnchors[playerIndex], 0.5f);

            playerTransform.SetParent(rowParent, false);

            return playerTransform;
		}

        /// <summary>
        /// Reads the game model without a null check. Each avatar gets the user ID at its own
        /// index.
        /// </summary>
        private void InitAvatars()
        {
            for (int i = 0; i < numAvatars; i++)
            {
                RectTransform transform = AddPrefabToRow(i, _avatarPrefab, _avatarsRootTrans);

                GameModel gameModel = MatchManager.Instance.currentGameModel;
                AvatarView avatarView = transform.gameObject.GetComponent<AvatarView>();
                avatarView.SetSize(_avatarWidth);
                avatarView.SetPlayerIdentifier(gameModel.GetPlayerUserIDByIndex(i), false);
            }

            //Add the VS image in only if two players
            if (numAvatars == 2)
            {
                GameObject versusObject = Instantiate(_versusPrefab);
                versusObject.name = _versusPrefab.name;
                versusObject.transform.SetParent(_avatarsRootTrans, false);

                RectTransform vsTransform = versusObject.GetComponent<RectTransform>();
                vsTransform.anchoredPosition = Vector2.zero;
                vsTransform.anchorMin = new Vector2(0.5f, 0.5f);
                vsTransform.anchorMax = new Vector2(0.5f, 0.5f);
            }
        }

        /// <summary>
        /// Takes the scores of the last completed round. When numberOfRounds equals completed
        /// rounds minus 1, it adds the previous round's scores index by index; for example, [5,3]
        /// plus [2,4] gives [7,7].
        /// </summary>
        private void InitPlayerScores()
        {
            GameModel gameModel = MatchManager.Instance.currentGameModel;
            if (gameModel != null)
            {
                playerScores = gameModel.GetPlayerScores(roundIndex);
                if (gameModel._gameConfigurationData.matchDetails.properties.numberOfRounds == gameModel.numberOfCompletedRounds - 1)
                {
                    List<int> previousRoundScores= gameModel.GetPlayerScores(roundIndex - 1);
                    for(int i= 0; i< previousRoundScores.Count; i++){
                        if(i < playerScores.Count)
                        {
                            playerScores[i] += previousRoundScores[i];
                        }
                    }
                }
            }
            for (int i = 0; i < numAvatars; i++)
            {
                RectTransform scoreTrans = AddPrefabToRow(i, _scoreBubblePrefab, _scoresRootTrans);
                // Only the winner's bubble keeps full scale.
                if (i != _indexOfWinner)
                {
                    scoreTrans.localScale = new Vector3(_loserScale, _loserScale, 1f);
                }

                GradientController gradientController = scoreTrans.gameObject.GetComponentInChildren<GradientController>();
                gradientController.colourOne = _scoreColours[i].scoreColourOne;
                gradientController.colourTwo = _scoreColours[i].scoreColourTwo;

                // The bubble's tooltip arrow must be the first grandchild through the first child.
                Image tooltipArrowImg = scoreTrans.GetChild(0).GetChild(0).GetComponent<Image>();
                // This forces the stored alpha after the gradient has already copied the colour,
                // the same pattern as the winner arrow.
                _scoreColours[i].scoreColourOne.a = 1.0f;
                tooltipArrowImg.color = _scoreColours[i].scoreColourOne;

                TextMeshProUGUI scoreTxt = scoreTrans.gameObject.GetComponentInChildren<TextMeshProUGUI>();
                // The command override uses VersusScoreCommand scores. Without an override or a
                // score at this index, the prefab's text stays.
                if (VersusPlayersCommand.numPlayers != -1){
                    scoreTxt.text = VersusScoreCommand.score[i].ToString();
                }else if (playerScores != null && i < playerScores.Count)
                {
                    scoreTxt.text = playerScores[i].ToString();
                }
            }
        }

        /// <summary>
        /// Disables the share button so it can't be pressed again until a failure turns it back on.
        /// </summary>
        public void GUI_ShareClick()
        {
            AppHub.soundManager.CreateSound(Sounds.ButtonClicked, true).Play(false);
            _shareButton.GetComponentInChildren<Button>().interactable = false;

            // The beat-friend path runs only when the user is logged in, there are two players,
            // and the player at index 1 is a friend.
            if (AppHub.facebookService.isLoggedIn && numAvatars == 2 &&
                AppHub.userInfoManager.IsUserAFriend(MatchManager.Instance.currentGameModel.GetPlayerUserIDByIndex(1)))
            {
                List<string> playerIds = new List<string>();
                playerIds.Add(MatchManager.Instance.currentGameModel.GetPlayerUserIDByIndex(1));
                GameServerService.GetFacebookFriendsIds(playerIds, GetFacebookFriendIdsCallback);
            }
            else
            {
                Dictionary<string, string> parameters = new Dictionary<string, string>();

                // The game page address is built from the CDN-prefixed path plus the configuration
                // key and ".html". The score comes from playerScores, which must be filled by
                // then.
                string _gameAddress= ServerConfiguration.PrependCDNUrl("../open_graph/", false);
                _gameAddress += MatchManager.Instance.currentGameConfigurationKey + ".html";
                parameters["game"] = _gameAddress;
                parameters["score"] = playerScores[_indexOfWinner].ToString();
                parameters["game_mode_name"] = LocalizationManager.GetStringForKey(ConvertEnum.ConvertStringToEnum(MatchManager.Instance.currentGameConfiguration.gameTypeConfig.challengeName));

                parameters["fb:explicitly_shared"] = "true";

                AppHub.eventDispatcher.Dispatch(SquashFacebookEvents.LOGIN_AND_SHARE, new FacebookShareData("/me/scattergories:won", parameters, ShareButtonCallback, "won_game"));
            }
        }

        /// <summary>
        /// Uses the first Facebook ID mapped for the player at index 1. Any exception during lookup
        /// or dispatch, or a failed response, turns the button back on.
        /// </summary>
        private void GetFacebookFriendIdsCallback(GetFacebookIdFromUserIdResponse response)
        {
            if (response.success)
            {
                try
                {
                    Dictionary<string, string> parameters = new Dictionary<string, string>();

                    parameters["profile"] = response.idsToFacebook[MatchManager.Instance.currentGameModel.GetPlayerUserIDByIndex(1)][0];
                    parameters["fb:explicitly_shared"] = "true";

                    AppHub.eventDispatcher.Dispatch(SquashFacebookEvents.LOGIN_AND_SHARE, new FacebookShareData("/me/scattergories:beat", parameters, ShareButtonCallback, "beat_friend"));
                }
                catch
                {
                    _shareButton.GetComponentInChildren<Button>().interactable = true;
                }
            }
            else
            {
                _shareButton.GetComponentInChildren<Button>().interactable = true;
            }
        }

        /// <summary>
        /// Only a failed share turns the button back on; after a success it stays disabled.
        /// </summary>
        private void ShareButtonCallback(OpenGraphShareResponse response)
        {
            if(!response.success){
                _shareButton.GetComponentInChildren<Button>().interactable = true;
            }
        }

        /// <summary>
        /// Shows or hides the whole share button object.
        /// </summary>
        public void FaceBookShareButtonIsActive(bool active)
        {
            if (active)
            {
                _shareButton.SetActive(true);
            }
            else
            {
                _shareButton.SetActive(false);
            }
        }

        /// <summary>
        /// This block has no work to do when it is contracted, expanded or scrolled.
        /// </summary>
        public override void OnContracted()
        {
            
        }

        public override void OnExpanded()
        {
            
        }

        public override void OnContentVisibilityChange(float yLower, float yUpper)
        {
            
        }

    }

    /// <summary>
    /// Fills one reward cell. Either text field may be unassigned, but _quantityObj must be set
    /// whenever _rewardTitle is.
    /// </summary>
    class RewardItemView : MonoBehaviour
    {
        [SerializeField]            TextMeshProUGUI _rewardTitle;
        [SerializeField]            TextMeshProUGUI _rewardQuantity;
        [SerializeField]            Image _rewardImage;
        [SerializeField]            GameObject _quantityObj;
        /// <summary>
        /// Optional initialization for current setup of game
        /// </summary>
        /// <param name="titleKey">String key for the reward </param>
        /// <param name="amount">Amount of the reward</param>
        /// <param name="image">Name of the image file asset for the reward</param>
        public void Init(string titleKey, int amount, string image)
        {
            
            // The title key is converted to a localization enum before the lookup.
            string titleString = LocalizationManager.GetStringForKey(ConvertEnum.ConvertStringToEnum(titleKey));
            if (_rewardTitle != null)
            {
                _rewardTitle.text = string.Format(titleString, amount);
                // The quantity object shows only when formatting left the title unchanged, meaning
                // there was no placeholder, and amount is over 1. For example, "Coins" with 5
                // shows it, but "{0} Coins" becomes "5 Coins" and hides it.
                _quantityObj.SetActive(titleString == _rewardTitle.text && amount>1);
            }
            if (_rewardQuantity != null)
            {
                _rewardQuantity.text = amount.ToString();
                
            }
            // Any exception from the sprite lookup is swallowed, so the image keeps whatever
            // sprite it had.
            try
            {
                _rewardImage.overrideSprite = BELTEZA.Catalogs.CatalogUtility.GetResourceByName(image);
            }
            catch (System.Exception)
            {
                
            }
        }
        /// <summary>
        /// Optional initialization for current setup of game
        /// </summary>
        /// <param name="titleKey">String key for the reward </param>
        /// <param name="customString">Customized string instead of a quantity (number)</param>
        /// <param name="image">Name of the image file asset for the reward</param>
        public void Init(string titleKey, string customString, string image)
        {
            
            var titleKeyEnum = ConvertEnum.ConvertStringToEnum(titleKey);
            string titleString=string.Empty;

            // An Undefined key leaves the title as an empty string rather than asking for a
            // localization.
            if(titleKeyEnum != StringEnums.Undefined)
            {
                 titleString = LocalizationManager.GetStringForKey(titleKeyEnum);
            }
           
            if (_rewardTitle != null)
            {
                _rewardTitle.text = string.Format(titleString, customString);
                // An empty title formats to an empty string, which equals the template, so the
                // quantity object shows whenever customString is non-empty.
                _quantityObj.SetActive(titleString == _rewardTitle.text && !string.IsNullOrEmpty(customString));
            }
            if (_rewardQuantity != null)
            {
                _rewardQuantity.text = customString;

            }
            // As in the numeric overload, a lookup failure leaves the existing sprite.
            try
            {
                _rewardImage.overrideSprite = BELTEZA.Catalogs.CatalogUtility.GetResourceByName(image);
            }
            catch (System.Exception)
            {

            }
        }
    }

    /// <summary>
    /// Plain data for a share; both parameters default to empty strings.
    /// </summary>
    public class ShareReward
    {
        public ShareReason rewardReason;
        public string firstParameter = string.Empty;
        public string secondParameter = string.Empty;
    }
}
