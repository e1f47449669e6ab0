/*
 * Shows a granted reward: a title, description and image from a RewardConfig, one icon per reward
 * item in a row, and optionally a share button for the queued ShareReward's reason. The share
 * decision in BeginTransitionIn reads _isShareable and _shareReward, which UpdateView sets.
 * Pressing share disables the button and dispatches a login-and-share event with Open Graph data.
 * The callback then closes the view on success or re-enables the button on failure. Closing runs
 * the queued close delegate or opens the main menu.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using Squash;
using Jalnodor.Facebook;
using Jalnodor.Squash.Services.ViewManager;
using Jalnodor.Squash.Configurations;

namespace Jalnodor.Squash.Game {
	class RewardView : SquashView
    {
		[SerializeField] GameObject _shareButton;
		[SerializeField] GameObject _rewardItemPrefab;
		[SerializeField] RectTransform _rewardIconsTrans;

		[SerializeField] float _rewardIconPadding;

		[SerializeField] TMPro.TextMeshProUGUI _rewardTitle;
		[SerializeField] TMPro.TextMeshProUGUI _rewardDescription;
		[SerializeField] Image _rewardImage;
		[SerializeField] GameObject _rewardArea;

		DisplayQueueDelegate _onClosed;
		/// <summary>
		/// UpdateView replaces this with the queue item's value, which may be null;
		/// BeginTransitionIn checks for that.
		/// </summary>
		ShareReward _shareReward = new ShareReward();

		/// <summary>
		/// Stays true until a RewardConfig's shareable flag replaces it.
		/// </summary>
		private bool _isShareable = true;

		public RewardView()
		{
		}


        public void FaceBookShareButtonIsActive(bool active)
        {
  			if (active) {
				_shareButton.SetActive(true);
			} else {
				_shareButton.SetActive(false);
			}
		}

        /// <summary>
        /// data must be a ViewDisplayQueueItem whose data is a RewardConfig; both are dereferenced
        /// without a null check.
        /// </summary>
        public override void UpdateView(object data)
        {
			base.UpdateView(data);
			var itemData = data as ViewDisplayQueueItem;
			_onClosed = itemData.onClosed;
			_shareReward = itemData.shareReward;
            var rewardConfig = itemData.data as RewardConfig;
			_rewardTitle.text = GetText(rewardConfig.name, rewardConfig.nameNum);
			_rewardDescription.text = GetText(rewardConfig.description, rewardConfig.descriptionNum);
			_rewardImage.sprite = BELTEZA.Catalogs.CatalogUtility.GetResourceByName(rewardConfig.image);
            // Sizes the image to its new sprite's own pixel dimensions.
            _rewardImage.SetNativeSize();
			_isShareable = rewardConfig.shareable;
			InitRewards(rewardConfig.items);
        }

		/// <summary>
		/// Converts the key to its string enum, localizes it, then fills {0} with numToSub; a text
		/// of "Level {0}" with 7 would give "Level 7".
		/// </summary>
		string GetText(string key, int numToSub)
		{
            var text = Jalnodor.Services.Localization.LocalizationManager.GetStringForKey(ConvertEnum.ConvertStringToEnum(key));
			text = string.Format(text, numToSub);
			return text;

		}

		/// <summary>
		/// Places icons left to right from half an icon width, so each anchored x is an icon
		/// centre. After every item except the last, the cursor moves one width plus padding, and
		/// the container ends half a width past the last centre. With width 100, padding 10 and
		/// three items, centres are 50, 160 and 270 and the width is 320.
		/// </summary>
		void InitRewards(List<Jalnodor.Libraries.StoreFront.RewardItem> items)
		{
			float iconWidth = _rewardItemPrefab.GetComponent<RectTransform>().GetWidth();
			var currentIconXPos = iconWidth / 2f;
			// An empty list hides the whole reward area.
			if (items.Count == 0) {
				_rewardArea.SetActive(false);
			}
			else
			{
				for (int i = 0; i < items.Count; i++)
				{
					// Items with an amount of zero or less get no icon and do not advance the
					// cursor.
					if (items[i].amount <= 0) continue;
					GameObject newObj = GameObject.Instantiate(_rewardItemPrefab);
					newObj.name = _rewardItemPrefab.name;
					RectTransform trans = newObj.GetComponent<RectTransform>();
					Vector3 position = trans.anchoredPosition;
					position.x = currentIconXPos;
					trans.anchoredPosition = position;
					if (i < items.Count - 1)
					{
						currentIconXPos += iconWidth;
						currentIconXPos += _rewardIconPadding;
					}

					// The first reward-asset group that holds the item's rewardType supplies its
					// title and image; if no group holds it, the icon keeps its prefab content.
					foreach (KeyValuePair<string, Dictionary<string, Squash.Configurations.RewardAssetInfo>> kvp in SquashManifest.Instance.rewardAssets)
					{
						if (kvp.Value.ContainsKey(items[i].rewardType))
						{
							var info = kvp.Value[items[i].rewardType];
							var rewardItem = newObj.GetComponent<RewardItemView>();
							rewardItem.Init(info.title, items[i].amount, info.image);
							break;
						}
					}

					// Parenting with worldPositionStays false keeps the anchored position set
					// above.
					trans.SetParent(_rewardIconsTrans, false);
				}
			}
			currentIconXPos += iconWidth / 2f;
			_rewardIconsTrans.SetWidth(currentIconXPos);

		}

		/// <summary>
		/// Chooses a share by reason; any other reason, NONE included, hides the share button
		/// instead.
		/// </summary>
		public void GUI_OnShare()
		{
			AppHub.soundManager.CreateSound(Sounds.ButtonClicked).Play();

			switch (_shareReward.rewardReason)
			{
				case ShareReason.LEVEL_UP:
					LevelUp();
					break;
				case ShareReason.WON_A_TOURNAMENT:
					WonTournament();
					break;
				case ShareReason.PERSONAL_GOAL:
					PersonalGoal();
					break;
				case ShareReason.DISPUTE_APPROVED:
					DisputeApproved();
					break;
				case ShareReason.GAME_COMPLETION_REWARD:
					GameCompletionReward();
					break;
				default:
					FaceBookShareButtonIsActive(false);
					break;
			}
		}

		/// <summary>
		/// Each share method disables the button first, so it cannot be pressed again until
		/// OpenGraphShareCallBack answers. Its data carries a CDN page URL, a parameter value and
		/// an explicitly shared flag.
		/// </summary>
		public void LevelUp()
		{
			var commponent = _shareButton.GetComponentInChildren<Button>();
			commponent.interactable = false;
			var customData = new Dictionary<string, string>();
			customData.Add("level", ServerConfiguration.PrependCDNUrl("../open_graph/level.html"));
			customData.Add("level_number", _shareReward.firstParameter);
			customData.Add("fb:explicitly_shared", "true");
			AppHub.eventDispatcher.Dispatch(SquashFacebookEvents.LOGIN_AND_SHARE, new FacebookShareData("/me/scattergories:level_up", customData, OpenGraphShareCallBack, "level_up"));
		}

		/// <summary>
		/// The tier page comes from secondParameter, and the tournament name from localizing
		/// firstParameter as a string key.
		/// </summary>
		public void WonTournament()
		{
			var commponent = _shareButton.GetComponentInChildren<Button>();
			commponent.interactable = false;
			var customData = new Dictionary<string, string>();
			customData.Add("tier", ServerConfiguration.PrependCDNUrl(_shareReward.secondParameter));
			customData.Add("tournament_name", Jalnodor.Services.Localization.LocalizationManager.GetStringForKey(ConvertEnum.ConvertStringToEnum(_shareReward.firstParameter)));
			customData.Add("fb:explicitly_shared", "true");
			AppHub.eventDispatcher.Dispatch(SquashFacebookEvents.LOGIN_AND_SHARE, new FacebookShareData("/me/scattergories:reach", customData, OpenGraphShareCallBack, "tournament_complete"));
		}

		/// <summary>
		/// Same shape as WonTournament, but with a milestone page and its own tag.
		/// </summary>
		public void PersonalGoal()
		{
			var commponent = _shareButton.GetComponentInChildren<Button>();
			commponent.interactable = false;
			var customData = new Dictionary<string, string>();
			customData.Add("milestone", ServerConfiguration.PrependCDNUrl(_shareReward.secondParameter));
			customData.Add("tournament_name", Jalnodor.Services.Localization.LocalizationManager.GetStringForKey(ConvertEnum.ConvertStringToEnum(_shareReward.firstParameter)));
			customData.Add("fb:explicitly_shared", "true");
			AppHub.eventDispatcher.Dispatch(SquashFacebookEvents.LOGIN_AND_SHARE, new FacebookShareData("/me/scattergories:reach", customData, OpenGraphShareCallBack, "personal_goal"));
		}

		/// <summary>
		/// The answer is sent as firstParameter itself, without localization.
		/// </summary>
		public void DisputeApproved()
		{
			var commponent = _shareButton.GetComponentInChildren<Button>();
			commponent.interactable = false;
			var customData = new Dictionary<string, string>();
			customData.Add("word", ServerConfiguration.PrependCDNUrl("../open_graph/word.html"));
			customData.Add("answer", _shareReward.firstParameter);
			customData.Add("fb:explicitly_shared", "true");
			AppHub.eventDispatcher.Dispatch(SquashFacebookEvents.LOGIN_AND_SHARE, new FacebookShareData("/me/scattergories:contributed", customData, OpenGraphShareCallBack, "dispute_approved"));
		}

		/// <summary>
		/// The prize page path is built from the match manager's current game configuration key: a
		/// key k gives ../open_graph/k_prize.html before the CDN prefix.
		/// </summary>
		public void GameCompletionReward()
		{
			var commponent = _shareButton.GetComponentInChildren<Button>();
			commponent.interactable = false;
			var customData = new Dictionary<string, string>();
			customData.Add("prize", ServerConfiguration.PrependCDNUrl("../open_graph/" + MatchManager.Instance.currentGameConfigurationKey + "_prize.html"));
			customData.Add("game_mode_name", Jalnodor.Services.Localization.LocalizationManager.GetStringForKey(ConvertEnum.ConvertStringToEnum(_shareReward.firstParameter)));
			customData.Add("fb:explicitly_shared", "true");
			AppHub.eventDispatcher.Dispatch(SquashFacebookEvents.LOGIN_AND_SHARE, new FacebookShareData("/me/scattergories:won", customData, OpenGraphShareCallBack, "game_complete"));
		}

		/// <summary>
		/// Success closes the view as the close button would; failure only re-enables the share
		/// button so the player can retry.
		/// </summary>
		public void OpenGraphShareCallBack(OpenGraphShareResponse response)
		{
			if (response.success)
			{
				OnTopBarButtonClicked(null);
			}
			else
			{
				var commponent = _shareButton.GetComponentInChildren<Button>();
				commponent.interactable = true;
			}
		}

		/// <summary>
		/// The early return means the main menu opens only when no close delegate was queued.
		/// </summary>
		public void OnTopBarButtonClicked(object data)
        {
			if (_onClosed != null) {
				_onClosed();
				return;
			}
			AppHub.viewManager.AddView(View.MainMenu);
		}

		/// <summary>
		/// The share button shows only when the reward is shareable, the age check key is non-zero,
		/// a share reward exists and its reason is not NONE; every other case hides it.
		/// </summary>
		protected override void BeginTransitionIn() {
			AppHub.eventDispatcher.Dispatch(TopBarEvents.SHOW);
			AppHub.eventDispatcher.Dispatch(FreemiumEvents.SET_STATE, FreemiumBarState.OFF_SCREEN);
			if (_isShareable)
            {
                if (PlayerPrefs.GetInt(PlayerPrefKeys.AGE_CHECK_KEY, 0) == 0)
                {
                    FaceBookShareButtonIsActive(false);
                }
                else if (_shareReward == null)
                {
                    FaceBookShareButtonIsActive(false);
                }
                else if (_shareReward.rewardReason == ShareReason.NONE)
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


			gameObject.transform.localPosition = new Vector3(0f, -GetHeightOfLayer(), 0f);
			gameObject.transform.DOLocalMoveY(0f, 0.4f).OnComplete(OnInTransitionComplete);
			AppHub.soundManager.CreateSound(Sounds.RewardPopup).Play();
		}

		/// <summary>
		/// Top-bar close is hooked up only after the slide-in finishes, and BeginTransitionOut
		/// removes it before sliding down.
		/// </summary>
		protected void OnInTransitionComplete() {
			var newStates = new TopBarButtonState[2] { TopBarButtonState.OFF, TopBarButtonState.CLOSE };
			AppHub.eventDispatcher.Dispatch(TopBarEvents.CHANGE_TOP_BAR_STATE, newStates);
			AppHub.eventDispatcher.AddListener(TopBarEvents.BUTTON_PRESSED, OnTopBarButtonClicked);
			AppHub.soundManager.CreateSound(Sounds.AwardScreenOpened).Play();
			OnTransitionComplete();
		}

		protected override void BeginTransitionOut() {

			AppHub.eventDispatcher.RemoveListener(TopBarEvents.BUTTON_PRESSED, OnTopBarButtonClicked);
			gameObject.transform.DOLocalMoveY(-GetHeightOfLayer(), 0.4f).OnComplete(OnTransitionComplete);
		}

	}
}
