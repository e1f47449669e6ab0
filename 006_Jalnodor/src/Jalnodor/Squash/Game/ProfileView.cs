/*
 * Builds the player profile screen: a scrolling row of owned avatar frames, a row of avatar
 * portraits, a name field, and skill and ID labels. FrameContainerView is one frame cell that
 * draws the frame, the player's current portrait and level, and reports clicks through a
 * FrameSelectedDelegate. ProfileView creates every cell in Start, highlights the ones matching the
 * stored profile and points each scroll's start index at them. Selecting a cell moves the
 * highlight, saves the profile, dispatches REFRESH_AVATARS so frame cells redraw their portrait,
 * and logs analytics. Name edits are filtered per character and saved when editing ends.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Jalnodor.EventSystem;
using Jalnodor.Download.Services;
using Jalnodor.Player;
using Jalnodor.Services.Localization;
using TMPro;
using DG.Tweening;
using Jalnodor.Squash.Services.Widgets;
using Jalnodor.Squash.Services.ViewManager;
using Jalnodor.Squash.Configurations;


namespace Jalnodor.Squash.Game
{
	/// <summary>
	/// Each cell listens for REFRESH_AVATARS from Start until OnDestroy, so a portrait change made
	/// in ProfileView updates the avatar inside every frame cell.
	/// </summary>
	public class FrameContainerView : MonoBehaviour, CyclicScrollItem
	{
		[SerializeField] private Image _frameImage = null;
		[SerializeField] private Image _avatarImage = null;
		[SerializeField] private GameObject selectionObj = null;
		[SerializeField] private TextMeshProUGUI _playerLevel = null;

		private ProfileView.FrameSelectedDelegate itemSelected = null;
		private string _frameKey = string.Empty;

		public void Start()
		{
			AppHub.eventDispatcher.AddListener(PlayerStorageEvents.REFRESH_AVATARS, OnRefresh);

			// Runs once immediately so the cell shows the current portrait and level without
			// waiting for an event.
			OnRefresh(null);
		}

		public void OnDestroy()
		{
			AppHub.eventDispatcher.RemoveListener(PlayerStorageEvents.REFRESH_AVATARS, OnRefresh);
		}

		private void OnRefresh(object obj)
		{
			PlayerProfileData data = AppHub.playerStorage.Profile.data;

			// The stored LEVEL amount is shown plus one, so a stored 4 displays as 5.
			_playerLevel.text = (AppHub.playerStorage.Experience.GetItemAmount(ExperienceType.LEVEL) + 1).ToString();

			if (data.IsUsingFacebookPortrait())
			{
				// The download is asynchronous. The sprite changes only when OnImageDownloaded
				// receives a successful response with an image, so until then the previous sprite
				// stays.
				Downloader.DownloadImage(data.avatarUrl, 1, 5f, 
					new WebDownloadResponse<Download.Responses.ImageDownloadResponse>(OnImageDownloaded), false);
			}
			else
			{
				SetPlayerPhotoBuiltIn(data.avatarImageAsset);
			}
		}

		void SetPlayerPhotoBuiltIn(string rewardKey)
		{
			// An avatar key that is not in the manifest leaves the current sprite unchanged.
			if (SquashManifest.Instance.rewardAssets["avatars"].ContainsKey(rewardKey))
			{
				string filenameKey = SquashManifest.Instance.rewardAssets["avatars"][rewardKey].image;
				_avatarImage.sprite = BELTEZA.Catalogs.CatalogUtility.GetResourceByName(filenameKey);
			}
		}

		private void OnImageDownloaded(Download.Responses.ImageDownloadResponse response)
		{
			if (response.success)
			{
				if (response.image != null)
				{
					// Wraps the whole downloaded texture in a sprite with a centred pivot. For
					// example, a 128x128 image gives a rect from (0,0) to (128,128).
					Rect spriteRect = new Rect(0f, 0f, response.image.width, response.image.height);
					Vector2 pivot = new Vector2(0.5f, 0.5f);
					_avatarImage.sprite = Sprite.Create(response.image, spriteRect, pivot);
				}
			}
		}

		public void SetItemSelectedDelegate(ProfileView.FrameSelectedDelegate itemDel)
		{
			itemSelected = itemDel;
		}

		public void SetFrameImage(string key, string image)
		{
			_frameImage.sprite = BELTEZA.Catalogs.CatalogUtility.GetResourceByName(image);
			// The click handler passes along the stored key, so the selection callback receives
			// the frame key.
			_frameKey = key;
		}

		public void SetSelected(bool selected)
		{
			selectionObj.SetActive(selected);
		}

		public void GUI_OnClicked()
		{
			// Passes this cell and its stored frame key to the delegate set by
			// SetItemSelectedDelegate, so that delegate must be set before any click.
			itemSelected(this, _frameKey);
		}

		#region CyclicScrollItem implementation

		/// <summary>
		/// Copies the other cell's sprites, highlight, key, click delegate and level text onto this
		/// one. The item is expected to be a FrameContainerView, because the cast result is used
		/// without a null check.
		/// </summary>
		public void Copy(CyclicScrollItem item)
		{
			FrameContainerView other = item as FrameContainerView;

			_frameImage.sprite = other._frameImage.sprite;
			_avatarImage.sprite = other._avatarImage.sprite;
			selectionObj.SetActive(other.selectionObj.activeSelf);
			_frameKey = other._frameKey;
			itemSelected = other.itemSelected;
			_playerLevel.text = other._playerLevel.text;
		}

		#endregion
	}

	public class ProfileView : SquashView
	{
		/// <summary>
		/// Cells call these delegates with themselves and an asset key. OnAvatarSelected and
		/// OnFrameSelected use the cell to move the highlight and the key to save the choice.
		/// </summary>
		public delegate void AvatarSelectedDelegate(AvatarContainerView avatarView, string assetName);

		[SerializeField] private GameObject _frameContainerPrefab = null;
		[SerializeField] private GameObject _avatarContainerPrefab = null;
		[SerializeField] private GameObject _avatarPrefab = null;
		[SerializeField] private CyclicScrollRect _frameScrollRect = null;
		[SerializeField] private CyclicScrollRect _avatarsScrollRect = null;
		[SerializeField] private RectTransform _selectedAvatarRoot = null;
		[SerializeField] private Text _nameText = null;
		[SerializeField] private InputField _inputField = null;
		[SerializeField] private GameObject _invalidNameObj = null;
		[SerializeField] private TextMeshProUGUI _skillField = null;
		[SerializeField] private TextMeshProUGUI _UIDField = null;

		private PlayerProfileData _profileData;
		private FrameContainerView _selectedFrameView = null;
		private AvatarContainerView _selectedAvatarView = null;

		/// <summary>
		/// Set by UpdateView when the caller passes a ViewReturnAndInputData. While it is null, the
		/// close button goes to the main menu instead.
		/// </summary>
		private ViewReturnAndInputData _returnData = null;

		public delegate void FrameSelectedDelegate(FrameContainerView frameView, string assetName);

		public override void UpdateView(object data)
		{
			base.UpdateView(data);
			_returnData = data as ViewReturnAndInputData;
		}

		public void Start()
		{
			_profileData = AppHub.playerStorage.Profile.data;

			// Add player avatar to frame
			GameObject avatarObj = (GameObject)Instantiate(_avatarPrefab);
			// The player's own avatar view, without its name, is sized to fill _selectedAvatarRoot
			// and placed at the root's anchor.
			avatarObj.name = _avatarPrefab.name;
			AvatarView avatarView = avatarObj.GetComponent<AvatarView>();
			avatarView.SetShowName(false);
			avatarView.SetPlayerIdentifier(UserDataModel.instance.userId, false);
			avatarObj.transform.SetParent(this._selectedAvatarRoot, false);
			RectTransform rect = avatarObj.GetComponent<RectTransform>();
			rect.SetWidth(_selectedAvatarRoot.GetWidth());
			rect.SetHeight(_selectedAvatarRoot.GetHeight());
			rect.anchoredPosition = Vector2.zero;

			// A guest without a custom name sees the localized guest pattern with the stored
			// player name inserted as its format argument. Everyone else sees the stored name as
			// it is.
			if (!_profileData.isCustomName && _profileData.isGuest)
			{
				string guestNameString = LocalizationManager.GetStringForKey(ConvertEnum.ConvertStringToEnum(SquashManifest.Instance.gameSettings.guestNameLocalizationID));
                
                guestNameString = string.Format(guestNameString, _profileData.playerName);
                
				_inputField.text = guestNameString;
			}
			else
			{
				_inputField.text = _profileData.playerName;
			}

			// Every typed character goes through OnValidateInput before it enters the field.
			_inputField.onValidateInput = OnValidateInput;

			// Add avatar frames
			List<string> frames = _profileData.GetAvatarFrames();
			// Walks the owned frames from last to first, so the last list entry is added as child
			// 0. For the selected frame, startChildIndex is Count-1-i: with 5 frames, the one at
			// i=3 becomes start index 1.
			for (int i = frames.Count - 1; i >= 0 ; i--)
			{
				string frame = frames[i];
				// Frames missing from the manifest's frames table are skipped.
				if (!SquashManifest.Instance.rewardAssets["frames"].ContainsKey(frame)) { continue; }

				RewardAssetInfo rewardInfo = SquashManifest.Instance.rewardAssets["frames"][frame];
				GameObject obj = Instantiate(_frameContainerPrefab);
				obj.name = _frameContainerPrefab.name;
				FrameContainerView view = obj.GetComponent<FrameContainerView>();
				view.SetItemSelectedDelegate(OnFrameSelected);
				view.SetFrameImage(frame, rewardInfo.image);

				if (frame == _profileData.avatarFrameAsset)
				{
					view.SetSelected(true);
					_selectedFrameView = view;
					_frameScrollRect.startChildIndex = frames.Count - 1 - i;
				}
				else
				{
					view.SetSelected(false);
				}

				_frameScrollRect.AddChild(obj);
			}

			// Add Avatars
			int avatarCount = 0;
			// When available, the Facebook portrait takes the first child slot ahead of the
			// built-in avatars. avatarCount tracks the next child index, so startChildIndex points
			// at the selected cell.
			if (_profileData.FacebookPortraitIsAvailable())
			{
				GameObject obj = Instantiate(_avatarContainerPrefab);
				obj.name = _avatarContainerPrefab.name;
				AvatarContainerView view = obj.GetComponent<AvatarContainerView>();
				view.SetItemSelectedDelegate(OnAvatarSelected);
				view.LoadFacebookImage();

				if (_profileData.IsUsingFacebookPortrait())
				{
					view.SetSelected(true);
					_selectedAvatarView = view;
					_avatarsScrollRect.startChildIndex = avatarCount;
				}
				else
				{
					view.SetSelected(false);
				}

				_avatarsScrollRect.AddChild(obj);
				avatarCount++;
			}

			// Unlike frames, avatars come from every entry in the manifest's avatars table rather
			// than from a list on the profile.
			foreach (KeyValuePair<string, RewardAssetInfo> item in SquashManifest.Instance.rewardAssets["avatars"])
			{
				RewardAssetInfo rewardInfo = item.Value;
				GameObject obj = Instantiate(_avatarContainerPrefab);
				obj.name = _avatarContainerPrefab.name;
				AvatarContainerView view = obj.GetComponent<AvatarContainerView>();
				view.SetItemSelectedDelegate(OnAvatarSelected);
				view.SetAvatarImage(item.Key, rewardInfo.image);

				if (item.Key == _profileData.avatarImageAsset)
				{
					view.SetSelected(true);
					_selectedAvatarView = view;
					_avatarsScrollRect.startChildIndex = avatarCount;
				}
				else
				{
					view.SetSelected(false);
				}

				_avatarsScrollRect.AddChild(obj);
				avatarCount++;
			}

			// Display player skill
			_skillField.enabled = SquashManifest.Instance != null && SquashManifest.Instance.profile.showSkill;
			_skillField.text = string.Format(LocalizationManager.GetStringForKey(StringEnums.PROFILE_SKILL), MatchManager.Instance.skillModel.GetRating());

			// Display player ID
			_UIDField.enabled = (SquashManifest.Instance == null || SquashManifest.Instance.profile.showUDID);
			_UIDField.text = string.Format(LocalizationManager.GetStringForKey(StringEnums.PROFILE_UID), UserDataModel.instance.userId);
		}

		private void OnAvatarSelected(AvatarContainerView avatarView, string assetName)
		{
			AppHub.soundManager.CreateSound(Sounds.ButtonClicked, true).Play(false);
			// The old key is captured before it is overwritten, so analytics receives both the old
			// and the new value.
			string oldValue = AppHub.playerStorage.Profile.data.avatarImageAsset;

			// Stops any scroll motion, then moves the highlight from the previous cell, if any, to
			// the clicked one.
			_avatarsScrollRect.StopMovement();
			if (this._selectedAvatarView != null) { _selectedAvatarView.SetSelected(false); }
			_selectedAvatarView = avatarView;
			_selectedAvatarView.SetSelected(true);
			// Saves the change, then dispatches REFRESH_AVATARS so each FrameContainerView reloads
			// the portrait.
			AppHub.playerStorage.Profile.data.avatarImageAsset = assetName;
			AppHub.playerStorage.Profile.SaveBulkStorage();
			AppHub.eventDispatcher.Dispatch(PlayerStorageEvents.REFRESH_AVATARS);
			AppHub.analyticsManager.VanityItemUpdate(AppHub.analyticsManager.INVENTORY_REASON_PLAYER, "changed", assetName, oldValue, "avatar", AppHub.playerStorage.Profile.data.GetAvatarImages().Count, null);
		}

		/// <summary>
		/// Works like OnAvatarSelected but for frames, and it logs the count of owned frames.
		/// </summary>
		private void OnFrameSelected(FrameContainerView frameView, string assetName)
		{
			AppHub.soundManager.CreateSound(Sounds.ButtonClicked, true).Play(false);
			string oldValue = AppHub.playerStorage.Profile.data.avatarFrameAsset;

			_frameScrollRect.StopMovement();
			if (this._selectedFrameView != null) { _selectedFrameView.SetSelected(false); }
			_selectedFrameView = frameView;
			_selectedFrameView.SetSelected(true);
			AppHub.playerStorage.Profile.data.avatarFrameAsset = assetName;
			AppHub.playerStorage.Profile.SaveBulkStorage();
			AppHub.eventDispatcher.Dispatch(PlayerStorageEvents.REFRESH_AVATARS);
			AppHub.analyticsManager.VanityItemUpdate(AppHub.analyticsManager.INVENTORY_REASON_PLAYER, "changed", assetName, oldValue, "frame", AppHub.playerStorage.Profile.data.GetAvatarFrames().Count, null);
		}

		/// <summary>
		/// Returns the character to accept it, or '\0' to drop it. Only A-Z, a-z, 0-9 and spaces
		/// pass, and a space is dropped when the text is empty or already ends in a space. For
		/// example, typing 'A', ' ', ' ', 'b' into an empty field yields "A b".
		/// </summary>
		public char OnValidateInput(string text, int charIndex, char ch)
		{
			//disallow starting with Space or double spaces
			if (text != null && ch == ' ' && text.Length == 0)
			{
				return '\0';
			}

			if (text != null && text.Length > 0 && text[text.Length - 1] == ' ' && ch == ' ')
			{
				return '\0';
			}

			//Uppercase A-Z
			if (ch >= 'A' && ch <= 'Z')
			{
				return ch;
			}

			//Lowercase a-z
			if (ch >= 'a' && ch <= 'z')
			{
				return ch;
			}

			//Numbers
			if (ch >= '0' && ch <= '9')
			{
				return ch;
			}

			//let spaces through
			if (ch == ' ')
			{
				return ch;
			}

			// Otherwise, ignore it
			return '\0';
		}

		public void GUI_EditClick()
		{
			// Toggles the field's focus depending on whether the on-screen keyboard is visible
			// right now.
			if (!TouchScreenKeyboard.visible)
			{
				//activate inputfield
				this._inputField.ActivateInputField();
			}
			else
			{
				//deactivate inputfield
				this._inputField.DeactivateInputField();
			}
		}

		public void OnEndEdit(string value)
		{
			// Leading whitespace is removed first, so the [0] != ' ' test below holds for any
			// non-empty text.
			_inputField.text = _inputField.text.TrimStart();

			// The name is accepted only if it is non-empty after trimming and passes the profanity
			// filter. Otherwise the invalid marker shows and nothing is saved.
			if (_inputField.text.Length > 0 && AppHub.profanityFilter.IsClean(_inputField.text) && _inputField.text[0]!=' ')
			{
                // Analytics gets the stored name before it is overwritten.
                AppHub.analyticsManager.UsernameUpdate(AppHub.playerStorage.Profile.data.playerName, _inputField.text, "chosen");

				AppHub.playerStorage.Profile.data.playerName = _inputField.text;
				AppHub.playerStorage.Profile.data.isCustomName = true;
				AppHub.playerStorage.Profile.SaveBulkStorage();
				_invalidNameObj.SetActive(false);
				_inputField.text = _inputField.text.TrimEnd();
			}
			else
			{
				_invalidNameObj.SetActive(true);
			}
		}

		/// <summary>
		/// Bound only from OnTransitionInComplete until BeginTransitionOut, so presses during the
		/// slide-in are ignored.
		/// </summary>
		private void OnTopBarButtonClicked(object data)
		{
			// Return to your prior view or the main menu if there was no prior view.
			if (_returnData != null)
			{
				_returnData.ReturnToView();
			}
			else
			{
				AppHub.viewManager.AddView(View.MainMenu);
			}
		}

		protected override void BeginTransitionIn()
		{
			AppHub.eventDispatcher.AddListener(MoreFunEvents.SHOWN, MoreFunShown);
			this.gameObject.transform.localPosition = new Vector3(0, -this.GetHeightOfLayer(), 0);
			gameObject.transform.DOLocalMoveY(0, 0.4f).OnComplete(OnTransitionInComplete);
			// Shows the top bar and the on-screen freemium bar and activates its profile button.
			// OnTransitionOutComplete deactivates that button again.
			AppHub.eventDispatcher.Dispatch(TopBarEvents.SHOW);
			AppHub.eventDispatcher.Dispatch(FreemiumEvents.SET_STATE, FreemiumBarState.ON_SCREEN);
			AppHub.eventDispatcher.Dispatch(FreemiumEvents.ACTIVATE_PROFILE_BUTTON, true);
		}

		protected override void OnTransitionInComplete()
		{
			// Sets the top bar's two buttons to OFF and CLOSE, then starts listening for presses
			// once the slide-in has finished.
			TopBarButtonState[] topBarButtonStates = new TopBarButtonState[] { TopBarButtonState.OFF, TopBarButtonState.CLOSE };
			AppHub.eventDispatcher.Dispatch(TopBarEvents.CHANGE_TOP_BAR_STATE, topBarButtonStates);
			AppHub.eventDispatcher.AddListener(TopBarEvents.BUTTON_PRESSED, OnTopBarButtonClicked);
			AppHub.soundManager.CreateSound(Sounds.AwardScreenOpened, true).Play(false);
			base.OnTransitionInComplete();
		}

		protected override void BeginTransitionOut()
		{
			// Listeners are removed before the slide-down, so close presses or MoreFun events
			// during the exit no longer act on this view.
			AppHub.eventDispatcher.RemoveListener(MoreFunEvents.SHOWN, MoreFunShown);
			AppHub.eventDispatcher.RemoveListener(TopBarEvents.BUTTON_PRESSED, OnTopBarButtonClicked);
			gameObject.transform.DOLocalMoveY(-this.GetHeightOfLayer(), 0.4f).OnComplete(OnTransitionOutComplete);
		}

		protected override void OnTransitionOutComplete()
		{
			AppHub.eventDispatcher.Dispatch(FreemiumEvents.ACTIVATE_PROFILE_BUTTON, false);
			base.OnTransitionOutComplete();
		}

		/// <summary>
		/// Takes focus away from the name field when the MoreFun event fires.
		/// </summary>
		private void MoreFunShown(object data)
		{
			this._inputField.DeactivateInputField();
		}

	}
}
