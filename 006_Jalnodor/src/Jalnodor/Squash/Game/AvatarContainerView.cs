/*
 * Drives one avatar tile. It shows either a catalog sprite or the player's downloaded Facebook
 * picture, toggles a selection marker, and reports clicks with the tile's key through a delegate
 * set by its owner. SetItemSelectedDelegate must run before the first click, because GUI_OnClicked
 * calls the delegate without a null check.
 */
using Jalnodor.Download.Responses;
using Jalnodor.Download.Services;
using Jalnodor.Services;
using Jalnodor.Squash.Util;
using BELTEZA.Catalogs;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Jalnodor.Squash.Game
{
    public class AvatarContainerView : MonoBehaviour
    {
        private const float DOWNLOAD_TIMEOUT = 5f;

        [SerializeField]
        private Image _avatarImage;
        [SerializeField]
        private GameObject selectionObj;

        private ProfileView.AvatarSelectedDelegate itemSelected;
        private string _avatarKey = string.Empty;

        public void SetItemSelectedDelegate(ProfileView.AvatarSelectedDelegate itemDel)
        {
            itemSelected = itemDel;
        }

        public void SetAvatarImage(string imageKey, string image)
        {
            _avatarImage.sprite = CatalogUtility.GetResourceByName(image);
            _avatarKey = imageKey;
        }

        public void LoadFacebookImage()
        {
            // The key is set before the download starts, so a click reports the Facebook key even
            // if the download fails or is still running.
            _avatarKey = PlayerProfile.FACEBOOK_PORTRAIT_KEY;
            Downloader.DownloadImage(AppHub.playerStorage.Profile.data.avatarUrl, 1, DOWNLOAD_TIMEOUT, OnImageDownloaded, false);
        }

        private void OnImageDownloaded(ImageDownloadResponse response)
        {
            if (response.success)
            {
                if (response.image != null)
                {
                    // The sprite covers the whole texture with a centred pivot; a failed download
                    // leaves the previous sprite in place.
                    Rect rect = new Rect(0, 0, response.image.width, response.image.height);
                    Vector2 pivot = new Vector2(0.5f, 0.5f);
                    _avatarImage.sprite = Sprite.Create(response.image, rect, pivot);
                }
            }
        }

        public void SetSelected(bool selected)
        {
            selectionObj.SetActive(selected);
        }

        public void GUI_OnClicked()
        {
            itemSelected(this, _avatarKey);
        }
    }
}
