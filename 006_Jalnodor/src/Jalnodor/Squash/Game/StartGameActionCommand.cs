/*
 * Prepares MatchManager's state from an action dictionary, then starts the match it points to,
 * fetching the match details first if needed. PerformAction records the challenge flag, the
 * analytics source, the rematch cost and any challenge opponents. It then resolves a match index
 * from a new challenge shell, the given index, or the first match for a configuration key, and
 * asks MatchManager for that match's details. Loaded details go straight to ProceedWithMatch. A
 * fetch in progress shows a spinner, delays the action and waits for MATCH_DETAILS_LOADED. Any
 * other status ends in GetMatchFailedMatch.
 */
using UnityEngine;

using System;
using System.Collections.Generic;

using Jalnodor;
using Jalnodor.Squash.Configurations;
using Jalnodor.Squash.Game;
using Jalnodor.Squash.Services.Analytics;
using Jalnodor.Squash.Services.GameServer;
using Jalnodor.Squash.Services.ViewManager;
using AppHub = Jalnodor.AppHub;
using GameServerService = Jalnodor.GameServer.Services.GameServerService;
using Jalnodor.Squash;

namespace Jalnodor.Squash.Game
{
    public class StartGameActionCommand : MutuallyExclusiveAction
    {
        /// <summary>
        /// Keys read from the action dictionary; the MATCH_INDEX entry may also be written back
        /// into it.
        /// </summary>
        public const string ACTION_BODY_KEY_MATCH_INDEX = "matchIndex";
        public const string ACTION_BODY_KEY_MATCH_CONFIGURATION = "matchConfig";
        public const string ACTION_BODY_KEY_OPPONENT_IDS = "opponentID";
        public const string ACTION_BODY_KEY_MATCH_ID = "matchID";
        public const string ACTION_BODY_KEY_REMATCH_COST = "rematchCost";
        public const string ACTION_BODY_KEY_BUTTON_ID = "buttonId";
        public const string ACTION_BODY_KEY_ISCHALLENGERESULTS = "isChallengeResults";

        /// <summary>
        /// Holds the match index read from the dictionary, for ProceedWithMatch to use later.
        /// </summary>
        private int _matchID;

        public StartGameActionCommand() : base()
        {
        }

        protected override void PerformAction(object param)
        {
            // The dictionary is used before the later null checks, so a non-dictionary param
            // throws at the first ContainsKey.
            Dictionary<string, object> localParam = param as Dictionary<string, object>;

            // Only the presence of the key matters; its value is never read.
            if ( localParam.ContainsKey( ACTION_BODY_KEY_ISCHALLENGERESULTS ) )
            {
                MatchManager.Instance.isChallengeResults = true;
            }
            else
            {
                MatchManager.Instance.isChallengeResults = false;
            }

            // A message id takes precedence over a button id, and it is kept on MatchManager as
            // the message to delete.
            if( localParam.ContainsKey( InboxView.ACTION_BODY_MESSAGE_ID ) )
            {
                MatchManager.Instance.messageIdToDelete = localParam[ InboxView.ACTION_BODY_MESSAGE_ID ] as string;

                AppHub.analyticsManager.gameStartSource = "message";
                AppHub.analyticsManager.gameStartSourceUniqueId = MatchManager.Instance.messageIdToDelete;
            }
            else if( localParam.ContainsKey( ACTION_BODY_KEY_BUTTON_ID ) )
            {
                MatchManager.Instance.messageIdToDelete = string.Empty;

                AppHub.analyticsManager.gameStartSource = "button";
                if( localParam.ContainsKey( ACTION_BODY_KEY_BUTTON_ID ) )
                {
                    string buttonSource = localParam[ ACTION_BODY_KEY_BUTTON_ID ] as string;
                    AppHub.analyticsManager.gameStartSourceUniqueId = buttonSource;
                }
                else
                {
                    AppHub.analyticsManager.gameStartSourceUniqueId = null;
                }
            }
            else
            {
                AppHub.analyticsManager.gameStartSource = null;
                AppHub.analyticsManager.gameStartSourceUniqueId = null;
            }

            if ( localParam.ContainsKey( ACTION_BODY_KEY_REMATCH_COST ) )
            {
                // A value of any other type also yields null through the as cast.
                MatchManager.Instance.currentRematchCost = localParam[ ACTION_BODY_KEY_REMATCH_COST ] as MatchCost;
            }
            else
            {
                MatchManager.Instance.currentRematchCost = null;
            }

            // Reset on every run; only a new challenge shell sets it to true.
            MatchManager.Instance.matchIsFree = false;
            if(localParam.ContainsKey(ACTION_BODY_KEY_OPPONENT_IDS))
            {
                List<string> ids = localParam[ACTION_BODY_KEY_OPPONENT_IDS] as List<string>;
                MatchManager.Instance.challengeOpponents = ids;

                // With a match id, a new "challenge" shell is added with one UserInfo per opponent
                // id, and its index replaces any index that was passed in.
                if(localParam.ContainsKey(ACTION_BODY_KEY_MATCH_ID))
                {
                    MatchManager.Instance.matchIsFree = true;
                    List<FindMatchModel.UserInfo> opponents = new List<FindMatchModel.UserInfo>();
                    for(int i = 0; i < ids.Count; i++)
                    {
                        opponents.Add(new FindMatchModel.UserInfo(ids[i], new List<string>(), "CANADA", -1 ));
                    }

                    int matchIndex = MatchManager.Instance.AddNewMatchShell((string)localParam[ACTION_BODY_KEY_MATCH_ID], opponents, "challenge");
                    if(!localParam.ContainsKey(ACTION_BODY_KEY_MATCH_INDEX))
                    {
                        localParam.Add(ACTION_BODY_KEY_MATCH_INDEX, matchIndex);
                    }
                    else
                    {
                        localParam[ACTION_BODY_KEY_MATCH_INDEX] = matchIndex;
                    }
                }
                else if (localParam.ContainsKey(ACTION_BODY_KEY_MATCH_INDEX))
                {
                    // Without a match id, the existing match at the given index has its opponents
                    // replaced, and its cached details and fetching flag cleared, before the fetch
                    // below.
                    GameMatchModel m = MatchManager.Instance.GetMatchData((int)localParam[ACTION_BODY_KEY_MATCH_INDEX]);
                    m.matchShell.opponents = new List<FindMatchModel.UserInfo>();
                    m.matchDetails = null;
                    m.fetching = false;
                    for (int i = 0; i < ids.Count; i++)
                    {
                        m.matchShell.opponents.Add(new FindMatchModel.UserInfo(ids[i], new List<string>(), "CANADA", -1 ));
                    }
                }
            }
            else
            {
               MatchManager.Instance.challengeOpponents = null;
            }

            // Used only when no index was given; Add cannot clash because the key is known to be
            // absent.
            if ( localParam != null && !localParam.ContainsKey(ACTION_BODY_KEY_MATCH_INDEX)
                 && localParam.ContainsKey(ACTION_BODY_KEY_MATCH_CONFIGURATION) )
            {
                GameMatchModel matchData = MatchManager.Instance.GetFirstMatchDataForConfigurationKey( Convert.ToString( localParam[ ACTION_BODY_KEY_MATCH_CONFIGURATION ] ) );
                localParam.Add(ACTION_BODY_KEY_MATCH_INDEX, matchData.matchShell.matchIndex);
            }

            if (localParam != null && localParam.ContainsKey(ACTION_BODY_KEY_MATCH_INDEX))
            {
                // Convert.ToInt32 accepts the boxed int written above or any other convertible
                // value.
                _matchID = System.Convert.ToInt32(localParam[ACTION_BODY_KEY_MATCH_INDEX]);
                MatchManager.FetchMatchDetailsStatus requestStatus = MatchManager.Instance.FetchMatchDetails(_matchID);
                switch(requestStatus)
                {
                    case MatchManager.FetchMatchDetailsStatus.FETCHING:
                        AppHub.eventDispatcher.Dispatch(SpinnerEvents.SHOW);
                        AppHub.eventDispatcher.AddListener(GameEvents.MATCH_DETAILS_LOADED, GetMatchDetailsComplete);
                        // Delay holds the action open until GetMatchDetailsComplete ends it.
                        Delay();
                        break;
                    case MatchManager.FetchMatchDetailsStatus.LOADED:
                        ProceedWithMatch();
                        break;
                    case MatchManager.FetchMatchDetailsStatus.NO_MATCH:
                    default:
                        GetMatchFailedMatch();
                        break;
                }
            }
        }

        private void GetMatchDetailsComplete(object obj)
        {
            AppHub.eventDispatcher.Dispatch(SpinnerEvents.HIDE);
            // Removed straight away so that only one load event is handled per fetch.
            AppHub.eventDispatcher.RemoveListener(GameEvents.MATCH_DETAILS_LOADED, GetMatchDetailsComplete);

            RegularMatchConfig match = obj as RegularMatchConfig;

            // The payload is either the loaded config or an error; both casts are tried, and the
            // one that does not match is null.
            MatchMakingCommandError err = obj as MatchMakingCommandError;
            if ( err != null )
            {
                bool terminalError = false;
				List<short> terminalErrors = GameServerService.GetTerminalErrorCodes ();
				// The HTTP status is cast to short to compare it with the terminal code list; if
				// it is in the list, the error view is marked terminal.
				terminalError |= terminalErrors.Contains ( (short)err.httpStatusCode );
				AppHub.viewManager.AddReturnableView( View.ErrorView, new ErrorViewDataModel( terminalError ) );

                AppHub.eventDispatcher.Dispatch( SpinnerEvents.HIDE );
            }

            if (match != null)
            {
                ProceedWithMatch();
            }
            else
            {
                GetMatchFailedMatch();
            }
        }

        private void ProceedWithMatch()
        {
            // Complete runs only after MatchManager has been told to proceed.
            MatchManager.Instance.ProceedWithMatch(_matchID);
            Complete();
        }

        private void GetMatchFailedMatch()
        {
            Complete();

            // In challenge-result flows, the ViewChallengeResults ERROR event is also dispatched
            // after completing.
            if( MatchManager.Instance.isChallengeResults )
            {
                AppHub.eventDispatcher.Dispatch(ViewChallengeResultsActionCommand.ViewChallengeResultsEvents.ERROR);
            }
        }
    }
}
