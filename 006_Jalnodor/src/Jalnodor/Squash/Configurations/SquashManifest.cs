/*
 * Holds the game's configuration sections as public fields, all but three created with defaults so
 * they start non-null before any data is applied. The shared instance is obtained during type
 * initialization from Manifest.Instance.GetValue, which is passed a fresh default manifest and the
 * key path "squash". UpdateManifestInstance later swaps that instance and notifies subscribers of
 * onManifestInstanceUpdate.
 */
using UnityEngine;
using System.Collections.Generic;
using Jalnodor.Libraries.Magic;
using Jalnodor.Squash.Game;
using Log = Jalnodor.Diagnostics.Logger;

namespace Jalnodor.Squash.Configurations
{
	public class SquashManifest
	{
		/// <summary>
		/// These three sections have no initializer, so they stay null unless the loaded data
		/// supplies them.
		/// </summary>
		public ForceUpdateConfig forceUpdate;
		public GameSettingsConfig gameSettings;
		public WelcomeScreenConfig welcomeConfig;

		
		public GameConfiguration gameConfigs = new GameConfiguration();
		
		public BELTEZAConfig BELTEZA = new BELTEZAConfig();
		
		public NotificationsConfig notifications = new NotificationsConfig();
		
		public ProfileConfig profile = new ProfileConfig();
		
		public MatchmakingConfig matchmakingConfig = new MatchmakingConfig();
		
		public GenericStoreConfig genericStoreConfig = new GenericStoreConfig();
		
		public Dictionary<string, RegularMatchConfig> regularMatchDictionary = new Dictionary<string, RegularMatchConfig>();

		public List<BackgroundConfig> background = new List<BackgroundConfig>();

		/// <summary>
		/// NavigationActionCommand looks up entries here by view name and checks isSubmenu.
		/// </summary>
		public Dictionary<string, MenuModel> menuDictionary = new Dictionary<string, MenuModel>();

		/// <summary>
		/// SendToFriendsActionCommand reads the "sendToFriends" entry directly, so that key must
		/// exist.
		/// </summary>
		public Dictionary<string, ButtonModel> buttonDictionary = new Dictionary<string, ButtonModel>();

		public CoinsConfig coins = new CoinsConfig();
		
		public TimerModel tempStoreButtonConfig = new TimerModel();
		
		public Dictionary<string, Dictionary<string, RewardAssetInfo>> rewardAssets = new Dictionary<string, Dictionary<string, RewardAssetInfo>>();

		public LevelConfig levels = new LevelConfig();
		
		public List<NECConfig> nec = new List<NECConfig>();

		public GenericRewardsConfig genericRewards = new GenericRewardsConfig();
        
        public ChallengeConfig challengeConfig = new ChallengeConfig();

		public ErrorConfig errorConfig = new ErrorConfig();

		public MessagingConfig messagingConfig = new MessagingConfig();

#region Instance

		public static event ManifestInstanceUpdateHandler onManifestInstanceUpdate = null;
		public static bool HasSquashManifestBeenMade = false;
		/// <summary>
		/// This initializer runs once, during type initialization, before Instance is first read.
		/// </summary>
		private static SquashManifest _instance = Manifest.Instance.GetValue<SquashManifest>(new SquashManifest(), new string[] { "squash" });
		public static SquashManifest Instance
		{
			get { return _instance; }
		}
		/// <summary>
		/// The given instance is stored even when error is true, but only a non-error call sets
		/// HasSquashManifestBeenMade, and nothing here clears that flag again. Subscribers run only
		/// for a non-null instance with at least one handler attached, so storing null notifies no
		/// one.
		/// </summary>
		public static void UpdateManifestInstance(SquashManifest instance, bool error, string errorReason, bool manifestChanged) 
		{
			if (!error)
			{
				HasSquashManifestBeenMade = true;
			}

			_instance = instance;
			if (instance != null && onManifestInstanceUpdate != null)
			{
				onManifestInstanceUpdate(instance, error, errorReason, manifestChanged);
			}
		}
#endregion      
	}
}
