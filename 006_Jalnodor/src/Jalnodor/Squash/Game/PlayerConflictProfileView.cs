/*
 * A card showing one candidate account during an account conflict. Setup stores the user ID,
 * points the avatar at it, fills the coin caption and requests that account's bank from the game
 * server. It also listens for ACCOUNT_CONFLICT_RESOLVE. Pressing select dispatches that event with
 * this card's ID, and every listening card then disables its button, so one choice locks all
 * cards.
 */
using UnityEngine;
using TMPro;
using Jalnodor.EventSystem;
using Jalnodor.GameServer.Responses;
using Jalnodor.GameServer.Services;
using Jalnodor.Facebook;
using Jalnodor.Download.Services;
using Jalnodor.Download.Responses;
using Jalnodor.Services.Localization;
using Jalnodor.Squash.Configurations;


namespace Jalnodor.Squash.Game
{
    public class PlayerConflictProfileView : MonoBehaviour
    {
        #region Properties

        [SerializeField]
        UnityEngine.UI.Button _selectButton;
        [SerializeField]
        AvatarView _avatarView;
        [SerializeField]
        RectTransform _avatarContainer;
        [SerializeField]
        TextMeshProUGUI _coinsAmountLabel;
        [SerializeField]
        TextMeshProUGUI _coinsTextLabel;

        private string _userID = string.Empty;
        private long _coins = 0;

        #endregion

        public void Setup(string userID)
        {            
            _userID = userID;
            _avatarView.GetComponent<AvatarView>().SetPlayerIdentifier(_userID, true);

            // The format placeholder is filled with an empty string so this label shows only the
            // caption; the number goes in _coinsAmountLabel.
            _coinsTextLabel.SetText(string.Format(LocalizationManager.GetStringForKey(StringEnums.COINS_AMOUNT), string.Empty));
            GameServerService.GetFriendBank(_userID, BankChangeCompleted);

            AppHub.eventDispatcher.AddListener(LoginEvents.ACCOUNT_CONFLICT_RESOLVE, OnConflictResolved);
        }

        public void OnDestroy()
        {
            AppHub.eventDispatcher.RemoveListener(LoginEvents.ACCOUNT_CONFLICT_RESOLVE, OnConflictResolved);
        }

        private void BankChangeCompleted(BankStorageResponse response)
        {
            // On a failed response the amount label is left unchanged.
            if (response.success)
            {
                // An account with no stored "coins" entry shows the game's starting coin amount
                // instead.
                if (response.items.ContainsKey("coins"))
                {
                    _coins = response.items["coins"];
                    _coinsAmountLabel.SetText("{0}", _coins);
                }
                else
                {
                    _coinsAmountLabel.SetText("{0}", SquashManifest.Instance.gameSettings.newUserCoins);
                }             
            }
        }

        public void SetLocalPlayerListeners(bool active)
        {
            _avatarView.SetLocalPlayerListeners(active);
        }

        public void OnSelectButtonClicked()
        {
            AppHub.soundManager.CreateSound(Sounds.ButtonClicked).Play();
            AppHub.eventDispatcher.Dispatch(LoginEvents.ACCOUNT_CONFLICT_RESOLVE, _userID);            
        }

        public void OnConflictResolved(object obj)
        {
            // Runs for any ACCOUNT_CONFLICT_RESOLVE dispatch, including one from another card.
            _selectButton.interactable = false;
        }

        public void FetchFacebookProfilePicture()
        {            
            // Requests the current Facebook user's picture at the configured size, then downloads
            // it from the returned URL.
            AppHub.facebookService.GetUserPicture(SquashManifest.Instance.gameSettings.facebookPictureWidth, SquashManifest.Instance.gameSettings.facebookPictureHeight, delegate (ProfilePictureResponse response)
            {   
                if (response.success)
                {                    
                    Downloader.DownloadImage(response.pictureUrl, 3, 5.0f, delegate (ImageDownloadResponse imageResponse)
                    {
                        // A failure at either stage leaves the current avatar unchanged.
                        if (imageResponse.success && imageResponse.image != null)
                        {
                            Texture2D tex = imageResponse.image;
                            // The sprite covers the whole texture with a centred pivot.
                            Rect rec = new Rect(0, 0, tex.width, tex.height);
                            Vector2 pivot = new Vector2(0.5f, 0.5f);

                            _avatarView.setPlayerPhoto(Sprite.Create(imageResponse.image, rec, pivot));
                        }
                    }, false);     
                }
            });
        }
    }
}
