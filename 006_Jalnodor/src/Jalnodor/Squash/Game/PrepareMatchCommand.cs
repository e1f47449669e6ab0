/*
 * Turns a match configuration into a find-match request, waits for the matching reply and
 * publishes the prepared match. Execute builds filters from the config's matchmaking data,
 * optional weight tables, friend bias and a skill window, makes one filter per opponent entry,
 * then dispatches REQUEST_MATCHES with a fresh match index. FindMatchComplete accepts only the
 * reply carrying that index, stores the shells in MatchManager, optionally starts the details
 * fetch, and dispatches PREPARE_MATCHES_COMPLETE with the match data or an error before
 * completing.
 */
using Jalnodor.EventSystem;
using Jalnodor.Http.Utils;
using Jalnodor.Squash.Configurations;
using Jalnodor.Squash.Services.Analytics;
using Jalnodor.Squash.Services.GameServer;
using Jalnodor.Squash.Services.ViewManager;
using Jalnodor.Squash.Util;
using System;
using System.Collections.Generic;
using TinyJSON;
using UnityEngine;

namespace Jalnodor.Squash.Game
{
    public class PrepareMatchCommand : Command
    {
        private PrepareMatchData activeMatchConfig = null;
        /// <summary>
        /// Index from MatchManager for this request; -1 until Execute gets one, and the key that
        /// ties a REQUEST_MATCHES_COMPLETE reply to this command.
        /// </summary>
        private int _matchIndex = -1;

        //---------------------------------------------------------------------------
        public PrepareMatchCommand() : base()
        {

        }

        //--------------------------------------------------------------------------
        public override void Execute(object param)
        {
            activeMatchConfig = param as PrepareMatchData;

            if (activeMatchConfig != null)
            {
                // A new index per request lets several of these commands run at once, each picking
                // out its own reply.
                _matchIndex = MatchManager.Instance.GetNewMatchIndex();

                //setup all the match data
                RequestMatchesCommand.FindMatchData findMatchData = new RequestMatchesCommand.FindMatchData();
                findMatchData.matchIndex = _matchIndex;
                findMatchData.matchFilters = new List<MatchFilters>();

                MatchFilters single = activeMatchConfig.match.gameTypeConfig.matchmakingData.matchFilters;
                // Every filter sent starts from this one, so the end conditions, weights and skill
                // window set below apply to every opponent entry.
                single.endConditions = activeMatchConfig.match.gameTypeConfig.endConditions;

                if (activeMatchConfig.match.gameTypeConfig.matchmakingData.useCategoryListWeights)
                {
                    single.listIDWeights = MatchManager.Instance.matchmakingModel.GetWeightedDictionary(MatchmakingModel.WeightType.CATEGORY_LIST);
                }

                if (activeMatchConfig.match.gameTypeConfig.matchmakingData.useLetterWeights)
                {
                    single.letterListWeights = MatchManager.Instance.matchmakingModel.GetWeightedDictionary(MatchmakingModel.WeightType.LETTER_LIST);
                }

                if (activeMatchConfig.match.gameTypeConfig.matchmakingData.useOpponentWeights)
                {
                    single.opponentIDWeights = MatchManager.Instance.matchmakingModel.GetWeightedDictionary(MatchmakingModel.WeightType.OPPONENT);

                    // The bias is applied only for FRIENDS_ONLY or ALL_BUT_FRIENDS; ALL and any
                    // other value leave the opponent weights as computed.
                    if (activeMatchConfig.match.gameTypeConfig.matchmakingData.matchBiasConfig.biasType != "ALL")
                    {
                        List<string> combinedList = new List<string>(single.opponentIDWeights.Keys);
                        List<string> friendList = AppHub.userInfoManager.friends;

                        int biasAmount = activeMatchConfig.match.gameTypeConfig.matchmakingData.matchBiasConfig.biasAmount;
                        string biasType = activeMatchConfig.match.gameTypeConfig.matchmakingData.matchBiasConfig.biasType;

                        // Friends missing from the weight table are added to the id list so the
                        // bias can give them an entry too.
                        foreach (string friendID in friendList)
                        {
                            if (!combinedList.Contains(friendID))
                            {
                                combinedList.Add(friendID);
                            }
                        }

                        // Each id goes through BiasTowardsFriends, which changes only ids that are
                        // friends; e.g. with biasAmount 5, FRIENDS_ONLY sets each friend's weight
                        // to 5 and ALL_BUT_FRIENDS to -5, replacing any earlier weight.
                        foreach (string ID in combinedList)
                        {
                            if (biasType == "FRIENDS_ONLY")
                            {
                                single.opponentIDWeights = BiasTowardsFriends(true, biasAmount, single.opponentIDWeights, ID);
                            }
                            else if (biasType == "ALL_BUT_FRIENDS")
                            {
                                single.opponentIDWeights = BiasTowardsFriends(false, biasAmount, single.opponentIDWeights, ID);
                            }
                        }
                    }
                }

                if (activeMatchConfig.match.gameTypeConfig.matchmakingData.skill.matchSkill)
                {
                    float deviations = activeMatchConfig.match.gameTypeConfig.matchmakingData.skill.deviations;
                    SkillRestrictions restrictions = activeMatchConfig.match.gameTypeConfig.matchmakingData.skill;
                    SkillModel skillModel = MatchManager.Instance.skillModel;
                    // Mathf.Max raises the range to minimumDeviation, so that setting acts as a
                    // lower bound. For example, a deviation of 30 with 2 deviations gives 60, and
                    // a minimumDeviation of 80 makes the range 80.
                    float range = Mathf.Max(skillModel.GetDeviation() * deviations, SquashManifest.Instance.matchmakingConfig.skill.minimumDeviation);

                    single.skill = new SkillFilters();
                    // The rating is first clamped into [minSkill, maxSkill] and the window then
                    // clipped to it: rating 2000, limits 1000 to 1550 and range 80 give min
                    // max(1550 - 80, 1000) = 1470 and max min(2000 + 80, 1550) = 1550.
                    single.skill.minSkill = Mathf.Max(Mathf.Min(skillModel.GetRating(), restrictions.maxSkill) - range, restrictions.minSkill);
                    single.skill.maxSkill = Mathf.Min(Mathf.Max(skillModel.GetRating(), restrictions.minSkill) + range, restrictions.maxSkill);
                }

                // With no opponent entries one shared filter is sent; otherwise each entry gets a
                // copy with its own include and exclude lists, so three entries produce three
                // filters in one request.
                if (activeMatchConfig.opponentData.Count <= 0)
                {
                    findMatchData.matchFilters.Add(single);
                }
                else
                {
                    for (int i = 0; i < activeMatchConfig.opponentData.Count; i++)
                    {
                        MatchFilters newFilter = single.Copy();
                        newFilter.opponentInclude = activeMatchConfig.opponentData[i].include;
                        newFilter.opponentExclude = activeMatchConfig.opponentData[i].exclude;

                        findMatchData.matchFilters.Add(newFilter);
                    }
                }

                // The listener goes in before the dispatch so that a reply raised during the
                // dispatch call is still received.
                AppHub.eventDispatcher.AddListener(GameEvents.REQUEST_MATCHES_COMPLETE, FindMatchComplete);
                AppHub.eventDispatcher.Dispatch(GameEvents.REQUEST_MATCHES, findMatchData);

                Delay();
            }
            else//invalid data
            {
                // Missing or wrongly typed data reports an error with match index -1 instead of
                // requesting anything.
                AppHub.eventDispatcher.Dispatch(GameEvents.PREPARE_MATCHES_COMPLETE, new MatchMakingCommandError(true, -1));
            }
        }

        //-----------------------------------------------------------------------------------------------
        public Dictionary<string, int> BiasTowardsFriends(bool biasTowards, int biasAmount, Dictionary<string, int> opponentIDWeights, string opponent)
        {
            // The dictionary is changed in place and also returned; ids that are not friends pass
            // through untouched.
            if (!biasTowards)
            {
                biasAmount *= -1;
            }

            if (AppHub.userInfoManager.IsUserAFriend(opponent))
            {
                if (opponentIDWeights.ContainsKey(opponent))
                {
                    opponentIDWeights[opponent] = biasAmount;
                }
                else
                {
                    opponentIDWeights.Add(opponent, biasAmount);
                }
            }

            return opponentIDWeights;
        }

        //-----------------------------------------------------------------------------------------
        public void OnError(string reason, MatchMakingCommandError errorObj = null)
        {
            if (errorObj == null)
            {
                // Without a supplied error object the failure is reported under this command's own
                // match index so listeners can match it.
                errorObj = new MatchMakingCommandError(true, _matchIndex);
            }

            AppHub.eventDispatcher.Dispatch(GameEvents.PREPARE_MATCHES_COMPLETE, errorObj);

            // Reads activeMatchConfig.key, so this path needs Execute to have stored a config.
            AppHub.analyticsManager.FindMatchFailed(Player.UserDataModel.instance.userId, activeMatchConfig.key);

            Complete();
        }

        //------------------------------------------------------------------------------------------
        public void FindMatchComplete(object obj)
        {
            FindMatchModel findMatchData = obj as FindMatchModel;
            // The reply is either a FindMatchModel or a MatchMakingCommandError; the index is read
            // from whichever it is.
            MatchMakingCommandError error = obj as MatchMakingCommandError;
            int matchIndex = -1;
            if (error != null)
            {
                matchIndex = error.matchIndex;
            }
            else
            {
                matchIndex = findMatchData.matchIndex;
            }

            // Replies for other requests return early and leave the listener in place, since this
            // command's own reply is still to come.
            if (_matchIndex == matchIndex)
            {
                AppHub.eventDispatcher.RemoveListener(GameEvents.REQUEST_MATCHES_COMPLETE, FindMatchComplete);
            }
            else
            {
                return;
            }

            if (error != null)
            {
                OnError("Could not find match, errorCode: " + error.httpStatusCode, error);
                return;
            }

            // Shells are stored before any details fetch; FetchMatchDetails and GetMatchData below
            // both take the same index.
            MatchManager.Instance.PopulateMatchShells(findMatchData, activeMatchConfig.match, activeMatchConfig.key, matchIndex);

            // Challenge configs never prefetch details here; for others FETCHING counts as
            // success, so the prepared match may be published before its details arrive.
            if (SquashManifest.Instance.gameSettings.matchRequestConfig.immediatelyFetchMatchDetailsAfterSuccessfulFindMatch && !activeMatchConfig.match.gameTypeConfig.isChallenge)
            {
                MatchManager.FetchMatchDetailsStatus status = MatchManager.Instance.FetchMatchDetails(matchIndex);

                switch (status)
                {
                    case MatchManager.FetchMatchDetailsStatus.NO_MATCH:
                        OnError("could not find match in cache: NO_MATCH returned");
                        return;

                    case MatchManager.FetchMatchDetailsStatus.LOADED:
                        break;

                    case MatchManager.FetchMatchDetailsStatus.FETCHING:
                        break;

                    default:
                        OnError("PrepareMatchCommand Error: FetchMatchDetailsStatus default case.");
                        return;
                }
            }

            GameMatchModel matchData = MatchManager.Instance.GetMatchData(matchIndex);

            AppHub.eventDispatcher.Dispatch(GameEvents.PREPARE_MATCHES_COMPLETE, matchData);

            Complete();
        }
    }
}
