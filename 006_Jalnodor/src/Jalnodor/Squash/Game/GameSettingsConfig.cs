/*
 * Holds plain tuning values reached through SquashManifest.Instance.gameSettings. MenuView reads
 * several of them: forceSessionRestartAfterNewManifestUpdate, notificationRequestActive,
 * underThirteenAds and upsightAfterFirstMatch. Each field keeps its in-code default until
 * something replaces it. GameSettingsConfig builds its MatchRequestConfig eagerly, so that member
 * is not null by default. ForceUpdateConfig and GenericStoreConfig hold update and store-banner
 * values; the update fields default to null.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Jalnodor.Squash.Game
{
    public class ForceUpdateConfig
    {
		public string minimumVersion = null;
		public EventSystem.ActionData buttonAction = null;
    }

	public class GameSettingsConfig
	{
		/// <summary>
		/// When true, MenuView goes to the unloading screen after a manifest check reports a
		/// change; when false, it refreshes tournament data as it does when nothing changed.
		/// </summary>
		public bool forceSessionRestartAfterNewManifestUpdate = true;
		/// <summary>
		/// MenuView.OnAdResponse lets main-menu ads go ahead when this is true, even if the age
		/// check has not been passed.
		/// </summary>
		public bool underThirteenAds = false;
		public bool underThirteenLocalNotifications = true;
		public bool upsightAfterFirstMatch = true;
		public float storeEnterDelay = 0.0f;
		public float adWaitForRewardedTime = 0.0f;
		public MatchRequestConfig matchRequestConfig = new MatchRequestConfig();
        public long sessionTimeoutTime = 600;
		public int gamesPerInterstitial = -1;

        public int inboxNumberOfVisibleMessages = 100;
        public int inboxAutoDeleteNumberOfDays = 30;
        public int inboxLoginFetchNumberOfDays = 30;

        //guests
        public string guestNameLocalizationID = "GUEST_NAME_PREFIX";
        public int guestNameMaxNumericDigits = 6;

        //users
        public int newUserCoins = 200;
        public int newUserTimeCharges = 3;
        public int newUserDoubleTimeCharges = 3;
        public int newUserHelpCharges = 3;
        public int newUserHintCharges = 3;
        public int newUserIdeaCharges = 3;

		//notification spam prevention
		public bool notificationRequestActive = false;

		public bool showUpsightMoreFunOnLaunch = false;

        //AI players
        public List<string> aiPlayerIDs = new List<string>();

        //Facebook profile
        public int facebookPictureWidth = 200;
        public int facebookPictureHeight = 200;

        //Facebook links
        public string facebookInviteAppLinkURL = string.Empty;
        public string facebookInvitePreviewImageURL = string.Empty;

		// Personal Goal
		public float personalGoalAnimationTimeout = 5f;
	}

	public class MatchRequestConfig
	{
		public bool shouldRetryFailedFindMatchRequests = true;
		public bool shouldRetryFailedGetMatchDetails = true;
		public bool shouldPreCacheMatchDetails = true;
		public bool immediatelyFetchMatchDetailsAfterSuccessfulFindMatch = true;

		public float gameFetchDelay = 0.2f;
	}

    public class GenericStoreConfig
    {
        public string purchasedBannerStartColour = string.Empty;
        public string purchasedBannerEndColour = string.Empty;
        public string purchasedBannerLocalizationKey = string.Empty;
        
        //json only entries
        public string removePurchasedNonconsumables = "true";
    }
}
