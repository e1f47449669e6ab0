/*
 * Caches tournament data fetched from the game server and posts the local player's personal goal
 * scores. Three asynchronous chains each keep one pending callback field, call it once with
 * SUCCESS, ERROR or TERMINAL_ERROR, and clear it. RefreshTournamentData fetches joined, then
 * available tournaments, then their details; FetchLeaderboard fetches the leaderboard, then the
 * streak, then the personal goal tier; SetLeaderboardScore registers, then posts one score per
 * request. Each chain's callback, id and scores live in single fields, so restarting a chain
 * before it ends replaces them. ComputePersonalGoalUpdate decides locally which scores a game
 * changes.
 */
using Jalnodor.GameServer.Services;
using Jalnodor.Player;
using Jalnodor.Squash.Services.GameServer;
using System.Collections.Generic;
using Jalnodor.Squash.Configurations;
using Jalnodor.GameServer.Requests;
using System;

namespace Jalnodor.Squash.Game
{

    public class TournamentManager
    {

        /**
        * SUCCESS - operations completed successfully
        * ERROR - something went wrong user shuld ebe prompted to try again
        * TERMINAL_ERROR - something went terribly wrong in the client or authentication the user should be prompted to restart the application
        */
        public enum TournamentResponse 
        {
            SUCCESS,
            ERROR,
            TERMINAL_ERROR
        };

        /// <summary>
        /// Called once when a chain ends; the stored field is cleared after the call so it does not
        /// fire again.
        /// </summary>
        public delegate void TournamentFetchComplete(TournamentResponse response);

        /// <summary>
        /// Values matched against PersonalGoalsConfig.mode.
        /// </summary>
        public const string PERSONAL_GOAL_MODE_WIN_STREAK = "winStreak";
        public const string PERSONAL_GOAL_MODE_WIN_TOTAL = "winTotal";

        /// <summary>
        /// Pending callback of the RefreshTournamentData chain.
        /// </summary>
        private TournamentFetchComplete tournamentFetchCompleted;
        /// <summary>
        /// Ids of tournaments the user joined, without duplicates; FetchLeaderboard sends a request
        /// only for ids in this list.
        /// </summary>
        private List<string> _registeredTournaments = new List<string>();
        /// <summary>
        /// Keyed by tournament id and replaced as a whole by a successful details fetch.
        /// </summary>
        private Dictionary<string, TournamentModel> tournaments = new Dictionary<string, TournamentModel>();
        // user streaks differ from tournament to tournament
        private Dictionary<string, int> userStreaks = new Dictionary<string, int>();
        /// <summary>
        /// Last fetched personal goal tier per tournament id.
        /// </summary>
        private Dictionary<string, int> userPersonalGoalTiers = new Dictionary<string, int>();

        private TournamentFetchComplete leaderboardFetchCompleted;
        private TournamentFetchComplete leaderboardScoreUpdateCompleted;
        /// <summary>
        /// Tournament id of the running leaderboard chain; the streak and tier results are stored
        /// under it, not under an id from the response.
        /// </summary>
        private string _currentLeaderboardFetchId = string.Empty;
        private string _currentScorePostId = string.Empty;
        /// <summary>
        /// Scores still to be posted. Entries are removed as they are posted, and this is the same
        /// dictionary object the caller passed.
        /// </summary>
        private Dictionary<string,int> _currentScoreSettingDictionary = new Dictionary<string, int>();
        /// <summary>
        /// Set once registration succeeds and cleared after the last score post succeeds or any
        /// post fails, so every SetLeaderboardScore call registers again before posting.
        /// </summary>
        private bool _registeredForLeaderboard;
        
        public void RefreshTournamentData(TournamentFetchComplete fetchComplete)
        {
            tournamentFetchCompleted = fetchComplete;
            // Caches are emptied before the request, so lookups find nothing until details arrive,
            // and nothing at all if the chain fails.
            tournaments.Clear();
            _registeredTournaments.Clear();
            GameServerService.SendRequest(new GetTournamentsUserHasJoinedRequest(),
                                          new GameServerResponse<GetTournamentsUserHasJoinedResponse>(GetRegisteredTournamentsComplete));
        }

        private void GetRegisteredTournamentsComplete(GetTournamentsUserHasJoinedResponse response)
        {
            if (response.success)
            {
                // Adds every joined id the server returns, skipping duplicates.
                foreach (string id in response.registeredTournaments)
                {
                    if (!(_registeredTournaments.Contains(id)))
                    {
                        _registeredTournaments.Add(id);
                    }
                }
                GameServerService.SendRequest(new GetAvailableTournamentsRequest(),
                                              new GameServerResponse<GetAvailableTournamentsResponse>(GetAvailableTournamentsComplete));
            }
            else
            {
                TournamentResponse tournamentResponse = TournamentResponse.ERROR;
                // Error codes the server service lists as terminal become TERMINAL_ERROR, and any
                // other failure becomes ERROR. A failure ends the chain here with no further
                // requests.
                if (GameServerService.GetTerminalErrorCodes().Contains(response.httpErrorCode))
                {
                    tournamentResponse = TournamentResponse.TERMINAL_ERROR;
                }
                if (tournamentFetchCompleted != null)
                {
                    tournamentFetchCompleted(tournamentResponse);
                    tournamentFetchCompleted = null;
                }
            }
        }

        private void GetAvailableTournamentsComplete(GetAvailableTournamentsResponse response)
        {
            if (response.success)
            {
                // Details are requested for every available tournament, joined or not.
                List<string> idList = new List<string>();
                for (int i = 0; i < response.responseModel.tournaments.Count; i++)
                {
                    idList.Add(response.responseModel.tournaments[i].tournament_id);
                }
                GetTournamentsDetailsRequest request = new GetTournamentsDetailsRequest(idList);

                GameServerService.SendRequest(request, new GameServerResponse<GetTournamentsDetailsResponse>(FetchTournamentDataComplete));
            }
            else
            {
                TournamentResponse tournamentResponse = TournamentResponse.ERROR;
                if (GameServerService.GetTerminalErrorCodes().Contains(response.httpErrorCode))
                {
                    tournamentResponse = TournamentResponse.TERMINAL_ERROR;
                }
                if (tournamentFetchCompleted != null)
                {
                    tournamentFetchCompleted(tournamentResponse);
                    tournamentFetchCompleted = null;
                }
            }
        }

        private void FetchTournamentDataComplete(GetTournamentsDetailsResponse response)
        {
            TournamentResponse tournamentResponse = TournamentResponse.SUCCESS;
            if (response.success)
            {
                // Replaces the cached dictionary, so leaderboards fetched earlier are not carried
                // over.
                tournaments = response.responseModel.tournaments;
            }
            else
            {
                if (GameServerService.GetTerminalErrorCodes().Contains(response.httpErrorCode))
                {
                    tournamentResponse = TournamentResponse.TERMINAL_ERROR;
                }
                else
                {
                    tournamentResponse = TournamentResponse.ERROR;
                }
            }
            // The chain ends here on both success and failure.
            if (tournamentFetchCompleted != null)
            {
                tournamentFetchCompleted(tournamentResponse);
                tournamentFetchCompleted = null;
            }
        }

        /*
         * fetch the leaderboard to update our tournament bar
         */
        public void FetchLeaderboard(string tournamentId, TournamentFetchComplete fetchComplete)
        {
            // The callback is stored even when no request is sent below.
            leaderboardFetchCompleted = fetchComplete;
            _currentLeaderboardFetchId = tournamentId;
            // For tournaments the user has not joined, SUCCESS is reported at once and the cached
            // leaderboard, streak and tier stay unchanged.
            if (_registeredTournaments.Contains(tournamentId))
            { 
                var request = new GetTournamentLeaderboardRequest(tournamentId);
                GameServerService.SendRequest(request, new GameServerResponse<GetTournamentLeaderboardResponse>(FetchLeaderboardComplete));
            }
            else if(fetchComplete != null)
            {
                fetchComplete(TournamentResponse.SUCCESS);
                fetchComplete = null;
            }
        }

        private void FetchLeaderboardComplete(GetTournamentLeaderboardResponse response)
        {
            if (response.success)
            {
                LeaderboardModel leaderboard = new LeaderboardModel();

                // An empty list or a missing tournament id leaves the cached leaderboard as it
                // was, and the chain still continues to the streak.
                if (!String.IsNullOrEmpty(response.responseModel.tournament_id) && 
                    response.responseModel.leaderboard.Count > 0)
                {
                    for (int i = 0; i < response.responseModel.leaderboard.Count; ++i)
                    { 
                        // Each leaderboard element maps user ids to points, and every pair becomes
                        // one entry in a new model. The tournament must already be in the cache,
                        // or the indexer throws.
                        foreach (var key in response.responseModel.leaderboard[i].Keys)
                        {
                            long currentPoints = Convert.ToInt64(response.responseModel.leaderboard[i][key]);
                            LeaderboardEntryModel entry = new LeaderboardEntryModel(key, currentPoints);
                            leaderboard.Add(entry);
                            tournaments[response.responseModel.tournament_id].LeaderBoard = leaderboard;
                        }
                    }
                }

                // FETCH STREAK
                var request = new GetPlayersLeaderboardScoreRequest(_currentLeaderboardFetchId, "streaks");
                // Step two: the player's score under "streaks" for the same tournament.
                GameServerService.SendRequest(request, new GameServerResponse<GetPlayersLeaderboardScoreResponse>(FetchStreakComplete));
            }
            else
            {
                TournamentResponse tournamentResponse = TournamentResponse.ERROR;
                if (GameServerService.GetTerminalErrorCodes().Contains(response.httpErrorCode))
                {
                    tournamentResponse = TournamentResponse.TERMINAL_ERROR;
                }

                if (leaderboardFetchCompleted != null)
                {
                    leaderboardFetchCompleted(tournamentResponse);
                    leaderboardFetchCompleted = null;
                }
            }
        }

        private void FetchStreakComplete(GetPlayersLeaderboardScoreResponse response)
        {
            if (response.success)
            {
                // The score is stored as an int, overwriting any earlier value for this
                // tournament.
                ScoreModel score = response.responseModel as ScoreModel;
                if (!userStreaks.ContainsKey(_currentLeaderboardFetchId))
                {
                    userStreaks.Add(_currentLeaderboardFetchId, Convert.ToInt32(score.score));
                }
                else 
                {
                    userStreaks[_currentLeaderboardFetchId] = Convert.ToInt32(score.score);
                }
                //GET PERSONAL GOAL TIER
                var request = new GetPlayersLeaderboardScoreRequest(_currentLeaderboardFetchId, "personalgoaltiers");
                // Step three: the player's score under "personalgoaltiers".
                GameServerService.SendRequest(request, new GameServerResponse<GetPlayersLeaderboardScoreResponse>(FetchPersonalGoalTierComplete));
            }
            else
            {
                TournamentResponse tournamentResponse;
                if (GameServerService.GetTerminalErrorCodes().Contains(response.httpErrorCode))
                {
                    tournamentResponse = TournamentResponse.TERMINAL_ERROR;
                }
                else 
                {
                    tournamentResponse = TournamentResponse.ERROR;
                }
                if (leaderboardFetchCompleted != null)
                {
                    leaderboardFetchCompleted(tournamentResponse);
                    leaderboardFetchCompleted = null;
                }
            }

        }

        private void FetchPersonalGoalTierComplete(GetPlayersLeaderboardScoreResponse response)
        {
            // Last step of the leaderboard chain; its callback fires whatever the result.
            TournamentResponse tournamentResponse = TournamentResponse.SUCCESS;
            if (response.success)
            {
                ScoreModel score = response.responseModel as ScoreModel;
                if (!userPersonalGoalTiers.ContainsKey(_currentLeaderboardFetchId))
                {
                    userPersonalGoalTiers.Add(_currentLeaderboardFetchId, Convert.ToInt32(score.score));
                }
                else
                {
                    userPersonalGoalTiers[_currentLeaderboardFetchId] = Convert.ToInt32(score.score);
                }
            }
            else
            {
                if (GameServerService.GetTerminalErrorCodes().Contains(response.httpErrorCode))
                {
                    tournamentResponse = TournamentResponse.TERMINAL_ERROR;
                }
                else
                {
                    tournamentResponse = TournamentResponse.ERROR;
                }
            }
            if (leaderboardFetchCompleted != null)
            {
                leaderboardFetchCompleted(tournamentResponse);
                leaderboardFetchCompleted = null;
            }
        }

        /// <summary>
        /// Null when the tournament is not cached.
        /// </summary>
        public LeaderboardModel GetLeaderboard(string tournamentId)
        {
            if (tournaments.ContainsKey(tournamentId))
            {
                return tournaments[tournamentId].LeaderBoard;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Requires the tournament to be cached, since an unknown id makes the dictionary indexer
        /// throw. Returns true when the local user id appears in the cached leaderboard.
        /// </summary>
        public bool IsLocalUserInTournament(string tournamentId)
        {
            if (tournaments[tournamentId].LeaderBoard == null)
            {
                return false;
            }
            LeaderboardModel leaderboard = tournaments[tournamentId].LeaderBoard;
            for (int i = 0; i < leaderboard.Count; ++i)
            {
                if (leaderboard[i].UserId == UserDataModel.instance.userId)
                {
                    return true;
                }
            }
            return false;

        }


        public TournamentModel GetTournamentInfo(string tournamentId)
        {
            if (tournaments.ContainsKey(tournamentId))
            {
                return tournaments[tournamentId];
            }
            return null;
        }
        /// <summary>
        /// Uses the server's time. A tournament is active strictly before its end time, and unknown
        /// tournaments are inactive.
        /// </summary>
        public bool IsTournamentActive(string tournamentId)
        {
            if (tournaments.ContainsKey(tournamentId) == false)
            {
                return false;
            }
            long currentTime = GameServerService.GetServerTime();
            long endTime = tournaments[tournamentId].endTime;
            if (currentTime < endTime)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 0 when no streak was fetched for this tournament.
        /// </summary>
        public int GetStreak(string tournamentId)
        {
            if (userStreaks.ContainsKey(tournamentId))
            {
                return userStreaks[tournamentId];
            }
            return 0;
        }
        /// <summary>
        /// Returns the local user's points as an int: 0 when the leaderboard is null, and -1 when
        /// the tournament is unknown or the user has no entry.
        /// </summary>
        public int GetScore(string tournamentId)
        {
            if (tournaments.ContainsKey(tournamentId) )
            {
                if ((tournaments[tournamentId].LeaderBoard) == null)
                {
                    return 0;
                }
                else
                {
                    foreach (LeaderboardEntryModel entry in tournaments[tournamentId].LeaderBoard)
                    {
                        if (entry.UserId == UserDataModel.instance.userId)
                        {
                            return Convert.ToInt32( entry.Points);
                        }
                    }
                }

            }
            return -1;
        }

        /// <summary>
        /// 0 when no tier was fetched, the same value as the first tier.
        /// </summary>
        public int GetPersonalGoalTier(string tournamentId)
        {
            if (userPersonalGoalTiers.ContainsKey(tournamentId))
            {
                return userPersonalGoalTiers[tournamentId];
            }
            return 0;
        }
        /// <summary>
        /// update the tournament scores based on whether the local player won the game, the method returns true if the player wins personal goals event
        /// </summary>
        /// <param name="tournamentId"></param>
        /// <param name="localPlayerWonGame"></param>
        /// <returns></returns>
        public bool ComputePersonalGoalUpdate(string tournamentId, bool localPlayerWonGame, Dictionary<string,int> tournamentScores)
        {
            bool wonPersonalGoalsEvent = false;
            // The tournament must be cached; tier and streak come from the values last fetched by
            // FetchLeaderboard.
            TournamentModel tournament = AppHub.tournamentManager.GetTournamentInfo(tournamentId);
            if (tournament.personalGoals.tiers.Count > 0)
            {
                int currentTier = AppHub.tournamentManager.GetPersonalGoalTier(tournamentId);
                int maxTier = tournament.personalGoals.GetLastTierIndex();
                int currentStreak = AppHub.tournamentManager.GetStreak(tournamentId);
                // Past the last tier nothing is scored.
                if (currentTier <= maxTier)
                {
                    int goalWins = tournament.personalGoals.tiers[currentTier].wins;
                    // A streak already at or above the target means the tier is complete, so
                    // nothing is added and false is returned.
                    if (currentStreak < goalWins)
                    {
                        if (localPlayerWonGame)
                        {
                            // With targets [3, 5], tier 0 and streak 2, a win makes the streak 3.
                            // The tier becomes 1, the streak resets to 0, the scores get
                            // personalgoaltiers 1 and streaks 0, and true is returned. At the last
                            // tier with 4 of 5, a win adds streaks 5 and returns true without a
                            // tier change.
                            currentStreak++;

                            if (currentStreak >= goalWins && currentTier < maxTier)
                            {
                                currentTier++;
                                //!!!! We always reset our streaks to 0 upon completion now - don't change this!!!!
                                //If you ever change this, you'll also need to solve an issue with updating the streak once you achieve your next goal
                                currentStreak = 0;
                                // Dictionary.Add throws on an existing key, so the caller's
                                // dictionary must arrive without "personalgoaltiers" or "streaks".
                                tournamentScores.Add("personalgoaltiers", currentTier);
                                wonPersonalGoalsEvent = true;
                            }
                            else if (currentStreak >= goalWins && currentTier == maxTier)
                            {
                                wonPersonalGoalsEvent = true;
                            }
                            tournamentScores.Add("streaks", currentStreak);
                        }
                        else
                        {
                            // A loss resets the streak only in win-streak mode; in win-total mode
                            // no score is added and the count stays.
                            if (tournament.personalGoals.mode == TournamentManager.PERSONAL_GOAL_MODE_WIN_STREAK)
                            {
                                tournamentScores.Add("streaks", 0);
                            }
                        }
                    }
                }
            }
            return wonPersonalGoalsEvent;
        }

        public PersonalGoalsConfig GetPersonalGoalsConfig(string tournamentId)
        {
            // Null for tournaments not in the cache.
            if (tournaments.ContainsKey(tournamentId) == false)
            {
                return null;
            }
            return tournaments[tournamentId].personalGoals;
        }

        public void SetLeaderboardScore(string tournamentId, Dictionary<string,int> scores, TournamentFetchComplete updateComplete)
        {
            // Stored so the response handlers can re-enter this method with the same arguments.
            _currentScorePostId = tournamentId;
            _currentScoreSettingDictionary = scores;
            leaderboardScoreUpdateCompleted = updateComplete;
            if (!_registeredForLeaderboard)
            {
                // The id is added to the local joined list before the server confirms
                // registration.
                AddRegisteredTournament(tournamentId);
                RegisterForTournamentRequest request = new RegisterForTournamentRequest(tournamentId);
                GameServerService.SendRequest(request, true, new GameServerResponse<RegisterForTournamentResponse>(RegisterForTournamentSuccess));
            }
            else
            {
                TournamentModel tournament = tournaments[tournamentId];
                // Posts one entry per call: the entry is removed and the loop left at once, so
                // enumeration never continues over a changed dictionary.
                // PostTournamentScoreComplete calls back in for the next entry, so two scores from
                // an unregistered state take three requests: register, post, post.
                foreach (KeyValuePair<string, int> entry in scores)
                {
                    PostTournamentScoreRequest request = new PostTournamentScoreRequest(tournamentId, entry.Key, entry.Value);
                    GameServerService.SendRequest(request, true, new GameServerResponse<PostTournamentScoreResponse>(PostTournamentScoreComplete));
                    _currentScoreSettingDictionary.Remove(entry.Key);
                    break;
                }
            }
        }

        private void RegisterForTournamentSuccess(RegisterForTournamentResponse response)
        {
            TournamentResponse tournamentResponse = TournamentResponse.SUCCESS;
            if (response.success)
            {
                // Re-entering SetLeaderboardScore with the flag set starts the posting. The
                // callback then fires from the post chain; with nothing to post it fires below.
                if (_currentScoreSettingDictionary.Count > 0)
                {
                    _registeredForLeaderboard = true;
                    SetLeaderboardScore(_currentScorePostId, _currentScoreSettingDictionary, leaderboardScoreUpdateCompleted);
                    return;
                }
            }
            else
            {
                // A failed registration leaves _registeredForLeaderboard false and reports the
                // error below.
                if (GameServerService.GetTerminalErrorCodes().Contains(response.httpErrorCode))
                {
                    tournamentResponse = TournamentResponse.TERMINAL_ERROR;
                }
                else
                {
                    tournamentResponse = TournamentResponse.ERROR;
                }
            }
            if (leaderboardScoreUpdateCompleted != null)
            {
                leaderboardScoreUpdateCompleted(tournamentResponse);
                leaderboardScoreUpdateCompleted = null;
            }
        }


        private void PostTournamentScoreComplete(PostTournamentScoreResponse response)
        {
            TournamentResponse tournamentResponse = TournamentResponse.SUCCESS;
            if (response.success)
            {
                // With scores left, the next one is posted and the callback waits until the last
                // post.
                if (_currentScoreSettingDictionary.Count > 0)
                {
                    SetLeaderboardScore(_currentScorePostId, _currentScoreSettingDictionary, leaderboardScoreUpdateCompleted);
                    return;
                }
                else
                {
                    _registeredForLeaderboard = false;
                }
            }
            else
            {
                // A failed post ends the chain; any entries not yet posted stay in the dictionary
                // and no further post is sent.
                _registeredForLeaderboard = false;
                if (GameServerService.GetTerminalErrorCodes().Contains(response.httpErrorCode))
                {
                    tournamentResponse = TournamentResponse.TERMINAL_ERROR;
                }
                else
                {
                    tournamentResponse = TournamentResponse.ERROR;
                }
            }
            if (leaderboardScoreUpdateCompleted != null)
            {
                leaderboardScoreUpdateCompleted(tournamentResponse);
                leaderboardScoreUpdateCompleted = null;
            }

        }

        /// <summary>
        /// Reflects the server's joined list plus ids added locally by SetLeaderboardScore or
        /// AddRegisteredTournament.
        /// </summary>
        public bool IsRegisteredForTournament(string tournamentId)
        {
            return _registeredTournaments.Contains(tournamentId);
        }


        /// <summary>
        /// Ignores ids already present.
        /// </summary>
        public void AddRegisteredTournament(string tournId)
        {
            if (!_registeredTournaments.Contains(tournId))
            {
                _registeredTournaments.Add(tournId);
            }
        }
    }
}
