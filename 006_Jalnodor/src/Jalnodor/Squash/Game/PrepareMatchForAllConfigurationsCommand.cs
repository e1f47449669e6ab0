/*
 * Fills the match cache for every available regular match configuration, then signals
 * CACHE_MATCH_COMPLETE once. IsDataRequired first counts how many find-match and match-details
 * results to expect, then a coroutine walks the same configurations issuing PREPARE_MATCH events
 * or detail fetches with a pause after each. The two listeners count arriving results against
 * those totals, and CheckComplete finishes when both counts are reached; a terminal error, or a
 * failure that settings say not to retry, finishes early with that error.
 */
using Jalnodor.GameServer.Services;
using Jalnodor.Http.Utils;
using Jalnodor.Squash.Configurations;
using Jalnodor.Squash.Services.GameServer;
using Jalnodor.Squash.Util;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Jalnodor.Squash.Game
{
    public class PrepareMatchForAllConfigurationsData
    {
        /// <summary>
        /// Each instance serves as a pair of counters: one copy holds the expected totals, the
        /// other the results seen so far.
        /// </summary>
        public int findMatchCount = 0;
        public int getMatchDetailsCount = 0;
    }

    public class PrepareMatchForAllConfigurationsCommand : Jalnodor.EventSystem.Command
    {
        private PrepareMatchForAllConfigurationsData _cacheDataTotal = new PrepareMatchForAllConfigurationsData();
        private PrepareMatchForAllConfigurationsData _cacheDataCurrent = new PrepareMatchForAllConfigurationsData();

        /// <summary>
        /// Replaced from gameFetchDelay each time a run starts, so this initial value is not what
        /// the coroutine waits.
        /// </summary>
        private float _requestDelay = 0.1f;

        /// <summary>
        /// Guards OnMatchCacheComplete so listeners are removed and CACHE_MATCH_COMPLETE is
        /// dispatched at most once.
        /// </summary>
        private bool _isComplete = false;

        //--------------------------------------------------------------------------------
        public PrepareMatchForAllConfigurationsCommand()
        {
        }

        //--------------------------------------------------------------------------------
        public override void Execute(object param)
        {
            // Delay comes before SendPrepareMatchRequest, which can reach Complete in the same
            // call when nothing needs fetching.
            Delay();
            SendPrepareMatchRequest();
        }

        //--------------------------------------------------------------------------------
        private void SendPrepareMatchRequest()
        {
            _requestDelay = SquashManifest.Instance.gameSettings.matchRequestConfig.gameFetchDelay;

            // IsDataRequired must run before the coroutine because it fills the expected totals
            // the listeners compare against; with nothing to fetch both totals are 0, so
            // CheckComplete finishes at once.
            if (IsDataRequired())
            {
                CoroutineRunner.StartCoroutine(SendPrepareMatchRequestRoutine());
            }
            else
            {
                CheckComplete();
            }
        }

        //--------------------------------------------------------------------------------
        private IEnumerator SendPrepareMatchRequestRoutine()
        {
            // Listeners go in before any request is dispatched so that results arriving while the
            // loop still runs are counted.
            AppHub.eventDispatcher.AddListener(GameEvents.PREPARE_MATCHES_COMPLETE, OnPrepareMatchesComplete);
            AppHub.eventDispatcher.AddListener(GameEvents.MATCH_DETAILS_LOADED, OnMatchDetailsLoaded);

            foreach (KeyValuePair<string, RegularMatchConfig> matchConfig in SquashManifest.Instance.regularMatchDictionary)
            {
                // Locked configurations are skipped, as in IsDataRequired; the two loops must
                // choose the same cases, or the totals would never be met or would be met early.
                if (matchConfig.Value.menuButtonVisuals.lockButton.GetLockState() != LockState.STATE_AVAILABLE)
                {
                    continue;
                }
                bool requiresData = false;
                GameMatchModel data = MatchManager.Instance.GetFirstMatchDataForConfigurationKey(matchConfig.Key);

                //if data exists and matchDetails not requested, fetch match details
                if (data != null)
                {
                    // Matches with details already present, or with precaching turned off, need
                    // nothing.
                    if (data.matchDetails != null || !SquashManifest.Instance.gameSettings.matchRequestConfig.shouldPreCacheMatchDetails)
                    {
                        continue;
                    }

                    if (!matchConfig.Value.gameTypeConfig.isChallenge)
                    {
                        // A match whose details are already being fetched is not fetched again.
                        if (!data.fetching)
                        {
                            requiresData = true;
                            MatchManager.Instance.FetchMatchDetails(data.matchShell.matchIndex);
                        }
                    }
                }
                //else fetch match
                else
                {
                    if (matchConfig.Value.gameTypeConfig.gameMode == "beatFriend")
                    {
                        // beatFriend matches are requested only when the player has friends, one
                        // opponent entry per friend in shuffled order up to maxChallengeButtons;
                        // e.g. a limit of 3 with 5 friends gives 3 entries, still one
                        // PREPARE_MATCH and so one expected result.
                        if (AppHub.userInfoManager.friends.Count > 0)
                        {
                            PrepareMatchData match = new PrepareMatchData(matchConfig.Key, matchConfig.Value);
                            List<string> friendList = AppHub.userInfoManager.friends;
                            UtilFunctions.Shuffle(friendList);

                            for (int i = 0; i < SquashManifest.Instance.challengeConfig.maxChallengeButtons && i < friendList.Count; i++)
                            {
                                List<string> include = new List<string>();
                                include.Add(friendList[i]);
                                OpponentData oppData = new OpponentData(include, null);
                                match.opponentData.Add(oppData);
                            }

                            AppHub.eventDispatcher.Dispatch(GameEvents.PREPARE_MATCH, match);
                        }
                    }
                    else
                    {
                        PrepareMatchData match = new PrepareMatchData(matchConfig.Key, matchConfig.Value);
                        AppHub.eventDispatcher.Dispatch(GameEvents.PREPARE_MATCH, match);
                    }

                    requiresData = true;
                }

                //waiting here while both commands are done is a bit heavy handed, but the simplest way to 
                //handle a match being returned before all PREPARE_MATCH commands are issued
                if (requiresData)
                {
                    // Waits only when requiresData was set above; otherwise the next configuration
                    // follows at once.
                    yield return new WaitForSeconds(_requestDelay);
                }
            }

            // Repeating the check here is harmless because OnMatchCacheComplete runs its body only
            // once.
            CheckComplete();
        }

        //------------------------------------------------------------------------------------------
        public void OnPrepareMatchesComplete(object obj)
        {
            MatchMakingCommandError error = obj as MatchMakingCommandError;
            // Only errors whose status is not 200 are examined; a terminal status, or any failure
            // when retries are off, ends the whole run with that error.
            if (error != null && error.httpStatusCode != 200)
            {
                if (GameServerService.GetTerminalErrorCodes().Contains((short)error.httpStatusCode))
                {
                    OnMatchCacheComplete(error);
                    return;
                }

                if (!SquashManifest.Instance.gameSettings.matchRequestConfig.shouldRetryFailedFindMatchRequests)
                {
                    OnMatchCacheComplete(error);
                    return;
                }
            }

            // Any other reply, success or a retryable failure, counts as one find-match result.
            _cacheDataCurrent.findMatchCount++;
            if (_cacheDataCurrent.findMatchCount >= _cacheDataTotal.findMatchCount)
            {
                // The listener is dropped once the expected number arrives, so later replies are
                // not counted.
                AppHub.eventDispatcher.RemoveListener(GameEvents.PREPARE_MATCHES_COMPLETE, OnPrepareMatchesComplete);
                CheckComplete();
            }
        }

        //------------------------------------------------------------------------------------------
        public void OnMatchDetailsLoaded(object obj)
        {
            MatchMakingCommandError error = obj as MatchMakingCommandError;
            // Unlike find-match replies, any error object here is examined, whatever its status.
            if (error != null)
            {
                if (GameServerService.GetTerminalErrorCodes().Contains((short)error.httpStatusCode))
                {
                    OnMatchCacheComplete(error);
                    return;
                }

                if (!SquashManifest.Instance.gameSettings.matchRequestConfig.shouldRetryFailedGetMatchDetails)
                {
                    OnMatchCacheComplete(error);
                    return;
                }
            }

            _cacheDataCurrent.getMatchDetailsCount++;
            if (_cacheDataCurrent.getMatchDetailsCount >= _cacheDataTotal.getMatchDetailsCount)
            {
                AppHub.eventDispatcher.RemoveListener(GameEvents.MATCH_DETAILS_LOADED, OnMatchDetailsLoaded);
                CheckComplete();
            }
        }

        //------------------------------------------------------------------------------------------
        private void CheckComplete()
        {
            // Uses >= so that results beyond the expected totals still count as done.
            if (_cacheDataCurrent.getMatchDetailsCount >= _cacheDataTotal.getMatchDetailsCount &&
               _cacheDataCurrent.findMatchCount >= _cacheDataTotal.findMatchCount)
            {
                OnMatchCacheComplete();
            }
        }

        //-----------------------------------------------------------------
        private bool IsDataRequired()
        {
            bool requiresData = false;
            foreach (KeyValuePair<string, RegularMatchConfig> matchConfig in SquashManifest.Instance.regularMatchDictionary)
            {
                if (matchConfig.Value.menuButtonVisuals.lockButton.GetLockState() != LockState.STATE_AVAILABLE)
                {
                    continue;
                }
                GameMatchModel data = MatchManager.Instance.GetFirstMatchDataForConfigurationKey(matchConfig.Key);

                //if data exists and matchDetails not requested, fetch match details
                if (data != null)
                {
                    if (data.matchDetails != null || !SquashManifest.Instance.gameSettings.matchRequestConfig.shouldPreCacheMatchDetails)
                    {
                        continue;
                    }

                    // Counted only for non-challenge matches that are not already fetching, the
                    // same test the coroutine applies before calling FetchMatchDetails.
                    if (!matchConfig.Value.gameTypeConfig.isChallenge && !data.fetching)
                    {
                        _cacheDataTotal.getMatchDetailsCount++;
                        requiresData = true;
                    }
                }
                //else fetch match
                else
                {
                    if (matchConfig.Value.gameTypeConfig.gameMode == "beatFriend")
                    {
                        // beatFriend without friends expects nothing, matching the coroutine,
                        // which dispatches nothing in that case.
                        if (AppHub.userInfoManager.friends.Count > 0)
                        {
                            _cacheDataTotal.findMatchCount++;
                            requiresData = true;
                        }
                    }
                    else
                    {
                        _cacheDataTotal.findMatchCount++;
                        requiresData = true;
                    }
                }
            }
            return requiresData;
        }

        //------------------------------------------------------------------------------------------
        public void OnMatchCacheComplete(MatchMakingCommandError errorObj = null)
        {
            // Later calls, from a second error or a final count, return here.
            if (_isComplete)
            {
                return;
            }
            _isComplete = true;

            AppHub.eventDispatcher.RemoveListener(GameEvents.PREPARE_MATCHES_COMPLETE, OnPrepareMatchesComplete);
            AppHub.eventDispatcher.RemoveListener(GameEvents.MATCH_DETAILS_LOADED, OnMatchDetailsLoaded);

            // errorObj is null on normal completion, so listeners tell success from failure by it.
            AppHub.eventDispatcher.Dispatch(GameEvents.CACHE_MATCH_COMPLETE, errorObj);

            Complete();
        }
    }
}
