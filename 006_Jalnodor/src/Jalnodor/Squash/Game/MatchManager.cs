/*
 * Keeps the table of pending matches, keyed by an integer match index, and moves each one from a
 * bare shell to loaded details to a started game. Shells arrive through PopulateMatchShells or
 * AddNewMatchShell. FetchMatchDetails raises a details request, and its completion event lands in
 * OnGetMatchDetailsComplete, which cleans, shuffles and localizes the rounds before announcing
 * them. ProceedWithMatch then routes to a tournament, description, preview or in-game view.
 * ShowInGameView charges the entry cost, builds currentGameModel, drops the match from the table
 * and asks for replacements through PREPARE_MATCH. Manifest changes prune matches whose
 * configuration key has disappeared.
 */
using System.Collections.Generic;
using System.Linq;
using Jalnodor.EventSystem;
using Jalnodor.Player;
using Jalnodor.Squash.Configurations;
using Jalnodor.Squash.Extensions;
using Jalnodor.Squash.Services.GameServer;
using UnityEngine;
using Jalnodor.Squash.Util;
using Jalnodor.Services.Localization;
using Jalnodor.Squash.Services.ViewManager;
using Jalnodor.EventSystem;
using Jalnodor.UnfuddleSystem.Commands;

namespace Jalnodor.Squash.Game
{
	/// <summary>
	/// A single shared manager reached through Instance; all match state lives in _matches and in
	/// the public current* fields declared at the end of the class.
	/// </summary>
	public class MatchManager
	{
		/// ///////////////////////////////////////////////////////////////
		/// Instance <summary>
		/// The one and only instance of the MatchManager
		/// </summary>
		private static MatchManager _instance;

		/// <summary>
		/// Accesses the instance and creates an instance if one does not exist
		/// </summary>
		public static MatchManager Instance
		{
			get
			{
				// The instance is created lazily on first access, and the constructor reads the
				// current user id, so user data must be available by then.
				if ( _instance == null )
				{
					_instance = new MatchManager();
				}
				return _instance;
			}
		}
		/// ///////////////////////////////////////////////////////////////
		/// Public Functions <summary>
		public MatchManager()
		{
			// Skill ratings are tracked for the user signed in at construction; opponent ratings
			// are added to this model as match details arrive.
			skillModel = new SkillModel(UserDataModel.instance.userId);
			// Both subscriptions are made once per instance and route manifest updates and details
			// responses to this manager.
			SquashManifest.onManifestInstanceUpdate += this.OnManifestUpdated;

            AppHub.eventDispatcher.AddListener( GameEvents.REQUEST_MATCH_DETAILS_COMPLETE, OnGetMatchDetailsComplete );
		}


        /// <summary>
        /// Runs only when the garbage collector finalizes the instance, and unregisters the
        /// details-complete listener.
        /// </summary>
        ~MatchManager()
        {
            AppHub.eventDispatcher.RemoveListener( GameEvents.REQUEST_MATCH_DETAILS_COMPLETE, OnGetMatchDetailsComplete );
        }

		/// <summary>
		/// Only a changed manifest triggers work: matches whose configuration key is no longer in
		/// regularMatchDictionary are dropped, then CACHE_MATCH_FOR_ALL_CONFIGS is dispatched.
		/// </summary>
		protected virtual void OnManifestUpdated( SquashManifest manifest, bool error, string reason, bool changed )
		{
			if ( changed )
			{
				// A new dictionary is filled instead of removing entries inside the foreach,
				// because a Dictionary cannot be modified while it is being enumerated.
				Dictionary<int, GameMatchModel> updatedMatches = new Dictionary<int, GameMatchModel>();
				foreach ( KeyValuePair<int, GameMatchModel> keyMatchPair in _matches )
				{
                    if ( SquashManifest.Instance.regularMatchDictionary.ContainsKey( keyMatchPair.Value.matchConfigKey ) )
					{
						updatedMatches.Add( keyMatchPair.Key, keyMatchPair.Value );
					}
				}

				_matches = updatedMatches;

                AppHub.eventDispatcher.Dispatch( GameEvents.CACHE_MATCH_FOR_ALL_CONFIGS );
			}
		}

		/// <summary>
		/// Empties the match table; passing false keeps currentGameModel and
		/// currentGameConfiguration, so a game already under way keeps its state.
		/// </summary>
		public void ClearAllMatchData(bool clearCurrentModels = true)
		{
            _matches.Clear();
			if(clearCurrentModels)
			{
            	currentGameModel = null;
            	currentGameConfiguration = null;
			}
        }

		/// <summary>
		/// Tells the caller of FetchMatchDetails whether to wait for MATCH_DETAILS_LOADED, use the
		/// stored details, or give up.
		/// </summary>
		public enum FetchMatchDetailsStatus
		{
			FETCHING = 0,
			LOADED,
			NO_MATCH
		}

		/// <summary>
		/// While a request is outstanding, repeated calls return FETCHING without sending another
		/// request, until the response fills the match or clears the flag. A missing match, or one
		/// without a shell, gives NO_MATCH.
		/// </summary>
		public FetchMatchDetailsStatus FetchMatchDetails(int matchIndex)
		{
			if ( _matches.ContainsKey( matchIndex ) == false )
			{
				return FetchMatchDetailsStatus.NO_MATCH;
			}

            if ( _matches[matchIndex].matchShell == null )
            {
                return FetchMatchDetailsStatus.NO_MATCH;
            }

			if ( _matches[matchIndex].matchDetails != null )
			{
				// All the match details have been loaded
                return FetchMatchDetailsStatus.LOADED;
			}

            if ( _matches[matchIndex].fetching )
			{
				return FetchMatchDetailsStatus.FETCHING;
			}

            // Setting fetching before the dispatch stops a second call from issuing a duplicate
            // request; OnGetMatchDetailsComplete clears the flag on failure.
            _matches[matchIndex].fetching = true;
			// The index is stamped on the shell so the response can carry it back and be stored
			// under the right key.
			_matches[matchIndex].matchShell.matchIndex = matchIndex;
			AppHub.eventDispatcher.Dispatch( GameEvents.REQUEST_MATCH_DETAILS, _matches[matchIndex].matchShell );

			return FetchMatchDetailsStatus.FETCHING;
		}


		/// <summary>
		/// Handles REQUEST_MATCH_DETAILS_COMPLETE. The payload is either a MatchDetailsModel or a
		/// MatchMakingCommandError, and both carry the match index used to find the entry in
		/// _matches.
		/// </summary>
		public void OnGetMatchDetailsComplete(object obj)
        {
            MatchDetailsModel matchDetailsModel = obj as MatchDetailsModel;
            MatchMakingCommandError error = obj as MatchMakingCommandError;

            // Responses tagged with index -1 are ignored without touching any entry.
            if(error != null && error.matchIndex == -1 ||
                matchDetailsModel != null && matchDetailsModel.matchIndex == -1)
            {
                return;
            }

            // Details with no rounds count as a failure: an error is built for the same index, so
            // the branch below resets and reports it.
            if(error == null && matchDetailsModel != null)
            {
                if(matchDetailsModel.matchDetails == null || matchDetailsModel.matchDetails.rounds == null || matchDetailsModel.matchDetails.rounds.Count == 0)
                    error = new MatchMakingCommandError(false, matchDetailsModel.matchIndex);
            }

            // An exception anywhere in this block is caught and dropped, and any steps not yet
            // run, including the dispatch, are skipped.
            try
            {
                if(error != null)
                {
                    // Clearing fetching lets the next FetchMatchDetails call send a fresh request.
                    // The error object itself is dispatched, so listeners can tell failure from
                    // success.
                    _matches [ error.matchIndex ].fetching = false;
                    AppHub.eventDispatcher.Dispatch( GameEvents.MATCH_DETAILS_LOADED, error );

                    string config = _matches[error.matchIndex].matchConfigKey;
                    string matchId = _matches[error.matchIndex].matchShell.matchID;
                    AppHub.analyticsManager.GetMatchDetailsFailed(UserDataModel.instance.userId, config, matchId);
                }
                else
                {
                    //Down here because the compiler says that unvalid indexes may be used below b/c "matchDetailsModel" may be null
                    //but if we get here then it's gaurunteed to not b/c we check for that above and if it was null we would of stopped execution by "return"ing
                    #pragma warning disable 168 //Disable unused warnings
                    #pragma warning disable 219 //Disable unused warnings
                    #pragma warning disable 414 //Disable unused warnings
                    List<RecordingDataModel.RecordingData> foundDuplicates = new List<RecordingDataModel.RecordingData>();
                    // A recording is collected once when an earlier recording shares its user id,
                    // so only the first copy for each user is kept.
                    for ( int num = 0 ; num < matchDetailsModel.opponentRecordings.Count ; num++ )
                    {
                        // Each recording is compared only with earlier ones. With user ids A, B,
                        // A, C, A the entries at positions 2 and 4 are collected, leaving one
                        // entry each for A, B and C.
                        for ( int subnum = 0 ; subnum < num ; subnum++ )
                        {
                            if ( num == subnum )
                            {
                                continue;
                            }

                            string opponentUserID = matchDetailsModel.opponentRecordings[num].userID;
                            string subOpponentUserID = matchDetailsModel.opponentRecordings [ subnum ].userID;

                            if ( opponentUserID == subOpponentUserID )
                            {
                                foundDuplicates.Add( matchDetailsModel.opponentRecordings [ num ] );
                                break;
                            }
                        }
                    }

                    // Removal happens in a second pass, so the list is not changed while it is
                    // being scanned by index.
                    for ( int num = 0 ; num < foundDuplicates.Count ; num++ )
                    {
                        matchDetailsModel.opponentRecordings.Remove( foundDuplicates[ num ] );
                    }
                    foundDuplicates.Clear();
                    #pragma warning restore 168
                    #pragma warning restore 219
                    #pragma warning restore 414


                    // Ratings are registered after de-duplication, so each opponent is added to
                    // skillModel once per response.
                    foreach ( var oRecording in matchDetailsModel.opponentRecordings )
                    {
                        skillModel.AddPlayer(oRecording.userID, oRecording.skillRating);
                    }
                    
                    // From here on, FetchMatchDetails reports LOADED for this index.
                    _matches[matchDetailsModel.matchIndex].matchDetails = matchDetailsModel;

                    // The configuration key must still be in the manifest here; otherwise the
                    // indexer throws and the catch skips the remaining steps.
                    RegularMatchConfig matchConfig = SquashManifest.Instance.regularMatchDictionary[_matches[matchDetailsModel.matchIndex].matchConfigKey];

                    // Shuffling runs before ApplyAltOverrides, which pairs colours with categories
                    // by position, so the overrides land on the shuffled order.
                    if(matchConfig.gameTypeConfig.shuffleList)
                    {
                        RandomizeCategories(matchDetailsModel.matchIndex);
                    }

                    ApplyAltOverrides(matchConfig.gameTypeConfig, matchDetailsModel.matchDetails);
                    // On the same event, success dispatches the RegularMatchConfig and failure
                    // dispatches the error.
                    AppHub.eventDispatcher.Dispatch( GameEvents.MATCH_DETAILS_LOADED, matchConfig );
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Reorders each round's categories and colourList with one shared random permutation, so
        /// every category keeps its colour. Indices are drawn without replacement from pulledList,
        /// and the int overload of Random.Range excludes its upper bound. For three categories,
        /// draws of 2, then 0, then 0 give randomList [2, 0, 1]. colourList needs at least as many
        /// entries as categories.
        /// </summary>
        public void RandomizeCategories ( int matchIndex )
        {
            foreach ( var round in _matches[matchIndex].matchDetails.matchDetails.rounds )
            {
                int categoryCount = round.categories.Count;
                List<int> pulledList = new List<int>();
                List<int> randomList = new List<int>();

                for ( int ii = 0 ; ii < categoryCount ; ii++ )
                {
                    pulledList.Add( ii );
                }

                while ( pulledList.Count > 0 )
                {
                    int index = Random.Range( 0, pulledList.Count );

                    randomList.Add( pulledList[ index ] );
                    pulledList.RemoveAt( index );
                }

                List<CategoryData> tempCategoryList = new List<CategoryData>();
                List<GradientButtonVisualData> tempColorList = new List<GradientButtonVisualData>();

                for ( int ii = 0 ; ii < categoryCount ; ii++ )
                {
                    CategoryData categoryData = round.categories[ randomList[ ii ] ];
                    GradientButtonVisualData colour = round.colourList[ randomList[ ii ] ];

                    tempCategoryList.Add( categoryData );
                    tempColorList.Add( colour );
                }

                // The lists are cleared and refilled rather than replaced, so any other holder of
                // these list objects sees the new order.
                round.categories.Clear();
                round.colourList.Clear();

                for ( int ii = 0 ; ii < tempCategoryList.Count ; ii++ )
                {
                    round.categories.Add( tempCategoryList[ ii ] );
                    round.colourList.Add( tempColorList[ ii ] );
                }
            }
        }

        /// <summary>
        /// Replaces round titles (keyed by listID) and category titles and colours (keyed by
        /// questionID) with entries from the game type's alt table. Title values are converted to
        /// an enum and then localized; colours are copied as they stand. With no alt table, nothing
        /// changes.
        /// </summary>
        public void ApplyAltOverrides(GameTypeConfig matchConfig, MatchDetails matchDetails)
        {
            if(matchConfig.alt != null)
            {
                Alt alt = matchConfig.alt;
                foreach(var round in matchDetails.rounds)
                {
                    if(alt.titles != null && alt.titles.ContainsKey(round.listID))
                    {
                        round.title = LocalizationManager.GetStringForKey(ConvertEnum.ConvertStringToEnum(alt.titles[round.listID]));
                    }

                    for(int ii = 0;ii < round.categories.Count;ii++)
                    {
                        if(alt.categories != null && alt.categories.ContainsKey(round.categories[ii].questionID))
                        {
                            round.categories[ii].title = LocalizationManager.GetStringForKey(ConvertEnum.ConvertStringToEnum(alt.categories[round.categories[ii].questionID]));
                        }
                        // A colour is written only when the category's position exists in
                        // colourList, so a shorter colour list leaves later positions as they
                        // were.
                        if(alt.colours != null && ii < round.colourList.Count && alt.colours.ContainsKey(round.categories[ii].questionID))
                        {
                            round.colourList[ii] = alt.colours[round.categories[ii].questionID];
                        }
                    }
                }
            }
        }

		/// <summary>
		/// Gets the cost to enter the match
		/// </summary>
		/// <returns>The items and quantities needed to play the match.</returns>
		/// <param name="matchConfig">configuration of the match</param>
		public List<ItemInfo> GetMatchCosts(RegularMatchConfig matchConfig)
		{
            //Use the rematch costs if we are a rematch
            if(currentRematchCost != null)
            {
                // A non-empty sale list wins; an empty sale list falls back to the standard price.
                return currentRematchCost.sale.Count > 0 ? currentRematchCost.sale : currentRematchCost.standard;
            }
            //Use the challenge price if we are a challenge
            else if(challengeOpponents != null)
            {
                // Here the price is looked up by the number of challenged opponents.
                return matchConfig.GetMatchCost(challengeOpponents.Count);
            }
            //Use the regular match cost if we are a regular match
            else
            {
                return matchConfig.costToEnter.sale.Count > 0 ? matchConfig.costToEnter.sale : matchConfig.costToEnter.standard;
            }
		}

        /// <summary>
        /// Expects the match details to be loaded already, because the first configuration lookup
        /// reads matchDetails.matchIndex. Returns false for an unknown index, an unknown
        /// configuration key, or a player who cannot pay; otherwise true.
        /// </summary>
        public bool ProceedWithMatch(int matchIndex)
        {
		    if ( _matches.ContainsKey( matchIndex ) == false )
			{
				return false;
			}
			var gameMatchModel      = _matches[matchIndex];
            var matchDetailsModel   = _matches[matchIndex].matchDetails;

            if ( SquashManifest.Instance.regularMatchDictionary.ContainsKey( _matches [ matchDetailsModel.matchIndex ].matchConfigKey ) == false )
            {
                return false;
            }

            RegularMatchConfig matchConfig = SquashManifest.Instance.regularMatchDictionary[ _matches [ matchDetailsModel.matchIndex ].matchConfigKey ];

            if(matchConfig.backgroundConfig != null)
            {
                // The background switch happens before the cost check, so it also happens when the
                // player then gets the NotEnoughCurrency view.
                AppHub.eventDispatcher.Dispatch(MenuEvents.CHANGE_BACKGROUND, matchConfig.backgroundConfig);
            }
            
            List<ItemInfo> typeList = GetMatchCosts(matchConfig);    

            
            // Viewing challenge results skips the cost check and view routing: it builds
            // currentGameModel and shows the results directly.
            if(isChallengeResults)
            {
			    currentGameConfiguration = matchConfig;
			    currentGameConfigurationKey = _matches[matchDetailsModel.matchIndex].matchConfigKey;
			    currentGameModel = new GameModel(gameMatchModel.matchDetails, matchIndex, _matches[matchIndex].matchDetails.matchDetails.properties.matchID, matchConfig.gameTypeConfig);

                if(matchConfig.rewardsForPosition != null)
                {
                    currentGameModel.rewardsForPosition = matchConfig.rewardsForPosition;
                }
                currentGameModel.ShowChallengeResults();
                return true;
            }
            
			// Tournament matches pass this test whatever the inventory, as do matches flagged
			// free.
			if ( HasSufficientInventory(typeList) || matchIsFree || (!string.IsNullOrEmpty(matchConfig.gameTypeConfig.tournamentId)) )
			{
                string showListPageFlag = matchConfig.gameTypeConfig.flowData.showListPage;
                string showDescriptionPageFlag = matchConfig.gameTypeConfig.flowData.showDescriptionPage;

                // Routing order: a tournament match opens TournamentView unless that view is
                // already on the main layer. Otherwise the description page comes first, then the
                // list page, and finally straight into the game when the list page is off. Any
                // other flag combination shows no view but still returns true.
                if(!string.IsNullOrEmpty(matchConfig.gameTypeConfig.tournamentId) && AppHub.viewManager.GetViewOnLayer(Layer.Main) != View.TournamentView)
                {
                    ShowTournamentScreen(matchDetailsModel.matchIndex);
                }
                else if(showDescriptionPageFlag.EqualsNoCase("on"))
                {
                    ShowGameModeDescription(matchDetailsModel.matchIndex);
                }
                else if(showListPageFlag.EqualsNoCase("on"))
                {
				    ShowMatchPreviewView(matchDetailsModel.matchIndex);
                }
                else if(showListPageFlag.EqualsNoCase("off"))
                {
                    ShowInGameView(matchDetailsModel.matchIndex);
                }
				return true;
			}
			// The freemium bar is moved off screen before NotEnoughCurrency is added.
			AppHub.eventDispatcher.Dispatch(FreemiumEvents.SET_STATE, FreemiumBarState.OFF_SCREEN );
			AppHub.viewManager.AddView( View.NotEnoughCurrency );
			return false;
        }

        public void ShowMatchPreviewView(int matchIndex)
        {
            AppHub.viewManager.AddView(View.PreviewListView, matchIndex);
        }

        public void ShowGameModeDescription(int matchIndex)
        {
            AppHub.viewManager.AddView(View.GameModeDescriptionView, matchIndex);
        }

        public void ShowTournamentScreen(int matchIndex)
        {
            AppHub.viewManager.AddView(View.TournamentView, matchIndex);
        }

        /// <summary>
        /// Chooses between VersusScreen and InGameView. It reads Instance.currentGameModel, so it
        /// must run after that field is set for this match. Any VersusPlayersCommand.numPlayers
        /// other than -1 replaces the recording count. That number includes the local player, so 3
        /// gives 2 opponents and 1 gives none.
        /// </summary>
        private bool showVersusScreen( GameMatchModel gameMatchMode )
        {
            int numOpponents = gameMatchMode.matchDetails.opponentRecordings.Count;//Versus class will add in the local player

            GameModel gameModel = Instance.currentGameModel;
            RegularMatchConfig config = GetGameConfigForMatchIndex( gameModel.matchIndex );

            if (VersusPlayersCommand.numPlayers != -1)
            {
                numOpponents = VersusPlayersCommand.numPlayers - 1;
            }

            // With no opponents, the versus page is not shown, whatever the flag says.
            if(numOpponents == 0)
            {
                return false;
            }

            string vsPlayerPageFlag = config.gameTypeConfig.flowData.vsPlayerPage;

            // The value once shows the page only on round 0; any unrecognised flag value hides it.
            if(vsPlayerPageFlag.EqualsNoCase("on"))
            {
                return true;
            }
            else if(vsPlayerPageFlag.EqualsNoCase("off"))
            {
                return false;
            }
            else if(vsPlayerPageFlag.EqualsNoCase("once"))
            {
                if(gameModel.GetCurrentRound() == 0)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

		/// <summary>
		/// Determines whether there is sufficient inventory to afford the match.
		/// </summary>
		/// <returns><c>true</c> if has sufficient inventory; otherwise, <c>false</c>.</returns>
		public bool HasSufficientInventory( List<ItemInfo> typeList )
		{
            // An empty cost list counts as affordable. Each item is checked on its own, and the
            // first shortfall returns false.
            for (int ii = 0; ii < typeList.Count; ii++)
            {
                InventoryType type = InventoryType.StringToType(typeList[ii].type);
                if (AppHub.playerStorage.Inventory.GetItemAmount( type ) < typeList[ii].quantity)
                {
                    return false;
                }
            }
            return true;
		}
		/// <summary>
		/// Shows the in game view.
		/// </summary>
		/// <param name="matchIndex">Index of the match to show</param>
		public void ShowInGameView(int matchIndex)
		{
            // Remembered so that MessageDeleted can re-run this method for the same match after
            // the inbox delete completes.
            _matchIndexBeingStarted = matchIndex;
			if (_matches.ContainsKey(matchIndex))
			{
                var gameMatchModel = _matches[matchIndex];

			    RegularMatchConfig matchConfig = SquashManifest.Instance.regularMatchDictionary[_matches[matchIndex].matchConfigKey];
			    List<ItemInfo> typeList = GetMatchCosts(matchConfig);

			   
				if ( HasSufficientInventory(typeList) || matchIsFree)
				{
                    // When an inbox message must be deleted first, the start is deferred. The id
                    // is cleared, and MessageDeleted re-enters this method, which then finds no id
                    // and proceeds. Nothing is charged on the first pass.
                    if (!string.IsNullOrEmpty(messageIdToDelete))
                    {
                        InboxModel.instance.Delete(messageIdToDelete, MessageDeleted);
                        messageIdToDelete = string.Empty;
                        return;
                    }
					
					// Only the first cost item is reported to analytics; with an empty cost list,
					// coins and 0 are sent.
					int cost = 0;
					InventoryType inventoryType = InventoryType.COINS;
					for (int i = 0; i < typeList.Count; i++)
					{
						inventoryType = InventoryType.StringToType(typeList[i].type);
						cost = (int) typeList[i].quantity;
                        break;
					}

					// Friend and non-friend shares are sent as text: with 3 opponents of whom 2
					// are friends, they read 2 / 3 and 1 / 3.
					int  friendCount = 0;
					for (int i = 0; i < _matches[matchIndex].matchDetails.opponentRecordings.Count; ++ i)
					{
						if (AppHub.userInfoManager.IsUserAFriend(_matches[matchIndex].matchDetails.opponentRecordings[i].userID))
						{
							++ friendCount;
						}
					}
					AppHub.analyticsManager.GameStart(_matches[matchIndex].matchDetails.matchDetails.properties.matchID, matchConfig.gameTypeConfig.gameMode, matchConfig.gameTypeConfig.gameType, matchConfig.gameTypeConfig.challengeName, friendCount.ToString() + " / " + _matches[matchIndex].matchDetails.opponentRecordings.Count.ToString(), (_matches[matchIndex].matchDetails.opponentRecordings.Count - friendCount).ToString() + " / " + _matches[matchIndex].matchDetails.opponentRecordings.Count.ToString(), inventoryType, cost);

                    // The local user appearing among the opponents is only logged and reported;
                    // the match still starts.
                    for ( int ii = 0 ; ii < gameMatchModel.matchDetails.opponentRecordings.Count ; ii++ )
                    {
                        if ( gameMatchModel.matchDetails.opponentRecordings [ ii ].userID == UserDataModel.instance.userId )
                        {
                            Debug.LogError( "Local user detected in opponent recordings!" );
							string ids = string.Empty;
							for (int ij = 0; ij < gameMatchModel.matchShell.opponents.Count; ij++)
							{
								ids += gameMatchModel.matchShell.opponents[ij].userID + " ";
							}
                            AppHub.analyticsManager.ErrorInvolvingLocalPlayerInRoundRecording(ids);
                        }
                    }

                    // Every ordered pair is checked, so a matching pair is reported twice, once
                    // from each side. The categories themselves are not changed.
                    for ( int round = 0 ; round < gameMatchModel.matchDetails.matchDetails.rounds.Count ; round++ )
                    {
                        List<CategoryData> categoryDataList = gameMatchModel.matchDetails.matchDetails.rounds[round].categories;

                        for ( int num = 0 ; num < categoryDataList.Count ; num++ )
                        {
                            for ( int subNum = 0 ; subNum < categoryDataList.Count ; subNum++ )
                            {
                                if ( num == subNum )
                                {
                                    continue;
                                }

                                if ( categoryDataList [ num ].title == categoryDataList [ subNum ].title && categoryDataList [ num ].letterRanges == categoryDataList [ subNum ].letterRanges //Checks to see if 2 categories have the same title AND the same letter ranges... very strange but it actually happened...
                                    || categoryDataList [ num ].title == categoryDataList [ subNum ].title && categoryDataList [ num ].questionID != categoryDataList [ subNum ].questionID ) //Checks to see if 2 categories have the same title and different question IDs
                                {
                                    Debug.LogError( "Strange duplicate categories!" );
                                    AppHub.analyticsManager.ErrorInvolvingStrangeCategoryData( gameMatchModel.matchDetails.matchDetails.rounds [ round ].categories [ num ].questionID, gameMatchModel.matchDetails.matchDetails.rounds [ round ].categories [ subNum ].questionID, gameMatchModel.matchDetails.matchDetails.rounds[round].categories[ num ].title, gameMatchModel.matchDetails.matchDetails.rounds[round].categories[ subNum ].title );
                                }
                            }
                        }
                    }

					// These fields are set before showVersusScreen runs, because it reads
					// currentGameModel.
					currentGameConfiguration = matchConfig;
					currentGameConfigurationKey = _matches[matchIndex].matchConfigKey;
                    currentGameModel = new GameModel( gameMatchModel.matchDetails, matchIndex, _matches[matchIndex].matchDetails.matchDetails.properties.matchID, matchConfig.gameTypeConfig );

                    if(matchConfig.rewardsForPosition != null)
                    {
                        currentGameModel.rewardsForPosition = matchConfig.rewardsForPosition;
                    }

				    if ( showVersusScreen( gameMatchModel ) )
				    {
                        AppHub.viewManager.AddView( View.VersusScreen );
				    }
				    else
				    {
				        AppHub.viewManager.AddView(View.InGameView);
				    }

				    // Each cost item is subtracted by adding its negative quantity, tagged with
				    // the play-game reason and the match id.
				    if ( !matchIsFree )
				    {
                        for (int i = 0; i < typeList.Count; ++ i)
                        {
                            InventoryType type = InventoryType.StringToType(typeList[i].type);
                            AppHub.playerStorage.Inventory.AddToItem( type, -typeList[i].quantity, AppHub.analyticsManager.INVENTORY_REASON_PLAY_GAME, _matches[matchIndex].matchDetails.matchDetails.properties.matchID, typeList[i].quantity.ToString());
                        }
				    }

                    // Weights are taken from this match's rounds and opponents before the match
                    // leaves the table.
                    UpdateMatchWeights(matchConfig, gameMatchModel);


                    AppHub.eventDispatcher.Dispatch(PlayerStorageEvents.SYNC_INVENTORY);

					// The started match leaves the table, so it is not counted by the beat_friend
					// lookup below and can no longer be fetched or proceeded with.
					_matches.Remove(matchIndex);

                    PrepareMatchData prepareMatchData = new PrepareMatchData( gameMatchModel.matchConfigKey, matchConfig );
                    // For beatFriend the request is topped up with friends up to
                    // challengeConfig.maxChallengeButtons. With a maximum of 5 and 3 beat_friend
                    // matches left, 2 friends are asked for; a negative difference clamps to 0.
                    if(matchConfig.gameTypeConfig.gameMode == "beatFriend")
                    {
                        List<GameMatchModel> existingMatches = GetAllMatchDataForConfigurationKey("beat_friend");
                        if(existingMatches != null)
                        {
                            int friendsToAdd = Mathf.Clamp(SquashManifest.Instance.challengeConfig.maxChallengeButtons - existingMatches.Count, 0, SquashManifest.Instance.challengeConfig.maxChallengeButtons);
                            AddFriendsToPrepareMatch(prepareMatchData, "beat_friend", friendsToAdd);
                        }
                    }

                    AppHub.eventDispatcher.Dispatch( GameEvents.PREPARE_MATCH, prepareMatchData );
				}
                else
                {
                    AppHub.viewManager.AddView(View.NotEnoughCurrency);
                }
			}
            else
            {
                return;
            }
		}

        /// <summary>
        /// Callback for the inbox delete started in ShowInGameView. Success re-enters that method
        /// for _matchIndexBeingStarted, and the two failure statuses open an ErrorView, with true
        /// passed only for the terminal failure.
        /// </summary>
        public void MessageDeleted(InboxModel.Status status)
        {
            if(status == InboxModel.Status.SUCCESS)
            {
                ShowInGameView(_matchIndexBeingStarted);
            }
            else if(status == InboxModel.Status.FAILED)
            {
                AppHub.viewManager.AddReturnableView(View.ErrorView, new ErrorViewDataModel(false));
            }
            else if(status == InboxModel.Status.FAILED_TERMINAL_ERROR)
            {
                AppHub.viewManager.AddReturnableView(View.ErrorView, new ErrorViewDataModel(true));
            }
        }

        /// <summary>
        /// Feeds matchmakingModel the category list ids, opponent ids and letter list ids of this
        /// match, each only when its toggle in matchmakingData is set. Opponent weights leave out
        /// the local user.
        /// </summary>
        public void UpdateMatchWeights(RegularMatchConfig matchConfig, GameMatchModel gameMatchModel)
		{
			MatchmakingData data = matchConfig.gameTypeConfig.matchmakingData;
			if(data.useCategoryListWeights)
			{
                List<string> weights = new List<string>();
                foreach ( var round in gameMatchModel.matchDetails.matchDetails.rounds )
                {
                    weights.Add( round.listID );
                }
				matchmakingModel.UpdateWeightedList(MatchmakingModel.WeightType.CATEGORY_LIST, weights);
			}

			if(data.useOpponentWeights)
			{
                List<string> weights = new List<string>();

                foreach ( var opponentRecording in gameMatchModel.matchDetails.opponentRecordings )
                {
                    if ( opponentRecording.userID != UserDataModel.instance.userId )
                    {
                        weights.Add( opponentRecording.userID );
                    }
                }

                matchmakingModel.UpdateWeightedList(MatchmakingModel.WeightType.OPPONENT, weights);
			}

			if(data.useLetterWeights)
			{
                List<string> weights = new List<string>();

                foreach ( var round in gameMatchModel.matchDetails.matchDetails.rounds )
                {
                    weights.Add( round.letterListID );
                }

				matchmakingModel.UpdateWeightedList(MatchmakingModel.WeightType.LETTER_LIST, weights);
			}

			// Saving happens even when no toggle is set, with Debug.isDebugBuild passed as the
			// argument.
			matchmakingModel.SaveWeights(Debug.isDebugBuild);
		}

		/// <summary>
		/// Gets the match data at a certain index. 
		/// </summary>
		/// <returns>The match data.</returns>
		/// <param name="matchIndex">index of match</param>
		public GameMatchModel GetMatchData(int matchIndex)
		{
			if (_matches.ContainsKey(matchIndex))
			{
				return _matches[matchIndex];
			}
			return null;
		}

        /// <summary>
        /// Returns the first match under configKey whose shell lists userID as an opponent, or null
        /// when none does.
        /// </summary>
        public GameMatchModel GetMatchWithUser(string userID, string configKey)
        {
            List<GameMatchModel> allMatches = GetAllMatchDataForConfigurationKey(configKey);
            if(allMatches != null)
            {
                foreach(GameMatchModel gameMatchModel in allMatches)
                {
                    if(gameMatchModel.matchShell.opponents.Any(userInfo=>userInfo.userID == userID))
                    {
                        return gameMatchModel;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Adds up to friendsToAdd friends, taken in shuffled order, who have no existing match
        /// under matchConfigKey. Each one becomes an OpponentData that includes only that friend.
        /// Returns true if at least one was added, so friendsToAdd of 0 or an empty friend list
        /// gives false.
        /// </summary>
        public bool AddFriendsToPrepareMatch(PrepareMatchData prepareMatchData, string matchConfigKey, int friendsToAdd)
        {
            bool success = false;
            if(prepareMatchData != null && AppHub.userInfoManager.friends.Count > 0)
            {
                List<string> shuffledList = AppHub.userInfoManager.friends;
                UtilFunctions.Shuffle(shuffledList);
                for(int ii = 0, added = 0;ii < shuffledList.Count && added < friendsToAdd;ii++)
                {
                    GameMatchModel gameMatchModel = GetMatchWithUser(shuffledList[ii], matchConfigKey);
                    if(gameMatchModel == null)
                    {
                        OpponentData opponentData =
                            new OpponentData(new List<string>() { shuffledList [ ii ] }, null);
                        prepareMatchData.opponentData.Add(opponentData);
                        added++;
                        success = true;
                    }
                }
            }
            return success;
        }


		/// <summary>
		/// Returns whether the index was present and has been removed.
		/// </summary>
		public bool RemoveOldMatch(int index)
		{
			if (_matches.Keys.Contains(index))
			{
				_matches.Remove(index);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Returns the first entry for configKey and skips null entries; dictionary enumeration
		/// order decides which entry comes first. Returns null when nothing matches.
		/// </summary>
		public GameMatchModel GetFirstMatchDataForConfigurationKey(string configKey)
		{
			GameMatchModel gameMatchModel = null;
			foreach (KeyValuePair<int, GameMatchModel> match in _matches)
			{
                if ( match.Value == null )
                {
                    continue;
                }

				if (match.Value.matchConfigKey == configKey)
				{
					gameMatchModel = match.Value;
					break;
				}
			}

			return gameMatchModel;
		}

		/// <summary>
		/// Returns a new list, which is empty when nothing matches.
		/// </summary>
		public List<GameMatchModel> GetAllMatchDataForConfigurationKey(string configKey)
		{
			List<GameMatchModel> gameMatchModels = new List<GameMatchModel>();
			foreach (KeyValuePair<int, GameMatchModel> match in _matches)
			{
				if (match.Value.matchConfigKey == configKey)
				{
					gameMatchModels.Add(match.Value);
				}
			}

			return gameMatchModels;
		}

        /// <summary>
        /// Returns null when the index is unknown or its configuration key is not in the manifest.
        /// </summary>
        public RegularMatchConfig GetGameConfigForMatchIndex( int matchIndex )
        {
            if ( _matches.ContainsKey( matchIndex ) )
            {
                if ( SquashManifest.Instance.regularMatchDictionary.ContainsKey( _matches [ matchIndex ].matchConfigKey ) )
                {
                    return SquashManifest.Instance.regularMatchDictionary [ _matches [ matchIndex ].matchConfigKey ];
                }
            }
            else
            {
                return null;
            }

            return null;
        }

        /// <summary>
        /// Turns each shell in fmModel.matches into a table entry under matchConfigKey. The first
        /// shell takes the caller's matchIndex and the rest take fresh indices. With matchIndex 7,
        /// a counter at 10 and three shells, the keys are 7, 10 and 11, and 3 is returned.
        /// Dictionary.Add throws if a key is already present.
        /// </summary>
        public int PopulateMatchShells(FindMatchModel fmModel, RegularMatchConfig matchConfig, string matchConfigKey, int matchIndex)
        {
            int matchesCreated = 0;
            bool firstMatch = false;
			foreach(List<MatchShell> matchesShellsList in fmModel.matches)
			{
			    foreach (MatchShell matchShell in matchesShellsList)
			    {
			        GameMatchModel matchModel = new GameMatchModel();
			        matchModel.matchShell = matchShell;
			        matchModel.matchConfigKey = matchConfigKey;

			        if (!firstMatch)
			        {
			            matchModel.matchShell.matchIndex = matchIndex;
			            firstMatch = true;
			        }
			        else
			        {
			            matchModel.matchShell.matchIndex = GetNewMatchIndex();
			        }

			        _matches.Add(matchModel.matchShell.matchIndex, matchModel);
			        matchesCreated++;

			        // User info is requested for each opponent; the OnGetUserInfo callback does
			        // nothing with the result.
			        foreach (var userInfo in matchShell.opponents)
			       {
			            AppHub.userInfoManager.GetUserInfo(userInfo.userID, OnGetUserInfo);
			        }
			    }
			}

            return matchesCreated;
        }

		/// <summary>
		/// Returns the counter and then advances it, so a new instance hands out 0, 1, 2 and so on.
		/// </summary>
		public int GetNewMatchIndex()
		{
			return _newMatchIndex++;
		}

        private void OnGetUserInfo( UserProfileInfo profileInfo )
        {

        }

		/// <summary>
		/// Builds a shell-only entry with a fresh index. It has no details until FetchMatchDetails
		/// is called with the returned index.
		/// </summary>
		public int AddNewMatchShell( string matchId, List<FindMatchModel.UserInfo> opponents, string matchConfigKey )
		{
			int matchIndex = GetNewMatchIndex();

			GameMatchModel matchModel = new GameMatchModel();
			matchModel.matchShell = new MatchShell();
			matchModel.matchShell.matchID = matchId;
			matchModel.matchShell.opponents = opponents;
            matchModel.matchConfigKey = matchConfigKey;
			matchModel.matchShell.matchIndex = matchIndex;
			_matches.Add( matchIndex, matchModel );

			return matchIndex;
		}
        /// ///////////////////////////////////////////////////////////////


        /// ///////////////////////////////////////////////////////////////
		/// Public Variables <summary>
        public const int INVALID_MATCH_INDEX = -1;
        /// <summary>
        /// When set, this rematch price overrides the match configuration in GetMatchCosts.
        /// </summary>
        public MatchCost                            currentRematchCost;
        public GameModel                            currentGameModel;
        public RegularMatchConfig                   currentGameConfiguration;
	    public string                               currentGameConfigurationKey;

        /// <summary>
        /// When set and no rematch cost is set, GetMatchCosts prices the match by the number of
        /// entries here.
        /// </summary>
        public List<string>                         challengeOpponents;

        /// <summary>
        /// Makes ProceedWithMatch show challenge results instead of routing into a game.
        /// </summary>
        public bool isChallengeResults;
        /// <summary>
        /// Skips both the affordability check and the inventory deduction.
        /// </summary>
        public bool matchIsFree;

		/// <summary>
		/// A non-empty id makes ShowInGameView delete that inbox message before starting the match.
		/// </summary>
		public string messageIdToDelete = string.Empty;

		public MatchmakingModel matchmakingModel = new MatchmakingModel();
        public SkillModel skillModel;
        /// ///////////////////////////////////////////////////////////////

        /// ///////////////////////////////////////////////////////////////
		/// Private Variables <summary>
        private int _newMatchIndex;
        /// <summary>
        /// The index last passed to ShowInGameView, kept for MessageDeleted; -1 until the first
        /// call.
        /// </summary>
        private int _matchIndexBeingStarted                   = -1;
        /// <summary>
        /// Pending matches keyed by match index. Entries are added by the shell methods, filled by
        /// details responses, and removed when started, pruned or cleared.
        /// </summary>
        private Dictionary<int, GameMatchModel> _matches      = new Dictionary<int, GameMatchModel>();
        /// ///////////////////////////////////////////////////////////////
	}
}
