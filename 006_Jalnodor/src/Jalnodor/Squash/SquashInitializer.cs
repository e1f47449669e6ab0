/*
 * Boots the game from a scene object: Awake starts the Magic manifest library, and Start builds
 * the event dispatcher and command binder, registers every shared service on AppHub, names the
 * view layers and prefab views, starts music, binds events to commands, and then dispatches
 * BEGIN_LOADING, whose command chain waits for the manifest and localization, then logs the player
 * in. A force-update check runs both against the cached manifest at startup and after each
 * successful manifest check. When FORCE_UPDATE_NEEDED arrives, ForceUpdateNeeded stops or cancels
 * the loading chain and a coroutine shows the force-update screen once the view manager exists. On
 * Android a per-frame coroutine turns the back key into an event and can send the app to the
 * background.
 */
using System.Collections; 
using UnityEngine;
using Jalnodor.EventSystem;
using Jalnodor.Squash.Game;
using Squash.Services.IAP;
using Jalnodor.Squash.Services.GameServer;
using Jalnodor.Squash.Services.TextFiltering;
using Jalnodor.Squash.Services.ViewManager;
using Jalnodor.Squash.Services.Analytics;
using Jalnodor.Squash.Configurations;
using Jalnodor.Http;
using Jalnodor.AssetCollectionsService;
using Jalnodor.Services.Localization;
using Jalnodor.ViewManagerSystem;
using Jalnodor.Sound;
using Jalnodor.Facebook;
using Jalnodor.GameServer.Services;
using Jalnodor.Libraries.StoreFront;
using Jalnodor.Squash.Services.UserTypes;

namespace Jalnodor.Squash
{
    public class SquashInitializer:MonoBehaviour
    {
        /// <summary>
        /// Passed together to InitializeMagic in Awake, so they are in place before Start registers
        /// the manifest callback.
        /// </summary>
        private const string MAGIC_GAME_ID = "YOUR_MAGIC_GAME_ID";
        private const string MAGIC_DEV_TOKEN = "YOUR_MAGIC_DEV_TOKEN";
        private const string MAGIC_PROD_TOKEN = "YOUR_MAGIC_PROD_TOKEN"; 

        /// <summary>
        /// Created in Start and null until then, which is why ForceUpdateNeeded checks it before
        /// touching bindings.
        /// </summary>
        private CommandBinder _binder;
        /// <summary>
        /// Set only after the view manager is registered on AppHub; ShowForceUpdate polls it so it
        /// never adds views to a missing manager.
        /// </summary>
        private bool viewManagerIsSet = false;
        /// <summary>
        /// Set by ForceUpdateNeeded and read once in Start to decide whether BEGIN_LOADING is
        /// dispatched at all.
        /// </summary>
        private bool forceUpdateNeeded = false;

        /// <summary>
        /// Assigned in the inspector and linked to the view manager as the canvas its views are
        /// placed on.
        /// </summary>
        [SerializeField]
        private Canvas _viewCanvas;

        public SquashInitializer()
        {
        }

        // Awake runs before the Hive initialises, so the manifest check that ManifestNode starts
        // then already sends this game's token.
        void Awake () {
            Jalnodor.Libraries.Magic.Magic.InitializeMagic(MAGIC_GAME_ID, MAGIC_DEV_TOKEN, MAGIC_PROD_TOKEN);
        }

        /// <summary>
        /// Static, so it is shared by every instance; it turns the held back key into a single
        /// press.
        /// </summary>
        static bool previousFrameBackPressed = false;
	    void Start () {

            // Both flags are reset to 0 on every launch.
            PlayerPrefs.SetInt(PlayerPrefKeys.UPSITE_FIRST_LAUNCH_SEEN, 0);
            PlayerPrefs.SetInt(PlayerPrefKeys.UPSITE_FIRST_RETURN_SEEN, 0);

            // The dispatcher and binder must exist first: every later Bind call and every
            // AppHub.eventDispatcher use depends on them.
            EventDispatcher eventDispatcher = new EventDispatcher();
            AppHub.SetEventDispatcher(eventDispatcher);
            _binder = new CommandBinder(eventDispatcher);
            AppHub.SetCommandBinder(_binder);
            AppHub.SetActionConstructor(new ActionConstructor());

			// Bound before either dispatch of ON_FORCE_UPDATE_CHECK below, so the check command
			// always has a binding to run.
			_binder.Bind(BaseEvents.ON_FORCE_UPDATE_CHECK).To<OnCheckForForceUpdateCommand>();

			AppHub.eventDispatcher.AddListener(BaseEvents.FORCE_UPDATE_NEEDED,ForceUpdateNeeded);

            //Manifest and configs
            Jalnodor.Libraries.Magic.Manifest.Instance.ManifestCheckCompleted += ( manifest,  error,  reason,  changed)=>
            {
                // Reads the "squash" section of the manifest into a SquashManifest, starting from
                // a new default instance, and stores it along with the check's error, reason and
                // changed flags; the manifest argument of the callback itself is not used.
                SquashManifest.UpdateManifestInstance(Jalnodor.Libraries.Magic.Manifest.Instance.GetValue<SquashManifest>(new SquashManifest(), "squash"), error, reason, changed);
                // A failed manifest check updates the instance but skips the force-update check.
                if (!error)
                {
					AppHub.eventDispatcher.Dispatch(BaseEvents.ON_FORCE_UPDATE_CHECK);
                }
           };

            AppHub.SetAnalyticsManager(new SquashAnalytics());

            // Checks whatever SquashManifest.Instance holds at startup; the length test needs a
            // version string at least as long as "0.0.0", so "1.2.3" (5 characters) runs the check
            // and "1.2" (3 characters) does not.
            if (SquashManifest.Instance.forceUpdate != null && SquashManifest.Instance.forceUpdate.minimumVersion.Length >= "0.0.0".Length)
            {
				AppHub.eventDispatcher.Dispatch(BaseEvents.ON_FORCE_UPDATE_CHECK);
			}

            AppHub.SetUserInfoManager(new UserInfoManager());
            AppHub.SetActionProcessor(new SquashUserTypesActionProcessor());
            AppHub.SetUserTypeManager(new UserTypeManager());
            // The user type manager is handed the same action processor instance that AppHub
            // holds.
            AppHub.userTypeManager.actionProcessor = AppHub.actionProcessor;

            // Empty lambdas discard all game server log output; the same pattern is used below for
            // the view manager, store front, localization and Facebook logs.
            GameServerService.SetLogDelegates((string s) => { }, (string s) => { });

            _binder.Bind(SetPlayerPortrait.SET).To<SetPlayerPortraitSpriteCommand>();

            FacebookService facebookService = new FacebookService ();
            AppHub.SetFacebookService (facebookService);

            // The view manager is built fully, with layers and views, before it is placed on
            // AppHub, so no other code sees a partly set-up manager.
            ViewManager viewManager = new ViewManager();
            viewManager.LinkCanvas(_viewCanvas);
            viewManager.SetDebugMethods((string s) => { }, (string s) => { }, (string s) => { });
            
            // Each Layer value is given the name of its layer object.
            viewManager.NameLayer(Layer.Background, "BackgroundLayer");
            viewManager.NameLayer(Layer.Main, "MainLayer");
            viewManager.NameLayer(Layer.Modal, "ModalLayer");
            viewManager.NameLayer(Layer.UI, "UILayer");
            viewManager.NameLayer(Layer.FreemiumBar, "FreemiumBarLayer");
            viewManager.NameLayer(Layer.TopBar, "TopBarLayer");
            viewManager.NameLayer(Layer.Spinner, "SpinnerLayer");

            // Each view is registered with its id, the layer it lives on and its prefab path;
            // ConflictView and AccountConflictView share the same prefab path.
            viewManager.RegisterView(View.GradientBackground, Layer.Background, "Generic/GradientBackground");
            viewManager.RegisterView(View.MainMenu, Layer.Main, "MainMenu/MainMenu");
            viewManager.RegisterView(View.MenuOptions, Layer.Main, "MainMenu/MenuOptions");
            viewManager.RegisterView(View.Store, Layer.Main, "Store/StoreView");
            viewManager.RegisterView(View.InGameView, Layer.Main, "InGame/InGameView");
            viewManager.RegisterView(View.VersusScreen, Layer.Main, "VersusScreen/VersusScreen");
            viewManager.RegisterView(View.LoadingScreen, Layer.Main, "Loading Screen/LoadingScreen");
            viewManager.RegisterView(View.UnloadingScreen, Layer.Main, "Unloading Screen/UnloadingScreen");
            viewManager.RegisterView(View.ErrorView, Layer.Main, "Loading Screen/ErrorView");
            viewManager.RegisterView(View.ForceUpdateView, Layer.Main, "Loading Screen/ForceUpdateView");
            viewManager.RegisterView(View.ResultsView, Layer.Main, "Results Screen/ResultsView");
            viewManager.RegisterView(View.FreemiumBar, Layer.FreemiumBar, "MainMenu/FreemiumBar");
            viewManager.RegisterView(View.TopBar, Layer.TopBar, "Generic/TopBar");
            viewManager.RegisterView(View.PreviewListView, Layer.Main, "Preview List Screen/PreviewListScreen");
            viewManager.RegisterView(View.AccordianTestView, Layer.Main, "UI/Accordian/AccordianTestView");
            viewManager.RegisterView(View.BonusRoundView, Layer.Main, "Bonus Round Screen/BonusRoundView");
            viewManager.RegisterView(View.AgeGateScreen, Layer.Main, "Age Gate Screen/AgeGateScreen");
			viewManager.RegisterView(View.DisputeView, Layer.Modal, "Results Screen/DisputeAnswerView");
			viewManager.RegisterView(View.EnjoyGameScreen, Layer.Main, "WelcomeScreens/EnjoyView");
            viewManager.RegisterView(View.RateMeScreen, Layer.Main, "WelcomeScreens/RateMeView");
            viewManager.RegisterView(View.NotEnoughCurrency, Layer.Main, "Store/NotEnoughCoinsView");
            viewManager.RegisterView(View.RewardView, Layer.Main, "Reward Screen/RewardView");
            viewManager.RegisterView(View.EmptyView, Layer.Main, "Generic/EmptyView");
            viewManager.RegisterView(View.LoginView, Layer.Main, "Login Screens/LoginView");
            viewManager.RegisterView(View.ConflictView, Layer.Main, "Login Screens/AccountConflictView");
            viewManager.RegisterView(View.ProfileView, Layer.Main, "Profile Screen/ProfileScreen");
            viewManager.RegisterView(View.AccountConflictView, Layer.Main, "Login Screens/AccountConflictView");
            viewManager.RegisterView(View.InboxView, Layer.Main, "Inbox Screen/InboxScreen");
            viewManager.RegisterView(View.InGameSettings, Layer.Modal, "InGame/InGameSettings");
            viewManager.RegisterView(View.Spinner, Layer.Spinner, "Spinner/SpinnerView");
            viewManager.RegisterView(View.GameModeDescriptionView, Layer.Main, "Game Modes Screen/GameModesScreen");
            viewManager.RegisterView(View.ChallengeSentView, Layer.Main, "Challenge Screen/ChallengeSentView");
            viewManager.RegisterView(View.ChallengeFriendsView, Layer.Main, "Challenge Screen/ChallengeFriendsScreen");
			viewManager.RegisterView(View.TournamentView, Layer.Main, "Tournament Screen/TournamentScreen");
			viewManager.RegisterView(View.ReturnTestView, Layer.Main, "Generic/ReturnTestView");

            // Only these three views are put in the pre-display queue.
            viewManager.RegisterViewForPreDisplayQueue(View.MainMenu);
            viewManager.RegisterViewForPreDisplayQueue(View.PreviewListView);
            viewManager.RegisterViewForPreDisplayQueue(View.TournamentView);
            AppHub.SetViewManager(viewManager);
            // Must follow SetViewManager so that ShowForceUpdate, once it sees true, can use
            // AppHub.viewManager.
            viewManagerIsSet = true;

            //setup sound  
            GameObject managersGameObject = GameObject.Find("Managers");

            // A GameObject named "Managers" must be in the scene; if Find returns null,
            // AddComponent here throws and the rest of Start does not run.
            SoundManager soundManager = managersGameObject.AddComponent<SoundManager>();
            AppHub.SetSoundManager(soundManager);            
            // A stored value of 1 mutes every sound effect, and any other value or a missing key
            // leaves them on.
            if (PlayerPrefs.GetInt(Sounds.PLAYER_PREF_SOUNDEFFECT_MUTE, 0) == 1)
            {
                soundManager.MuteAllSounds(true);
            }

            Sounds.musicController = soundManager.CreateSound(Sounds.MenuMusic, true);
            // Music mute is stored separately from effect mute and is set both ways, so the
            // controller always starts in the saved state.
            if (PlayerPrefs.GetInt(Sounds.PLAYER_PREF_MUSIC_MUTE, 0) == 1)
            {
                Sounds.musicController.SetMute(true);
            }
            else
            {
                Sounds.musicController.SetMute(false);
            }
            
            Sounds.musicController.Play(true);

            // One storage model instance serves both as the player's storage model and as the
            // store front's player inventory, so purchases and saved data update the same object.
            SquashPlayerStorageModel storageModel = new SquashPlayerStorageModel();
            AppHub.SetPlayerStorageModel(storageModel);

            // storefront
            StoreFront.SetLogDelegates((string s, string systemType) => { }, (string s, string systemType) => { });
            AppHub.SetStoreFront(StoreFront.Instance);
            AppHub.storeFront.playerInventory = storageModel;
         
            StoreFront.SetLogDelegates((string s, string systemType) => { }, (string s, string systemType) => { });
            // Purchase queue listeners are attached after the store front is placed on AppHub.
            global::Squash.Services.IAP.PurchaseQueue.Instance.AttachListeners();

            _binder.Bind(IAPEvents.ATTEMPT_PURCHASE).To<global::Squash.Services.IAP.AttemptPurchaseCommand>();
            // AwardProductCommand is also bound to FreemiumEvents.REFILL_AWARD below, so store
            // rewards and refill purchases are granted by the same command.
            _binder.Bind(IAPEvents.AWARD_REWARD).To<global::Squash.Services.IAP.AwardProductCommand>();
            _binder.Bind(IAPEvents.RESTORE_PURCHASES).To<global::Squash.Services.IAP.RestorePurchasesCommand>();
            _binder.Bind(IAPEvents.NON_CONSUMABLE_PURCHASED).To<global::Squash.Services.IAP.HandleNonconsumablePurchaseCommand>();
            

            //setup game manager
            BaseGameManager gameManager = managersGameObject.AddComponent<BaseGameManager>();
            AppHub.SetTournamentManager(new TournamentManager());
            AppHub.SetFreemiumModel(new FreemiumModel());

            //handle refill purchases
            _binder.Bind(FreemiumEvents.REFILL_AWARD).To<global::Squash.Services.IAP.AwardProductCommand>();
 
			//resume from background
			_binder.Bind(BaseEvents.ON_RESUME_COMPLETE).To<OnResumeFreemiumUpdate>();

            _binder.Bind(LoadingEvents.LOADING_STARTED).To<LoadGameCommand>();

            // The commands run one after another in the order listed, and LOADING_COMPLETE is
            // dispatched once the last one finishes. The manifest and localization waits come
            // before server time, the bundle download and login, so later steps see the loaded
            // config and text. ForceUpdateNeeded cancels this chain through its binding.
            _binder.Bind(LoadingEvents.BEGIN_LOADING)
                .To<ShowLoadingViewCommand>()            
                .Then<InitFacebookCommand>()
                .Then<WaitForLoadingScreenAnimatedIn>()
                .Then<WaitForManifestCommand>() //wait for manifest to finish processing
                .Then<WaitForLocalizationCommand>()
                .Then<GetServerTimeCommand>()
                .Then<BELTEZABundleDownloadCommand>()
                .Then<LoginAndLoadPlayerCommand>()
                .Then<DetermineUserTypesCommand>()
                .Then<RateMeResetCommand>()
                .Then<ResetErrorRetryCountCommand>()
                .WhenCompleted(LoadingEvents.LOADING_COMPLETE);

            _binder.Bind(BaseEvents.FORCE_SESSION_TIMEOUT).To<SessionTimeOutCommand>();

			_binder.Bind(FacebookEvents.ANALYSE_FRIENDS).To<CollectAndSendFriendAnalytics>();
			_binder.Bind(FacebookEvents.ADD_FRIENDS).To<FacebookAddFriendsCommand>();
            _binder.Bind(FacebookEvents.GET_FACEBOOK_ALL_DATA).To<GetFacebookDataCommand>();
            _binder.Bind(FacebookEvents.GET_FACEBOOK_INFO).To<GetUserFacebookDataCommand>();
            _binder.Bind(FacebookEvents.CONNECT_TO_FACEBOOK).To<FacebookButtonActionCommand>();

            // InitFacebookCommand runs here as well as in the loading chain, so the login flow can
            // start without the loading chain.
            _binder.Bind(LoginEvents.START_LOGIN_FLOW).To<InitFacebookCommand>().Then<LoginFlowCommand>();
            _binder.Bind(LoginEvents.LOGIN_GAMESERVER).To<LoginCommand>();
            _binder.Bind(LoginEvents.LOGOUT_FACEBOOK).To<FacebookLogoutCommand>();
            _binder.Bind(LoginEvents.ACCOUNT_CONFLICT_START).To<StartAccountConflictCommand>();
            _binder.Bind(LoginEvents.ACCOUNT_CONFLICT_RESOLVE).To<ResolveConflictAndLoginCommand>();
            _binder.Bind(LoginEvents.LOGIN_FLOW_COMPLETE).To<InitialSetupCompleteCommand>();
            _binder.Bind(LoginEvents.INITIALIZE_NEW_USER).To<InitializeNewPlayerCommand>();

            _binder.Bind(GameServerEvents.GET_PLAYER_PROFILE).To<GetPlayerProfileCommand>();
            _binder.Bind(PlayerStorageEvents.SYNC_PROFILE).To<SyncPlayerProfileCommand>();
            _binder.Bind(PlayerStorageEvents.SYNC_INVENTORY).To<SyncPlayerInventoryCommand>();
            _binder.Bind(PlayerStorageEvents.SYNC_EXPERIENCE).To<SyncPlayerExperienceCommand>();
			_binder.Bind(PlayerStorageEvents.LEVELS_GAINED).To<RewardsForLevelUpsCommand>();
            _binder.Bind(PlayerStorageEvents.SYNC_STATISTICS).To<SyncPlayerStatisticsCommand>();
            _binder.Bind(PlayerStorageEvents.SYNC_ALL).To<SyncAllPlayerData>();

            _binder.Bind(GameEvents.PREPARE_MATCH).To<PrepareMatchCommand>();
            _binder.Bind(GameEvents.REQUEST_MATCHES).To<RequestMatchesCommand>();
            _binder.Bind(GameEvents.REQUEST_MATCH_DETAILS).To<RequestMatchDetailsCommand>();
            _binder.Bind(GameEvents.CACHE_MATCH_FOR_ALL_CONFIGS).To<PrepareMatchForAllConfigurationsCommand>();
            // GetServerTimeCommand also runs as a step of the loading chain; this binding lets it
            // run on demand.
            _binder.Bind(GameServerEvents.GET_SERVER_TIME).To<GetServerTimeCommand>();
            _binder.Bind(AnswerEvents.GET_SCORES).To<GetScoresCommand>();
            _binder.Bind(GameEvents.AWARD_END_OF_GAME_REWARDS).To<EndOfGameRewardCommand>();
            _binder.Bind(GameEvents.AWARD_REWARD_ITEMS).To<AwardRewardItemsCommand>();
            _binder.Bind(GameServerEvents.ERROR).To<ShowErrorDialogCommand>();
            _binder.Bind(SocialSetupEvents.FACEBOOK_SETUP_EVENT).To<FacebookButtonSetupCommand>();
            _binder.Bind(SpinnerEvents.SHOW).To<ShowSpinnerCommand>();

            _binder.Bind(PrepareWelcomeFlowEvents.PREPARE).To<PrepareWelcomeFlowCommand>();

            _binder.Bind(GameEvents.RETURN_TO_MAIN_MENU_OR_TOURNAMENT_SCREEN).To<ReturnToMainMenuOrTournamentScreenCommand>();
			_binder.Bind(GameEvents.SEND_CHALLENGE_TO_FRIENDS).To<SendChallengeToFriendsCommand>();

			_binder.Bind(SquashFacebookEvents.LOGIN_AND_SHARE).To<LoginAndShareCommand>();

            // Loading is skipped if FORCE_UPDATE_NEEDED has already been handled by this point. If
            // it arrives later, ForceUpdateNeeded cancels the chain that has already started.
            if (!forceUpdateNeeded)
            {
                eventDispatcher.Dispatch(LoadingEvents.BEGIN_LOADING);
            }

            // These services are set up after BEGIN_LOADING is dispatched, so loading commands
            // that run right away cannot rely on them.
            AppHub.SetUpsightWrapper(new UpsightWrapper());
            AppHub.upsightWrapper.Initialize();
            AppHub.upsightWrapper.Open();

            AppHub.SetAdManager(new SquashAdManager());
            AppHub.adManager.Initialize();

            AppHub.SetAssetCollections(new AssetCollections());

            AppHub.SetProfanityFilter(new ProfanityFilter());
			// The localization JSON must exist in Resources under this path; if it is missing, the
			// "as" cast gives null and reading .text throws.
			TextAsset localizationJson = Resources.Load("Localization/localization") as TextAsset;
			LocalizationManager.Initialize(localizationJson.text);
			LocalizationManager.SetLogDelegates((string s) => { }, (string s) => { });

			// AppHub.facebookService is the FacebookService instance registered earlier in Start.
			AppHub.facebookService.SetLogDelegates ((string s, string b) => {}, (string s, string b) => {});

            AppHub.SetNotificationManager(new NotificationManager());
            AppHub.notificationManager.Initialize();

            // handle back button for Android
            if(Application.platform == RuntimePlatform.Android) {
                // Started through CoroutineRunner rather than this MonoBehaviour's own
                // StartCoroutine.
                Jalnodor.Http.Utils.CoroutineRunner.StartCoroutine(AndroidBackButtonHandler());
            }
        }

        /// <summary>
        /// Loops forever, checking the Escape key, which is the Android back key, once per frame at
        /// end of frame. The event fires only on the first frame of a press: for example, holding
        /// the key for three frames dispatches once, then the flag stays true until a frame with
        /// the key released resets it.
        /// </summary>
        IEnumerator AndroidBackButtonHandler() {
            while(true) {
                yield return new WaitForEndOfFrame();
                if (Input.GetKey (KeyCode.Escape))
                {        		
                    if(!previousFrameBackPressed) {
                        AppHub.eventDispatcher.Dispatch(BaseEvents.ANDROID_BACK_BUTTON_PRESSED);
                        View view = AppHub.viewManager.GetViewOnLayer(Layer.Main);
                        // With nothing, the loading screen or the login view on the main layer,
                        // there is no screen to go back to, so the Android activity's static
                        // instance is asked to move the task to the background instead of closing
                        // the app.
                        if(view == View.None || view == View.LoadingScreen || view == View.LoginView) {
                            AndroidJavaClass jc = new AndroidJavaClass ("com.jalnodor.android.squash.UnityPlayerActivity");
                            AndroidJavaObject activity = jc.GetStatic<AndroidJavaObject>("instance");
                            activity.Call<bool> ("moveTaskToBack", true);
                        }
                    }
                    previousFrameBackPressed = true;
                } 
                else 
                {
                    previousFrameBackPressed = false;
                }
            }
        }

		/// <summary>
		/// Handles FORCE_UPDATE_NEEDED. Its payload is ignored.
		/// </summary>
		private void ForceUpdateNeeded(object obj)
		{
			// Makes sure a language is loaded before the force-update view is shown. The CDN base
			// URL comes from the manifest only when an instance exists, and otherwise LoadLanguage
			// runs with whatever base URL is already set.
			if(!LocalizationManager.hasLoadedALanguage)
			{
				if(SquashManifest.Instance != null)
				{
					LocalizationManager.SetBaseURL(SquashManifest.Instance.gameConfigs.GetActiveCDNConfig().baseUrl);
				}
				LocalizationManager.LoadLanguage();
			}
			
			//prevent the app from loading if force update is shown
			forceUpdateNeeded = true;
			// The binder is null if this runs before Start, and the binding may be absent, so both
			// are checked before cancelling the running loading commands.
			if (_binder != null && _binder.GetBinding(LoadingEvents.BEGIN_LOADING) != null)
			{
				_binder.GetBinding(LoadingEvents.BEGIN_LOADING).CancelCommandExecuters();
			}
			// The view is shown from a coroutine because this handler can run before the view
			// manager is registered.
			StartCoroutine(ShowForceUpdate());
		}

		public void OnApplicationPause(bool paused)
		{
		}

        /// <summary>
        /// Waits 0.1 seconds, then checks once per second until Start has registered the view
        /// manager. It then dispatches FORCE_UPDATE_SHOW and adds the gradient background and the
        /// force-update view.
        /// </summary>
        public IEnumerator ShowForceUpdate()
        {
            yield return new WaitForSeconds(0.1f);
			while (!viewManagerIsSet)
            {
                yield return new WaitForSeconds(1.0f);
            }

            AppHub.eventDispatcher.Dispatch(MenuEvents.FORCE_UPDATE_SHOW, true);
            AppHub.viewManager.AddView(View.GradientBackground, null, false);
            AppHub.viewManager.AddView(View.ForceUpdateView, null, false);
        }



    }
}
