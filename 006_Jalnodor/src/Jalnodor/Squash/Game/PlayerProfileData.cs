/*
 * Holds the player's saved profile: rating and refill state, the ad-removal purchase, name and
 * avatar look, and the unlocked items in each category. The four avatar categories ("frames",
 * "avatars", "rosettes", "ribbons") each have an equipped asset string and a private unlocked
 * list. Any other category string goes into unlockedInventoryList, and "disable" is derived from
 * the ad-removal flag. The type-string methods dispatch to the per-category methods, and
 * GetInventory merges every category into one set for ownership checks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnodor.Libraries.Magic.MoreFunAdAPI;
using Jalnodor.Squash.Configurations;
using TinyJSON;
using UnityEngine;

//Jalnodor/Downloads/PlayerProfileData.cs
namespace Jalnodor.Squash.Game 
{
	public class PlayerProfileData
	{
        public long lastRefillTime = 0;

        public bool hasRated = false;
        public bool isOldUser = false;
        public bool isCustomName = false;
        public string versionOfRate = string.Empty;

		/// <summary>
		/// Not stored as a list entry; GetInventory reports it as disableAdsProductKey.
		/// </summary>
		public bool diableAdsPurchased = false;
		public const string disableAdsProductKey = "disable_ads_reward";

		public string avatarRibbonAsset = string.Empty;
		public string avatarRosetteAsset = string.Empty;
		public string avatarFrameAsset = string.Empty;
		public string avatarImageAsset = AvatarView.PHOTO_NAME_DEFAULT;

		public string avatarUrl = string.Empty;
		public string playerName = string.Empty;
		public bool isGuest = true;

		/// <summary>
		/// [Include] makes the TinyJSON encoder write these private lists along with the public
		/// fields.
		/// </summary>
		[Include]
		private List<string> unlockedTournamentTiersList = new List<string>();
		
		[Include]
		private List<string> unlockedAvatarImagesList = new List<string>();

		[Include]
		private List<string> unlockedAvatarFramesList = new List<string>();

		[Include]
		private List<string> unlockedAvatarRosettesList = new List<string>();

		[Include]
		private List<string> unlockedAvatarRibbonsList = new List<string>();

		/// <summary>
		/// Unlocked keys for every category other than the four avatar ones, keyed by the type
		/// string passed to UnlockInventoryAsset.
		/// </summary>
		[Include]
		public Dictionary<string, List<string>> unlockedInventoryList = new Dictionary<string, List<string>> ();

		/// <summary>
		/// Unknown types, including "disable", return an empty string.
		/// </summary>
		public string GetCurrentItem(string type)
		{
			switch(type)
			{
				case "frames":
				return avatarFrameAsset;

				case "avatars":
				return avatarImageAsset;

				case "rosettes":
				return avatarRosetteAsset;

				case "ribbons":
				return avatarRibbonAsset;
			}

			return string.Empty;
		}

		/// <summary>
		/// Restores the field initializer values. Collections are replaced rather than cleared, so
		/// lists handed out earlier by the getters keep their old contents.
		/// </summary>
		public void ClearAllData()
		{
			unlockedTournamentTiersList = new List<string>();

			unlockedAvatarImagesList = new List<string>();
			unlockedAvatarFramesList = new List<string>();
			unlockedAvatarRosettesList = new List<string>();
			unlockedAvatarRibbonsList = new List<string>();

			unlockedInventoryList = new Dictionary<string, List<string>> ();

			avatarRibbonAsset = string.Empty;
			avatarRosetteAsset = string.Empty;
			avatarFrameAsset = string.Empty;
			avatarImageAsset = AvatarView.PHOTO_NAME_DEFAULT;

			avatarUrl = string.Empty;
			playerName = string.Empty;

			lastRefillTime = 0;
			hasRated = false;
            isOldUser = false;
			isGuest = true;

		    isCustomName = false; 
		    versionOfRate = string.Empty;

		    diableAdsPurchased = false;
		}
        public bool FacebookPortraitIsAvailable()
        {
            return !string.IsNullOrEmpty(avatarUrl);
        }

        /// <summary>
        /// Checks selection only; FacebookPortraitIsAvailable separately checks that a URL is
        /// stored.
        /// </summary>
        public bool IsUsingFacebookPortrait()
        {
            return avatarImageAsset == PlayerProfile.FACEBOOK_PORTRAIT_KEY;
        }

        /// <summary>
        /// Returns the stored list itself, so changes made by a caller alter the saved data; the
        /// other category getters behave the same way.
        /// </summary>
        public List<string> GetAvatarImages()
        {
            return unlockedAvatarImagesList;
        }

        /// <summary>
        /// An avatar that is already unlocked is left as it is and equip is ignored, so
        /// UnlockAvatarImage("a", true) on an unlocked "a" does not equip it. The frame, rosette
        /// and ribbon variants below follow the same rule.
        /// </summary>
        public void UnlockAvatarImage(string avatar, bool equip = false)
        {
            if (!unlockedAvatarImagesList.Exists(x => x == avatar))
            {
                unlockedAvatarImagesList.Add(avatar);
                if (equip)
                {
                    avatarImageAsset = avatar;
                }
            }
        }

        /// <summary>
        /// Reading an empty list stores the default frame in it, so a profile with no frames
        /// reports the default as owned and saves it with the next upload.
        /// </summary>
        public List<string> GetAvatarFrames()
        {
            if (unlockedAvatarFramesList.Count == 0)
            {
                unlockedAvatarFramesList.Add(AvatarView.FRAME_NAME_DEFAULT);
            }

            return unlockedAvatarFramesList;
        }

        public void UnlockAvatarFrame(string frame, bool equip = false)
        {
            if (!unlockedAvatarFramesList.Exists(x => x == frame))
            {
                unlockedAvatarFramesList.Add(frame);
                if (equip)
                {
                    avatarFrameAsset = frame;
                }
            }
        }

        public List<string> GetAvatarRossettes()
        {
            return unlockedAvatarRosettesList;
        }

        public void UnlockAvatarRosette(string rosette, bool equip = false)
        {
            if (!unlockedAvatarRosettesList.Exists(x => x == rosette))
            {
                unlockedAvatarRosettesList.Add(rosette);
                if (equip)
                {
                    avatarRosetteAsset = rosette;
                }
            }
        }

        public List<string> GetAvatarRibbons()
        {
            return unlockedAvatarRibbonsList;
        }

        public void UnlockAvatarRibbons(string ribbon, bool equip = false)
        {
            if (!unlockedAvatarRibbonsList.Exists(x => x == ribbon))
            {
                unlockedAvatarRibbonsList.Add(ribbon);
                if (equip)
                {
                    avatarRibbonAsset = ribbon;
                }
            }
        }

        /// <summary>
        /// Duplicates across categories collapse in the HashSet; the call also triggers the
        /// default-frame insertion in GetAvatarFrames.
        /// </summary>
        public IEnumerable<string> GetInventory()
        {
            HashSet<string> unlockedCatalog = new HashSet<string>();
            unlockedCatalog.UnionWith(GetAvatarFrames());
            unlockedCatalog.UnionWith(GetAvatarImages());
            unlockedCatalog.UnionWith(GetAvatarRossettes());
            unlockedCatalog.UnionWith(GetAvatarRibbons());

            foreach (string unlockKey in unlockedInventoryList.Keys)
            {
                unlockedCatalog.UnionWith(unlockedInventoryList[unlockKey]);
            }

			if (diableAdsPurchased)
			{
			    unlockedCatalog.Add(disableAdsProductKey);
			}

			return unlockedCatalog;
        }

        /// <summary>
        /// Avatar and custom categories return the stored lists themselves; "disable" builds a
        /// fresh list that holds disableAdsProductKey only when the purchase flag is set.
        /// </summary>
        public IEnumerable<string> GetInventory(string type)
        {
            switch (type)
            {
                case "frames":
                return GetAvatarFrames();

                case "avatars":
                return GetAvatarImages();

                case "rosettes":
                return GetAvatarRossettes();

                case "ribbons":
                return GetAvatarRibbons();

				case "disable":
				List<string> allDisableAds = new List<string>();

				if (diableAdsPurchased)
				{
				    allDisableAds.Add(disableAdsProductKey);
				}

				return allDisableAds;
            }

            // Unknown types get a new empty list that is not stored.
            if (!unlockedInventoryList.ContainsKey(type))
            {
                return new List<string>();
            }

            return unlockedInventoryList[type];
        }

        /// <summary>
        /// equip defaults to true here, unlike the per-category methods. Custom types ignore equip
        /// and append without a duplicate check, so unlocking "s1" twice under "stickers" stores it
        /// twice, while GetInventory() still reports it once.
        /// </summary>
        public void UnlockInventoryAsset(string type, string key, bool equip = true)
        {
            if (type == "frames")
            {
                UnlockAvatarFrame(key, equip);
            }
            else if (type == "avatars")
            {
                UnlockAvatarImage(key, equip);
            }
            else if (type == "rosettes")
            {
                UnlockAvatarRosette(key, equip);
            }
            else if (type == "ribbons")
            {
                UnlockAvatarRibbons(key, equip);
            }
            else
            {
                if (!unlockedInventoryList.ContainsKey(type))
                {
                    unlockedInventoryList.Add(type, new List<string>());
                }

                unlockedInventoryList[type].Add(key);
            } 
        }

		  /// <summary>
		  /// Rebuilds the full inventory set on every call and matches the key across all
		  /// categories, including the ad-removal product.
		  /// </summary>
		  public bool HasUnlockInventoryAsset(string key)
        {
   			 return GetInventory().Contains(key);
        }

        /// <summary>
        /// Matches within one category only; HasUnlockInventoryAsset("disable",
        /// disableAdsProductKey) is true exactly when the ad-removal flag is set.
        /// </summary>
        public bool HasUnlockInventoryAsset(string type, string key)
        {
    			return GetInventory(type).Contains(key);
        }
	}
}
