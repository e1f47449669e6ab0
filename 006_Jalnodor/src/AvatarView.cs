/*
 * Shows one player's avatar: photo, frame, rosette, ribbon, name and level, all filled from a user
 * profile looked up by player ID. SetPlayerIdentifier stores the ID. If the ID is the signed-in
 * user's and no network pull is forced, it also marks the view as local and hooks the local-player
 * events. It then calls GetUserInfo, which asks the user info manager for the profile.
 * OnUserInfoLoaded applies each part, or restores the defaults when the profile did not load, and
 * then drops its subscription. Refresh, sync, login and temporary-level events run the lookup
 * again, and _scriptingLevel holds the level text while a preview level is shown.
 */
using UnityEngine;
using UnityEngine.UI;

using Jalnodor;
using BELTEZA.Catalogs;
using Jalnodor.Download.Responses;
using Jalnodor.Download.Services;
using Jalnodor.Player;

using TMPro;

using Jalnodor.Squash.Configurations;
using Jalnodor.Squash.Extensions;
using Jalnodor.Squash.Game;
using Jalnodor.Services.Localization;

    internal class AvatarView : MonoBehaviour {

		/// <summary>
		/// These are static fields, not constants. They are the starting photo and frame names and
		/// the fallbacks used by setToDefaultState, setFrameID and SetPlayerPhotoBuiltIn.
		/// </summary>
		public static string FRAME_NAME_DEFAULT = "Frames_Default_00";
		public static string PHOTO_NAME_DEFAULT = "Avatar_Player_Photo_0";

		[SerializeField]
		private Image _frame;

		[SerializeField]
		private GameObject _playerMask;

		[SerializeField]
		private Image _playerPhoto;

		[SerializeField]
		private Image _rosette;

		[SerializeField]
		private Image _ribbon;

		[SerializeField]
		private TextMeshProUGUI _playerTextName;

		[SerializeField]
		private TextMeshProUGUI _playerLevel;

		[SerializeField]
		private TextMeshProUGUI _impression;

		/// <summary>
		/// Set by SetPlayerIdentifier or SetLocalPlayer. LoginComplete, OnSyncAllComplete,
		/// OnTempLevelComplete and OnDestroy check it.
		/// </summary>
		private bool _isLocalPlayer = false;

		/// <summary>
		/// Read by setPlayerName: while false, the name text is cleared even when a name is
		/// supplied.
		/// </summary>
		[SerializeField]
		private bool showName = true;

		/// <summary>
		/// Keeps SetLocalPlayerListeners from adding the same handlers twice or removing handlers
		/// that were never added.
		/// </summary>
		private bool _localPlayerListenersInitialized = false;

		/// <summary>
		/// Stays empty until SetPlayerIdentifier receives a non-empty ID. Start checks for empty to
		/// decide whether to show the defaults.
		/// </summary>
		private string _avatarPlayerID = string.Empty;

		private string _currPhotoId = PHOTO_NAME_DEFAULT;
		private string _currFrameId = FRAME_NAME_DEFAULT;
		private string _currRosetteId = string.Empty;
		private string _currRibbonId = string.Empty;

		/// <summary>
		/// GetUserInfo resets this before its request and OnUserInfoLoaded sets it at the end. If
		/// it is true right after the request, the callback already ran during the call.
		/// </summary>
		private bool _userInfoGetComplete = false;

		/// <summary>
		/// Keeps the texture of the last successfully downloaded portrait.
		/// </summary>
		private Texture2D _localAvatarTexture = null;

		/// <summary>
		/// True from OnTempLevel until OnTempLevelComplete. While it is set, setPlayerLevel ignores
		/// every value so the preview level stays on screen.
		/// </summary>
		private bool _scriptingLevel = false;


		/// <summary>
		/// Profile object returned by the last request. It is kept only so the OnUserInfoLoaded
		/// handler can be detached before a new request or on destroy.
		/// </summary>
		private UserProfileInfo _userProfileInfo = null;

		public void Start() {
			// Moves the mask to the first child, so it is drawn before, and underneath, its
			// sibling images.
			_playerMask.transform.SetAsFirstSibling();

			// Defaults are applied only when no ID has been set yet, so an ID given before Start
			// keeps its loaded data.
			if (string.IsNullOrEmpty(_avatarPlayerID)) {
				setToDefaultState();
			}

			// Every avatar, local or not, refetches on REFRESH_AVATARS. OnDestroy removes this
			// listener.
			AppHub.eventDispatcher.AddListener (PlayerStorageEvents.REFRESH_AVATARS, OnRefresh);
		}

		/// <summary>
		/// Passing the same value twice in a row does nothing, because the flag tracks whether the
		/// handlers are attached.
		/// </summary>
		public void SetLocalPlayerListeners(bool active) {
			if (active && !_localPlayerListenersInitialized) {
				AppHub.eventDispatcher.AddListener(PlayerStorageEvents.TEMP_LEVEL, OnTempLevel);
				AppHub.eventDispatcher.AddListener(PlayerStorageEvents.TEMP_LEVEL_COMPETE, OnTempLevelComplete);
                AppHub.eventDispatcher.AddListener (PlayerStorageEvents.SYNC_ALL_COMPLETE, OnSyncAllComplete);
                AppHub.eventDispatcher.AddListener (LoginEvents.LOGIN_GAMESERVER_COMPLETE, LoginComplete);
                // Profile sync is a plain C# event rather than a dispatcher message, so it needs
                // the matching -= in the inactive branch below.
                AppHub.playerStorage.Profile.syncComplete += OnSyncProfileComplete;



                _localPlayerListenersInitialized = true;
			} else if (!active && _localPlayerListenersInitialized) {
				AppHub.eventDispatcher.RemoveListener(PlayerStorageEvents.TEMP_LEVEL, OnTempLevel);
				AppHub.eventDispatcher.RemoveListener(PlayerStorageEvents.TEMP_LEVEL_COMPETE, OnTempLevelComplete);
                AppHub.eventDispatcher.RemoveListener (PlayerStorageEvents.SYNC_ALL_COMPLETE, OnSyncAllComplete);
                AppHub.eventDispatcher.RemoveListener (LoginEvents.LOGIN_GAMESERVER_COMPLETE, LoginComplete);
				AppHub.playerStorage.Profile.syncComplete -= OnSyncProfileComplete;

				_localPlayerListenersInitialized = false;
			}
		}

		/// <summary>
		/// Sets width and height to size and scales the name's minimum font size by size divided by
		/// the old width. Example: width 200 and size 100 give 0.5, so a minimum of 25 becomes
		/// (int)12.5, which is 12.
		/// </summary>
		public void SetSize(float size) {
			RectTransform rectTransform = transform as RectTransform;
            float rectWidth = rectTransform.GetWidth();
            float percentChange = size / rectWidth;
            rectTransform.SetWidth(size);
            rectTransform.SetHeight(size);
            float previousFontSizeMin = _playerTextName.fontSizeMin;
            _playerTextName.fontSizeMin = (int)(previousFontSizeMin * percentChange);
		}

		/// <summary>
		/// Scales width and height separately: scale 1.5 turns 100x80 into 150x120. The name's
		/// minimum font size is scaled by the same factor and truncated to an int.
		/// </summary>
		public void SetScale(float scale) {
			RectTransform rectTransform = transform as RectTransform;
            float rectWidth = rectTransform.GetWidth();
            float rectHeight = rectTransform.GetHeight();
            rectTransform.SetWidth(rectWidth * scale);
            rectTransform.SetHeight(rectHeight * scale);
            float previousFontSizeMin = _playerTextName.fontSizeMin;
            _playerTextName.fontSizeMin = (int)(previousFontSizeMin * scale);
		}

        /// <summary>
        /// Only stores the flag; the current text changes on the next setPlayerName. setNameActive
        /// also toggles the text object.
        /// </summary>
        public void SetShowName(bool show)
        {
            showName = show;
        }

		public void LoginComplete(object obj)
        {
            // In case of guest going from Guest to Real Auth on the menu we need to update the ID to make sure we are getting new UserInfo
            if (_isLocalPlayer && _avatarPlayerID != UserDataModel.instance.userId)
            {
                // Going through SetPlayerIdentifier re-checks local status and starts a new
                // profile request.
                SetPlayerIdentifier(UserDataModel.instance.userId);
            }
		}

		/// <summary>
		/// A null or empty ID is ignored, leaving all previous state. With forceNetPull set, even
		/// the user's own ID is not marked local, so no local listeners are attached.
		/// </summary>
		public void SetPlayerIdentifier(string playerID, bool forceNetPull = false) {
			if (!string.IsNullOrEmpty(playerID)) {
				_avatarPlayerID = playerID;
				if (playerID == UserDataModel.instance.userId && !forceNetPull) {
					_isLocalPlayer = true;
                    SetLocalPlayerListeners(true);
				}

                GetUserInfo();
			}
		}

        private void OnRefresh(object obj)
        {
            GetUserInfo();
        }

        /// <summary>
        /// Detaches from the previous profile first, so a late callback from an older request
        /// cannot overwrite newer data.
        /// </summary>
        void GetUserInfo(){
            if (_userProfileInfo != null)
            {
                _userProfileInfo.userInfoLoaded -= OnUserInfoLoaded;
            }

			_userInfoGetComplete = false;
			_userProfileInfo = AppHub.userInfoManager.GetUserInfo (_avatarPlayerID, OnUserInfoLoaded);

            //Check to see if OnUserInfoLoaded was fired twice due to both local and bulk requests;
            if (_userInfoGetComplete) {
                ClearUserInfoProfileData();
            }
        }

        /// <summary>
        /// Applies the profile in this order: photo, frame, rosette, ribbon, level, then name. A
        /// profile that failed to load resets every part to its default instead.
        /// </summary>
        private void OnUserInfoLoaded(UserProfileInfo profileInfo)
        {
            if (profileInfo.isLoaded)
            {
                // Check for Facebook portraits and download if necessary
                if (profileInfo.playerProfileData.IsUsingFacebookPortrait())
                {
                    // The photo is set later in OnImageDownloaded; until then the current photo
                    // stays visible.
                    Downloader.DownloadImage(profileInfo.playerProfileData.avatarUrl, 1, 5f, OnImageDownloaded);
                }
                else
                {
                    SetPlayerPhotoBuiltIn(profileInfo.playerProfileData.avatarImageAsset);
                }
                
                
                setFrameID(profileInfo.playerProfileData.avatarFrameAsset);
                setRosetteID(profileInfo.playerProfileData.avatarRosetteAsset);
                setRibbonID(profileInfo.playerProfileData.avatarRibbonAsset);
                setPlayerLevel(profileInfo.userLevel);
                // The guest prefix is added only for a guest whose name is not custom.
                setPlayerName(profileInfo.playerProfileData.playerName, profileInfo.playerProfileData.isGuest && !profileInfo.playerProfileData.isCustomName);
            }
            else
            {
                setToDefaultState();
            }
            _userInfoGetComplete = true;
            //Make sure we only get this once for a given widget
            profileInfo.userInfoLoaded -= OnUserInfoLoaded;
            // Clearing the reference means the next GetUserInfo and OnDestroy have nothing left to
            // detach.
            ClearUserInfoProfileData();
        }

        /// <summary>
        /// A failed download or a null image leaves the current photo. Otherwise a sprite is built
        /// over the whole texture with a centred pivot.
        /// </summary>
        private void OnImageDownloaded(ImageDownloadResponse response)
        {
            if (response.success)
            {
                if (response.image != null)
                {
                    Rect rectBase = new Rect(0f, 0f, (float)response.image.width, (float)response.image.height);
                    Vector2 centerPivot = new Vector2(0.5f, 0.5f);
                    _localAvatarTexture = response.image;
                    setPlayerPhoto(Sprite.Create(response.image, rectBase, centerPivot));
                }
            }

        }

        /// <summary>
        /// The name text is cleared directly, bypassing showName. Level 0 is shown as "1" because
        /// setPlayerLevel adds one, unless a preview level is active.
        /// </summary>
        private void setToDefaultState() {
            SetPlayerPhotoBuiltIn(PHOTO_NAME_DEFAULT);
			setFrameID (FRAME_NAME_DEFAULT);
			setRosetteID (string.Empty);
			setRibbonID (string.Empty);
            setPlayerLevel(0);
            _playerTextName.text = string.Empty;
        }

		/// <summary>
		/// Only sets the flag and does not attach or remove any listeners.
		/// </summary>
		public void SetLocalPlayer(bool localPlayer) {
			_isLocalPlayer = localPlayer;
		}

        private void UpdateAvatarData()
        {
            GetUserInfo();
        }

        /// <summary>
        /// No local check is needed here, because this handler is attached only by
        /// SetLocalPlayerListeners(true).
        /// </summary>
        private void OnSyncProfileComplete()
        {
            UpdateAvatarData();
        }

        private void OnSyncAllComplete(object obj)
        {
            if (_isLocalPlayer)
            {
                UpdateAvatarData();
            }
        }

        /// <summary>
        /// Local listeners are removed only while the view is still marked local.
        /// </summary>
        public void OnDestroy()
        {
            if (_isLocalPlayer)
            {
                SetLocalPlayerListeners(false);
            }

            ClearUserInfoProfileData();
            AppHub.eventDispatcher.RemoveListener(PlayerStorageEvents.REFRESH_AVATARS, OnRefresh);
        }

        private void ClearUserInfoProfileData()
        {
            if (_userProfileInfo != null && _userProfileInfo.userInfoLoaded != null)
            {
                _userProfileInfo.userInfoLoaded -= OnUserInfoLoaded;
            }

            _userProfileInfo = null;
        }

        /// <summary>
        /// The frame is hidden when the ID is empty or not listed under "frames" in the manifest.
        /// Otherwise it is shown with the manifest image, or with the default frame sprite if that
        /// image cannot be found. The chosen sprite is applied even when the frame is hidden.
        /// </summary>
        public void setFrameID(string frameID) {
			if (_frame != null) {
                Sprite defaultSprite = CatalogUtility.GetResourceByName(FRAME_NAME_DEFAULT);

                _currFrameId = frameID;
                if (string.IsNullOrEmpty(_currFrameId))
                {
                    _frame.gameObject.SetActive(false);
                }
                else if(!SquashManifest.Instance.rewardAssets["frames"].ContainsKey(_currFrameId))
                {
                    _frame.gameObject.SetActive(false);
                }
                else
                {
                    _frame.gameObject.SetActive(true);
                    Sprite sprite = CatalogUtility.GetResourceByName(SquashManifest.Instance.rewardAssets["frames"][_currFrameId].image);
                    if (sprite != null)
                    {
                        defaultSprite = sprite;
                    }
                }
                
                setFrame(defaultSprite);
            }
		}

        /// <summary>
        /// A null sprite is ignored and the previous one is kept.
        /// </summary>
        public void setFrame(Sprite sprite){
			if (_frame != null && sprite != null) {
				_frame.overrideSprite = sprite;
			}
		}

        private void SetPlayerPhotoBuiltIn(string rewardKey)
        {
            string imageName = PHOTO_NAME_DEFAULT; // Initial value is set in case of an unrecognized reward key 

            // An empty or unlisted key keeps the default photo name.
            if (SquashManifest.Instance.rewardAssets["avatars"].ContainsKey(rewardKey)) {
                imageName = SquashManifest.Instance.rewardAssets["avatars"][rewardKey].image;
            }
            Sprite playerSprite = CatalogUtility.GetResourceByName(imageName);
            setPlayerPhoto(playerSprite);
        }

        /// <summary>
        /// Unlike the frame, rosette and ribbon setters, this accepts null. A null override makes
        /// the Image show its own base sprite.
        /// </summary>
        public void setPlayerPhoto(Sprite sprite){
            if (_playerPhoto == null)
                return;
            _playerPhoto.overrideSprite = sprite;
		}

		public void setNameActive(bool active){
			showName = active;
			_playerTextName.gameObject.SetActive (showName);
		}

        /// <summary>
        /// For guests, the localized guest text is used as a format string with the name in {0}.
        /// For example, if it were "Guest {0}", the name "Sam" would show as "Guest Sam".
        /// </summary>
        public void setPlayerName(string playerName, bool addGuestPrefix){
			if (_playerTextName != null) {
                if (showName && !string.IsNullOrEmpty(playerName))
                {
                    if(addGuestPrefix)
                    {
                        // Localize
                        string guestName = LocalizationManager.GetStringForKey(ConvertEnum.ConvertStringToEnum(SquashManifest.Instance.gameSettings.guestNameLocalizationID));
                        guestName = string.Format(guestName, playerName);
                        _playerTextName.text = guestName;
                    }
                    else
                    {
                        _playerTextName.text = playerName;
                    }
                }
                else
                {
                    _playerTextName.text = string.Empty;
                }
            }
		}

		/// <summary>
		/// The ID itself is used as the resource name, with no manifest check. If no sprite is
		/// found, the rosette stays visible with its previous sprite.
		/// </summary>
		public void setRosetteID(string rossetteID){
			if (_rosette != null) {
				_currRosetteId = rossetteID;
                if (string.IsNullOrEmpty(_currRosetteId))
                {
                    _rosette.gameObject.SetActive(false);
                }
                else
                {
                    _rosette.gameObject.SetActive(true);
                    Sprite sprite = CatalogUtility.GetResourceByName(_currRosetteId);
                    if (sprite != null)
                    {
                        setRosette(sprite);
                    }
                }
            }
		}

		public void setRosette(Sprite sprite){
			if (_rosette != null && sprite != null) {
				_rosette.overrideSprite = sprite;
			}
		}

		/// <summary>
		/// Works the same way as setRosetteID: the ID is the resource name, and a missing sprite
		/// leaves the previous one showing.
		/// </summary>
		public void setRibbonID(string ribbonID){
			if (_ribbon != null) {
				_currRibbonId = ribbonID;
                if (string.IsNullOrEmpty(_currRibbonId))
                {
                    _ribbon.gameObject.SetActive(false);
                }
                else
                {
                    _ribbon.gameObject.SetActive(true);
                    Sprite sprite = CatalogUtility.GetResourceByName(_currRibbonId);
                    if (sprite != null)
                    {
                        setRibbon(sprite);
                    }
                }
            }
		}

		public void setRibbon(Sprite sprite){
			if (_ribbon != null && sprite != null) {
				_ribbon.overrideSprite = sprite;
			}
		}


		/// <summary>
		/// The payload must be a boxed int, or the cast throws. The value is shown plus one, so 4
		/// appears as "5". The flag is set only when the level label exists.
		/// </summary>
		private void OnTempLevel(object obj) {
			if (_playerLevel != null) {
				int previewLevel = (int)obj;
				_playerLevel.SetText ("{0}", previewLevel + 1);
				_scriptingLevel = true;
			}
		}

		/// <summary>
		/// Clears the preview hold. A local player's profile is then fetched again so the real
		/// level replaces the preview.
		/// </summary>
		private void OnTempLevelComplete(object obj) {
			_scriptingLevel = false;
			if (_isLocalPlayer) {
				GetUserInfo ();
			}
		}

        /// <summary>
        /// -1 means the profile level is not yet known, so the level is read from local experience
        /// storage instead. Both paths display the value plus one, so 0 shows as "1".
        /// </summary>
        public void setPlayerLevel(float level){
			if (_playerLevel != null && !_scriptingLevel) {
				//local level hasn't been updated by the UserInfo yet
				if (level == -1) {
					float currentLevel = AppHub.playerStorage.Experience.GetItemAmount (ExperienceType.LEVEL);
					_playerLevel.SetText ("{0}", (currentLevel + 1));
				} else {
					_playerLevel.SetText ("{0}", (level + 1));
				}
			}
		}

		/// <summary>
		/// Writes the value into the impression label.
		/// </summary>
		public void setImpression(float impression){
			_impression.SetText ("{0}", impression);
		}
    }
