/*
 * Main menu screen whose entry waits on a chain of asynchronous loads. BeginTransitionIn shows the
 * spinner and starts a manifest check. OnLoadComplete calls the base transition in only after the
 * manifest, tournament data, inbox messages and match cache have each finished. A failure anywhere
 * in the chain ends the transition and opens the error view. A non-empty
 * forceTournyMatchConfigGameInsteadOfMainMenu diverts a successful load to a tournament screen.
 * The static menuStack holds submenu keys that choose the manifest menu and whether a back button
 * shows. InitializeDynamicButtons rewrites the challenge_buttons placeholder into friend-driven
 * buttons, and UpdateView with OnAdResponse drives the main-menu ad flow.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using Jalnodor;
using Jalnodor.EventSystem;
using Jalnodor.GameServer.Responses;
using Jalnodor.Libraries.Magic;
using Jalnodor.Libraries.Magic.MoreFunAdAPI;
using Jalnodor.Squash.Configurations;
using Jalnodor.Squash.Services.GameServer;
using Jalnodor.Squash.Services.ViewManager;
using Jalnodor.Squash.Util;

using Squash.Services.IAP;

using DG.Tweening;

namespace Jalnodor.Squash.Game
{
	public class MenuView : MenuBaseView
    {
        public MenuView()
        {
        }

		/// <summary>
		/// Set by ReturnToMainMenuOrTournamentScreenCommand when a tournament has no match data
		/// yet. While it is non-empty, a successful load opens that tournament's screen instead of
		/// the menu, and UpdateView skips notification and ad work.
		/// </summary>
		public static string forceTournyMatchConfigGameInsteadOfMainMenu = string.Empty;
		/// <summary>
		/// Static, so it outlives any one MenuView instance. GetManifestKey peeks at it, a back
		/// press pops it, and a non-empty stack turns on the back button.
		/// </summary>
		public static Stack<string> menuStack = new Stack<string>();

        /// <summary>
        /// Adds the freemium and top bar views alongside the menu and listens for session timeout.
        /// Pending Facebook requests are cleared only when logged in.
        /// </summary>
        protected void Start()
        {
		    // update refill
		    AppHub.freemiumModel.UpdateRefill();

			AppHub.eventDispatcher.AddListener(BaseEvents.SESSION_TIMEOUT, OnSessionTimeout);

            AppHub.viewManager.AddView(View.FreemiumBar);
			AppHub.viewManager.AddView(View.TopBar);

			if (AppHub.facebookService.isLoggedIn)
			{
				AppHub.facebookService.ClearAllRequests();
			}
        }

		private void OnSessionTimeout(object obj)
		{
			// Acts only while the menu is neither fully in nor fully out. It drops the pending
			// match-cache listener so a late CACHE_MATCH_COMPLETE cannot resume the entry, then
			// calls OnTransitionComplete.
			if (_menuState != MenuState.IN_VIEW && _menuState != MenuState.OUT_VIEW)
			{
				AppHub.eventDispatcher.RemoveListener(GameEvents.CACHE_MATCH_COMPLETE, BeginTransitionInReady);
				OnTransitionComplete();
			}
		}
        
        /// <summary>
        /// Unlike the base, this does not transition in right away. base.BeginTransitionIn is
        /// deferred until OnLoadComplete succeeds, and the spinner covers the wait.
        /// </summary>
        override protected void BeginTransitionIn()
        {
			AppHub.eventDispatcher.AddListener(SocialSetupEvents.FACEBOOK_STATE_CHANGE, OnFacebookStateChanged);
			AppHub.eventDispatcher.AddListener(LoginEvents.ACCOUNT_CONFLICT_SHOWN, OnFacebookAccountConflict);

			AppHub.eventDispatcher.Dispatch(SpinnerEvents.SHOW);

			AppHub.eventDispatcher.AddListener(BaseEvents.FORCE_UPDATE_NEEDED, OnForceUpdate);

			// The manifest is checked on each entry; OnManifestCheckComplete then restarts the
			// session on a changed one or refreshes the tournaments.
			Jalnodor.Libraries.Magic.Manifest.Instance.ManifestCheckCompleted += OnManifestCheckComplete;
			Jalnodor.Libraries.Magic.Manifest.Instance.CheckForUpdate();
        }

		override protected void BeginTransitionOut()
		{
			base.BeginTransitionOut();
			AppHub.eventDispatcher.RemoveListener(LoginEvents.ACCOUNT_CONFLICT_SHOWN, OnFacebookAccountConflict);
			AppHub.eventDispatcher.RemoveListener(SocialSetupEvents.FACEBOOK_STATE_CHANGE, OnFacebookStateChanged);
			AppHub.eventDispatcher.RemoveListener(BaseEvents.FORCE_UPDATE_NEEDED, OnForceUpdate);
		}

		protected void OnManifestCheckComplete(Jalnodor.Libraries.Magic.Manifest manifest, bool error, string reason, bool changed)
		{
			// BeginTransitionIn subscribes again on every entry, so unsubscribing here keeps each
			// check from reaching this handler more than once.
			Jalnodor.Libraries.Magic.Manifest.Instance.ManifestCheckCompleted -= OnManifestCheckComplete;
			
			// Example: changed = true with the setting on ends the transition and opens the
			// unloading screen. changed = false, or the setting off, goes on to the tournament
			// refresh. The error flag and reason are not consulted.
			if(changed && SquashManifest.Instance.gameSettings.forceSessionRestartAfterNewManifestUpdate)
			{
				OnTransitionComplete();
				AppHub.viewManager.AddView(View.UnloadingScreen);
			}
			else
			{
				AppHub.tournamentManager.RefreshTournamentData(TournamentFetchComplete);
			}
		}

		private void TournamentFetchComplete(TournamentManager.TournamentResponse response)
		{
			if (response == TournamentManager.TournamentResponse.SUCCESS)
			{
				InboxModel.instance.GetMessages(OnGetMessages, InboxModel.GetOption.REFRESH);
			}
			else
			{
				// Any non-SUCCESS tournament response fails the load. Only TERMINAL_ERROR also
				// forces a login.
				OnLoadComplete(false, ((response == TournamentManager.TournamentResponse.TERMINAL_ERROR)));
			}
		}

		protected override string GetManifestKey()
		{
			// With a submenu pushed, its key overrides the default manifest menu. An empty stack
			// falls back to the base key.
			return menuStack.Count > 0 ? menuStack.Peek() : base.GetManifestKey();
		}

		protected void OnGetMessages(InboxModel.Status status, bool updated, List<GetMessagesResponse.MessageData> messages)
		{
			// SUCCESS and FAILED_INTERNAL both go on to match caching. Any other status fails the
			// load, and only FAILED_TERMINAL_ERROR forces a login.
			if (status != InboxModel.Status.SUCCESS && status != InboxModel.Status.FAILED_INTERNAL)
			{
				OnLoadComplete(false, (status == InboxModel.Status.FAILED_TERMINAL_ERROR));
				return;
			}

			// The listener is added before the dispatch so a completion raised synchronously is
			// still caught. OnSessionTimeout removes it if the session times out first.
			AppHub.eventDispatcher.AddListener(GameEvents.CACHE_MATCH_COMPLETE, BeginTransitionInReady);
			AppHub.eventDispatcher.Dispatch(GameEvents.CACHE_MATCH_FOR_ALL_CONFIGS);
		}
		
		protected void BeginTransitionInReady(object obj)
		{
			AppHub.eventDispatcher.RemoveListener(GameEvents.CACHE_MATCH_COMPLETE, BeginTransitionInReady);
			
			// The payload counts as a failure only when it is a MatchMakingCommandError with a
			// status other than 200. Null or any other object counts as success.
			MatchMakingCommandError result = obj as MatchMakingCommandError;
			bool success = true;
			if(result != null && result.httpStatusCode != 200)
			{
				success = false;
			}

			// Bound only when no binding exists, so repeated menu entries do not bind the error
			// command again.
			if (AppHub.commandBinder.GetBinding(GameServerEvents.ERROR) == null)
			{
				AppHub.commandBinder.Bind(GameServerEvents.ERROR).To<ShowErrorDialogCommand>();
			}
						
			bool forceLogin = false;
			if (!success)
			{
				// result is non-null here, because success is false only when it was. The status
				// is cast to short to match the terminal code list.
				forceLogin = Jalnodor.GameServer.Services.GameServerService.GetTerminalErrorCodes().Contains((short)result.httpStatusCode);
			}

			OnLoadComplete(success, forceLogin);
		}

		private void OnLoadComplete(bool success, bool forceLogin)
		{
			// Runs for success and failure alike. It clears currentGameConfiguration, which
			// ReturnToMainMenuOrTournamentScreenCommand treats as a plain return to the main menu.
			AppHub.eventDispatcher.Dispatch(MenuEvents.CHANGE_BACKGROUND, BackgroundConfig.GetActiveBackground());
			global::Squash.Services.IAP.PurchaseQueue.Instance.PerformQueuePurchases();
			MatchManager.Instance.currentGameConfiguration = null;
			AppHub.eventDispatcher.Dispatch(SpinnerEvents.HIDE);

			if(!success)
			{
				OnTransitionComplete();
				AppHub.viewManager.AddReturnableView(View.ErrorView, new ErrorViewDataModel(forceLogin));
			}
			else
			{
				// With no redirect, finish the deferred base transition in. Otherwise end the
				// transition and open the tournament screen for the first match of that key, or
				// the error view when none exists.
				if (string.IsNullOrEmpty(forceTournyMatchConfigGameInsteadOfMainMenu))
				{
					ErrorView.ResetRetryCount();
					base.BeginTransitionIn();
				}
				else
				{
					OnTransitionComplete();
					GameMatchModel model = MatchManager.Instance.GetFirstMatchDataForConfigurationKey(forceTournyMatchConfigGameInsteadOfMainMenu);
					
					if (model != null)
					{
						ErrorView.ResetRetryCount();
						MatchManager.Instance.ShowTournamentScreen(model.matchShell.matchIndex);
					}
					else
					{
						AppHub.viewManager.AddReturnableView(View.ErrorView, new ErrorViewDataModel(forceLogin));
					}
				}
			}
		}

		override protected void InitializeDynamicButtons(MenuModel menu)
		{
			// The placeholder is removed and buttons are inserted at its index. challengeIndex
			// moves forward after each insert, so buttons keep their added order and all come
			// before the challengemenu or invite_friends entry inserted first.
			if(menu.elements.Contains("challenge_buttons"))
			{
				int challengeIndex = menu.elements.IndexOf("challenge_buttons");
				menu.elements.RemoveAt(challengeIndex);
				
				// Friend-based buttons need both a Facebook login and at least one friend.
				// Otherwise the else branch offers connect and invite buttons.
				if(AppHub.facebookService.isLoggedIn && AppHub.userInfoManager.friends.Count > 0)
				{
					// Get the number of challenge buttons.
					int activeButtonCount = SquashManifest.Instance.challengeConfig.numberOfActiveChallengeButtons;
					int beatFriendButtonCount = SquashManifest.Instance.challengeConfig.numberOfBeatFriendsButtons;
					int challengeButtonCount = SquashManifest.Instance.challengeConfig.numberOfChallengeButtons;
					int maxChallengeButtons = SquashManifest.Instance.challengeConfig.maxChallengeButtons;
					
					// Shuffle list of friends for randomness
					List<string> clonedFriends = new List<string>();
					for(int i=0; i<AppHub.userInfoManager.friends.Count; i++)
					{
						clonedFriends.Add(AppHub.userInfoManager.friends[i]);
					}
					
					UtilFunctions.Shuffle (clonedFriends);
					
					if(SquashManifest.Instance.challengeConfig.minFriendsToShowChallengeMenu <= AppHub.userInfoManager.friends.Count  )
					{
						menu.elements.Insert(challengeIndex, "challengemenu");
					}
					else
					{
						menu.elements.Insert(challengeIndex, "invite_friends");
					}

					// Active challenge buttons
					List<GetMessagesResponse.MessageData> activeMessages = InboxModel.instance.GetAllMessagesOfType(MessageActions.Challenge);
					if(activeMessages.Count > 0)
					{
						// Each friend who sent an active challenge message gets one button and
						// leaves the pool, so no later button uses that friend. The loop is
						// bounded by maxChallengeButtons, activeButtonCount and the message count.
						for(int i=0; (maxChallengeButtons > 0) && (activeMessages.Count > i) && (activeButtonCount > 0); i++)
						{
							if (clonedFriends.Contains(activeMessages[i].user_id))
							{
								clonedFriends.Remove(activeMessages[i].user_id);
								menu.elements.Insert(challengeIndex, "active_challenge-" + activeMessages[i].id);
								activeButtonCount--;
								challengeIndex++;
								maxChallengeButtons--;
							}
						}
					}

					// Beat friend buttons
					int clonedIndex = 0;
					// clonedIndex advances only when a friend is skipped, because RemoveAt shifts
					// the next friend into the same slot.
					while((maxChallengeButtons > 0) && (beatFriendButtonCount > 0) && (clonedIndex < clonedFriends.Count))
					{
						GameMatchModel match = MatchManager.Instance.GetMatchWithUser(clonedFriends[clonedIndex], "beat_friend");

						// A null match or a matchIndex of -1 skips the friend and leaves them for
						// a plain challenge button.
						if((match != null) && (match.matchShell.matchIndex != -1))
						{
							menu.elements.Insert(challengeIndex, "beat_friend-" + clonedFriends[clonedIndex] + "-" + match.matchShell.matchIndex);
							beatFriendButtonCount--;
							maxChallengeButtons--;
							challengeIndex++;
							clonedFriends.RemoveAt(clonedIndex);
						}
						else
						{
							clonedIndex++;
						}
					}

					// Challenge buttons
					clonedIndex = 0;

					// Remaining friends fill plain challenge buttons. Example: max 5, one active
					// challenge, two beat-friend matches and a challenge count of 3 with 10
					// friends gives 1 + 2 + 2 buttons, the last group capped by the max.
					while( (maxChallengeButtons > 0) && (challengeButtonCount > 0) && (clonedIndex < clonedFriends.Count) )
					{
						menu.elements.Insert(challengeIndex, "challenge-" + clonedFriends[clonedIndex]);
						challengeButtonCount--;
						maxChallengeButtons--;
						challengeIndex++;
						clonedIndex++;
					}
				}
				else
				{
					// if age check complete, add facebook connect button
					if (PlayerPrefs.GetInt(PlayerPrefKeys.AGE_CHECK_KEY, 0) == 1)
					{
						menu.elements.Insert(challengeIndex, "facebook_connect");
					}
					
					// if logged in without friends, show invite friends
					if (AppHub.facebookService.isLoggedIn)
					{
						menu.elements.Insert(challengeIndex, "invite_friends");
					}
				}
			}

			// The base builds buttons from the list as rewritten above.
			base.InitializeDynamicButtons(menu);
		}

        override protected void PerformButtonAction(ActionData actionData) {
            base.PerformButtonAction(actionData);
        }

        public override void UpdateView(object data)
        {
			base.UpdateView(data);

			// With a tournament redirect pending, no notification or ad work happens. Otherwise
			// the one-time notification request takes priority over the ad. That path resets the
			// ad and clears the flag, so the next visit takes the ad path.
			if(string.IsNullOrEmpty(forceTournyMatchConfigGameInsteadOfMainMenu))
			{
				if (SquashManifest.Instance.gameSettings.notificationRequestActive)
				{
					AppHub.notificationManager.AskForPermissions();

		            // Force an ad reset.
		            AppHub.eventDispatcher.Dispatch(SquashAdEvents.MAIN_MENU_RESET);

		            SquashManifest.Instance.gameSettings.notificationRequestActive = false;
				}
				else
				{
					// Get the main menu ad ready.
					AppHub.eventDispatcher.AddListener(SquashAdEvents.MAIN_MENU_AD_RESPONSE, OnAdResponse);
					AppHub.eventDispatcher.Dispatch(SquashAdEvents.MAIN_MENU_ARRIVE);
				}
			}
        }

		public void OnForceUpdate(object obj)
		{
			// Same mid-transition guard as OnSessionTimeout, but the match-cache listener is left
			// in place.
			if (_menuState != MenuState.IN_VIEW && _menuState != MenuState.OUT_VIEW)
			{
				OnTransitionComplete();
			}
		}

        public void OnAdResponse(object obj)
        {
            AppHub.eventDispatcher.RemoveListener(SquashAdEvents.MAIN_MENU_AD_RESPONSE, OnAdResponse);
            // Ads go ahead only after the age check has passed, or when underThirteenAds allows
            // them. A non-null payload must be a boxed bool. A null payload instead triggers the
            // first-launch placement, at most once.
            if (PlayerPrefs.GetInt(PlayerPrefKeys.AGE_CHECK_KEY, 0) == 1 || SquashManifest.Instance.gameSettings.underThirteenAds)
            {
                if (obj != null)
                {
					bool showFullAd = (bool) obj;
				
					// The first-return placement takes priority over the full ad and is shown at
					// most once, tracked by a PlayerPrefs flag.
					if (SquashManifest.Instance.gameSettings.upsightAfterFirstMatch && PlayerPrefs.GetInt(PlayerPrefKeys.UPSITE_FIRST_RETURN_SEEN, 0) == 0)
					{
						AppHub.upsightWrapper.TriggerPlacement(AdPlacementKeys.UPSIGHT_FIRST_RETURN);
						PlayerPrefs.SetInt(PlayerPrefKeys.UPSITE_FIRST_RETURN_SEEN, 1);
					}
					else if (showFullAd && !AppHub.playerStorage.Profile.HasPurchasedDisabledAds())
                    {
                        // StartWatchAd below pairs with FinishWatchAd in OnAdDismissed, both under
                        // "interstitial".
                        MoreFunAdAPI.listener = this;
                        MoreFunAdAPI.ShowAd(AdPlacementKeys.INTERSTITIAL_ADS);

                        // Get the menu ready for next time.
                        AppHub.eventDispatcher.Dispatch(SquashAdEvents.MAIN_MENU_RESET);
                        AppHub.analyticsManager.StartWatchAd("interstitial", AppHub.viewManager.GetViewOnLayer(Layer.Main));
                    }
                }
                else
                {
                    if (PlayerPrefs.GetInt(PlayerPrefKeys.UPSITE_FIRST_LAUNCH_SEEN, 0) == 0)
                    {
                        AppHub.upsightWrapper.TriggerPlacement(AdPlacementKeys.UPSIGHT_FIRST_LAUNCH);
                        PlayerPrefs.SetInt(PlayerPrefKeys.UPSITE_FIRST_LAUNCH_SEEN, 1);
                    }
                }
            }
        }

        override protected void SetupTopBars(MenuModel menu)
        {
            base.SetupTopBars(menu);

			// A back button shows only while a submenu is pushed.
			if(menuStack.Count > 0)
			{
				TopBarButtonState[] tobButtonState = { TopBarButtonState.BACK, TopBarButtonState.HAMBURGER };
				AppHub.eventDispatcher.Dispatch(TopBarEvents.CHANGE_TOP_BAR_STATE, tobButtonState);
			}
			else
			{
				TopBarButtonState[] tobButtonState = { TopBarButtonState.OFF, TopBarButtonState.HAMBURGER };
				AppHub.eventDispatcher.Dispatch(TopBarEvents.CHANGE_TOP_BAR_STATE, tobButtonState);
			}
        }

        override protected void OnTopBarButtonPress(object obj)
        {
            TopBarButtonPressData data = obj as TopBarButtonPressData;
            if(data != null)
            {
				// The right button opens options as a returnable view. Any other press pops a
				// submenu level and re-adds the main menu non-uniquely, so GetManifestKey sees the
				// new stack top.
				if(data.rightButtonPressed)
				{
					AppHub.viewManager.AddReturnableView(View.MenuOptions);
				}
				else
				{
					menuStack.Pop();
					AppHub.viewManager.AddViewNonUnique(View.MainMenu);
				}
            }
        }

        public override void OnAdDismissed()
        {
			base.OnAdDismissed();

			AppHub.analyticsManager.FinishWatchAd("interstitial", "watched", null, null);
        }

		private void OnFacebookStateChanged(object obj)
		{
			AppHub.viewManager.AddViewNonUnique(View.MainMenu);
		}

		private void OnFacebookAccountConflict(object obj)
		{
			// Once a conflict is shown, both Facebook listeners are dropped, so a later state
			// change no longer re-adds the main menu.
			AppHub.eventDispatcher.RemoveListener(SocialSetupEvents.FACEBOOK_STATE_CHANGE, OnFacebookStateChanged);
			AppHub.eventDispatcher.RemoveListener(LoginEvents.ACCOUNT_CONFLICT_SHOWN, OnFacebookAccountConflict);
		}
    }
}
