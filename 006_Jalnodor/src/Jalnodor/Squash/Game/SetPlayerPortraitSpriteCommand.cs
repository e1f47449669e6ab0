/*
 * Fills a UI Image with a player's portrait as an asynchronous command. Execute validates its
 * data, calls Delay, and asks the user info manager for the profile. Every path after Delay ends
 * in a Complete call. OnUserInfoLoaded either downloads the player's external portrait, finishing
 * in OnImageDownloaded, or looks the avatar up in the reward asset catalog, falling back to the
 * default photo. The data field carries the target Image between these callbacks.
 */
using UnityEngine;
using UnityEngine.UI;
using BELTEZA;
using BELTEZA.Catalogs;
using Jalnodor.Squash.Services;
using Jalnodor.EventSystem;
using Jalnodor.Download.Responses;
using Jalnodor.Download.Services;
using Jalnodor.Squash.Configurations;

namespace Jalnodor.Squash.Game
{
    /// <summary>
    /// Parameter object for the command. Execute ignores it when userId is null or empty, or when
    /// portrait is null.
    /// </summary>
    public class SetPlayerPortraitSpriteData
    {
        public Image portrait;
        public string userId = string.Empty;

        public SetPlayerPortraitSpriteData(string uId, Image port)
        {
            userId = uId;
            portrait = port;
        }
    }

    public class SetPlayerPortraitSpriteCommand : Command
    {
        #region member variables

        private SetPlayerPortraitSpriteData data;

        #endregion

        public override void Execute(object param)
        {
            data = param as SetPlayerPortraitSpriteData;
            // Invalid input returns before Delay, so neither Delay nor Complete is called for it.
            if(data == null || string.IsNullOrEmpty(data.userId) || data.portrait == null)
            {
                return;
            }

            Delay();
            AppHub.userInfoManager.GetUserInfo(data.userId, OnUserInfoLoaded);
        }

        private void OnUserInfoLoaded(UserProfileInfo profileInfo)
        {
            // profileInfo may be null, so it is checked before unsubscribing.
            if (profileInfo != null)
            {
                // Removes this handler from the profile's userInfoLoaded event, so a later load of
                // the same profile does not call it again.
                profileInfo.userInfoLoaded -= OnUserInfoLoaded;
            }

            data.portrait.sprite = null; // Clear the placeholder

            if (profileInfo != null && profileInfo.isLoaded)
            {
                
                // The download path is used only when the profile both prefers and has an external
                // portrait. Complete is then deferred to OnImageDownloaded.
                if(profileInfo.playerProfileData.IsUsingFacebookPortrait() && profileInfo.playerProfileData.FacebookPortraitIsAvailable())
                {
                    Downloader.DownloadImage(profileInfo.playerProfileData.avatarUrl, 1, 5.0f, OnImageDownloaded);
                }
                else
                {
                    Sprite profileSprite = null;
                    // The avatarImageAsset key is looked up in the "avatars" reward table. Both a
                    // missing key and a resource that resolves to null fall back to the default
                    // photo.
                    if(SquashManifest.Instance.rewardAssets["avatars"].ContainsKey(profileInfo.playerProfileData.avatarImageAsset))
                    {
                        profileSprite = CatalogUtility.GetResourceByName(SquashManifest.Instance.rewardAssets["avatars"][profileInfo.playerProfileData.avatarImageAsset].image);
                    }

                    if(profileSprite == null)
                    {
                        profileSprite = CatalogUtility.GetResourceByName(AvatarView.PHOTO_NAME_DEFAULT);
                    }
                    data.portrait.sprite = profileSprite;
                    Complete();
                }
            }
            else
            {
                Complete();
                data.portrait.sprite = CatalogUtility.GetResourceByName(AvatarView.PHOTO_NAME_DEFAULT);
            }
        }

        public void OnImageDownloaded(ImageDownloadResponse response)
        {
            if(response.image != null)
            {
                // The sprite covers the whole texture with a centred pivot. Example: a 128x96
                // image gives a rect of 0,0,128,96 and a pivot of 0.5,0.5.
                Rect rect = new Rect(0, 0, response.image.width, response.image.height);
                Vector2 pivot = new Vector2(0.5f, 0.5f);
                data.portrait.sprite = Sprite.Create(response.image, rect, pivot);
            }
            else
            {
                // A download that yields no image shows the default avatar.
                SetToDefaultAvatar();
            }
            Complete();
        }

        private void SetToDefaultAvatar()
        {
            data.portrait.sprite = CatalogUtility.GetResourceByName(AvatarView.PHOTO_NAME_DEFAULT);
        }
    }
}
