/*
 * Scores each round's answers for a match. InitAnswerModel sets the score matrix, and InitRound
 * appends one GetScoresModel per round. ValidateAndCalculateScores gathers each opponent's
 * recorded answers for the round and sends them to the game server. Its callback,
 * GetScoresComplete, stores the server's result in place of that round's entry. The callback then
 * computes per-player round totals and best single-answer scores, reports analytics, and
 * dispatches SCORING_COMPLETE. Scoring places region scores into rarity tiers from the matrix,
 * adds an alliteration bonus, and, when SetUniqueFlag(true) was called, gives no points to answers
 * matched by another player or repeated by the same player.
 */
using UnityEngine;
using System.Collections.Generic;
using Jalnodor.Services.Localization;
using Jalnodor.GameServer.Services;
using Jalnodor.Squash.Services.GameServer;
using Jalnodor.Squash.Services;
using System;

namespace Jalnodor.Squash.Game
{
    public class AnswerModel
    {
        /// <summary>
        /// Holds the regions, rarity ranges, multipliers, autoCorrect flag and omitted words used
        /// by the scoring methods; InitAnswerModel replaces it.
        /// </summary>
        private ScoreMatrixModel scoreMatrix = new ScoreMatrixModel();
		private bool _unique;
        /// <summary>
        /// Both fields are saved by ValidateAndCalculateScores for the asynchronous callback. A
        /// second call before the response arrives overwrites them.
        /// </summary>
        private GameModel _gameModel;
        private int _roundToValidate;
        /// <summary>
        /// Indexed by round. InitRound appends, so an entry's index equals its round only if
        /// InitRound runs once per round, starting at round 0, in order.
        /// </summary>
        public List<GetScoresModel> playerGameScores = new List<GetScoresModel>();

        /// <summary>
        /// Each entry is keyed by player ID. CalculateScoreForAllAnswers adds dictionaries so
        /// that each scored round index has one.
        /// </summary>
        public List<Dictionary<string, float>> _playersScorePerRound = new List<Dictionary<string, float>>();
        /// <summary>
        /// For each round, maps player ID to the largest single points value added for that player
        /// in CalculateScoreForAPlayer.
        /// </summary>
        public List<Dictionary<string, float>> _playersBestQuestionScorePerRound = new List<Dictionary<string, float>>();

		public AnswerModel()
		{
		}

        public void InitAnswerModel(ScoreMatrixModel matchScoreMatrix)
        {
            playerGameScores.Clear();
            scoreMatrix = matchScoreMatrix;
        }

        /// <summary>
        /// Player IDs already present in the new entry are skipped, so duplicate IDs in the list
        /// add no second list.
        /// </summary>
        public void InitRound(int roundIndex, List<string> playerIDs)
        {
            playerGameScores.Add(new GetScoresModel());
            foreach (string playerID in playerIDs)
            {
                if (!playerGameScores[playerGameScores.Count - 1].answers.ContainsKey(playerID))
                {
                    playerGameScores[playerGameScores.Count - 1].answers.Add(playerID, new List<GetScoresModel.ScoreInfo>());
                }
            }
        }

        public void SetUniqueFlag(bool unique)
        {
            _unique = unique;
        }

        public void ValidateAndCalculateScores(GameModel gameModel, int currentRound)
        {
            _gameModel = gameModel;
            _roundToValidate = currentRound;
            
            List<RecordingDataModel.RecordingData> itemsToRemove = new List<RecordingDataModel.RecordingData>();
            
            Dictionary<string, List<GetScoresModel.Answer>> serverValidationModel = new Dictionary<string, List<GetScoresModel.Answer>>();
            
            //if opponent recordings exist, this is NOT a masked character match, so add the recordings as the answers
            //otherwise, just assume the characters have answered and send an empty list of answers
            foreach(RecordingDataModel.RecordingData data in gameModel._gameConfigurationData.opponentRecordings)
            {
                // Only the first recording per userID is used. Later duplicates are collected and
                // removed from opponentRecordings after the loop, which changes the game
                // configuration itself.
                if (!serverValidationModel.ContainsKey(data.userID))
                {
                    serverValidationModel.Add(data.userID, new List<GetScoresModel.Answer>());
                    // If the recording has no data for this round, the player is still sent, with
                    // an empty answer list.
                    if(currentRound < data.roundRecordings.Count)
                    {
                        foreach (KeyValuePair<string, List<RecordingDataModel.AnswerData>> dict in data.roundRecordings[currentRound].answerData)
                        {
                            foreach (RecordingDataModel.AnswerData dataVal in dict.Value)
                            {
                                // Each answer is paired with its answerData dictionary key.
                                serverValidationModel[data.userID].Add(new GetScoresModel.Answer(dict.Key, dataVal.answer));
                            }
                        }
                    }
                }
                else
                {
                    itemsToRemove.Add(data);
                }
            }

            // Removal happens after the foreach, because changing a List while enumerating it
            // throws InvalidOperationException.
            for (int i = 0; i < itemsToRemove.Count; i++)
            {
                gameModel._gameConfigurationData.opponentRecordings.Remove(itemsToRemove[i]);
            }
            itemsToRemove.Clear();

            FindMatchModel.UserInfo user = new FindMatchModel.UserInfo();
            // Requires at least one remaining opponent recording; an empty list throws
            // ArgumentOutOfRangeException here.
            user.userID = gameModel._gameConfigurationData.opponentRecordings[0].userID;
            user.region = new List<string>();
            for (int i=0;i< scoreMatrix.regions.Count; i++)
            {
                user.region.Add(scoreMatrix.regions[i].id);
            }

            user.locale = "test";
            user.level = 1;
            // Returns at once; the scores are processed later in GetScoresComplete.
            GameServerService.SendRequest<GetScoreResponse>(new GetScoreRequest(user, serverValidationModel), GetScoresComplete);
        }

        private void GetScoresComplete(object obj)
        {
            GetScoreResponse scoreResponse = obj as GetScoreResponse;

            // On failure, the same event is dispatched with the failed response, and no scores or
            // round totals are changed.
            if (!scoreResponse.success)
            {
                AppHub.eventDispatcher.Dispatch(AnswerEvents.SCORING_COMPLETE, scoreResponse);
                return;
            }

            // Overwrites the round's entry from InitRound, so that round's index must already
            // exist in playerGameScores.
            playerGameScores[_roundToValidate] = scoreResponse.scoreModel;
            CalculateScoreForAllAnswers(_gameModel._gameConfigurationData.opponentRecordings, scoreResponse.scoreModel, _roundToValidate);
            // This loop runs after scoring, so each answer that was scored now has a
            // finalScoreInfo. An answer skipped as invalid keeps whatever it came with, and a null
            // one is reported with score "0".
            foreach (string player in scoreResponse.scoreModel.answers.Keys)
            {
                List<GetScoresModel.ScoreInfo> playersAnswers = scoreResponse.scoreModel.answers[player];
                for (int i = 0; i < playersAnswers.Count; i++)
                {
                    GetScoresModel.ScoreInfo score = playersAnswers[i];
                    int alliterationScore = 0;
                    if (score.validatedAnswer != string.Empty)
                    {
                        // Counts words on the full validated answer without removing a leading
                        // article. An answer counts as alliterative when at least two words start
                        // with the same character.
                        alliterationScore = GetAlliterationForAnswer(score.validatedAnswer);
                    }
                    string answerType = "regular_answer";
                    if (alliterationScore > 1)
                    {
                        answerType = "alliterative_answer";
                    }
                    if (!MatchManager.Instance.isChallengeResults)
                    {
                        if (score.finalScoreInfo != null)
                        {
                            AppHub.analyticsManager.ScoreUpdate(score.questionID, score.finalScoreInfo.score.ToString(), score.finalScoreInfo.region, answerType, score.finalScoreInfo.GetRarityString());
                        }
                        else
                        {
                            AppHub.analyticsManager.ScoreUpdate(score.questionID, "0", string.Empty, answerType, string.Empty);
                        }
                    }
                }
            }

            AppHub.eventDispatcher.Dispatch(AnswerEvents.SCORING_COMPLETE, scoreResponse);
        }

        /// <summary>
        /// Returns the index of the first rarity range, with min and max both inclusive, that
        /// contains the score in that region, or -1 if none does. For ranges 0–10 and 10–50, a
        /// score of 10 returns 0.
        /// </summary>
        int PlaceRarity(float score, int region)
        {
            return scoreMatrix.regions[region].rarityValues.FindIndex(s => score >= s.min && score <= s.max);
        }

        public void CalculateScoreForAllAnswers(List<RecordingDataModel.RecordingData> playData, GetScoresModel serverAnswerData, int currentRound)
        {
            // Pads both lists so index currentRound exists. With Count 1 and round 2, two empty
            // dictionaries are added.
            while (_playersScorePerRound.Count <= currentRound)
            {
                _playersScorePerRound.Add(new Dictionary<string, float>());
            }
            while (_playersBestQuestionScorePerRound.Count <= currentRound)
            {
                _playersBestQuestionScorePerRound.Add(new Dictionary<string, float>());
            }

            // Dictionary.Add below throws ArgumentException if a player already has an entry for
            // this round, so a round can be scored only once.
            foreach (string player in playerGameScores[currentRound].answers.Keys)
            {
                if (serverAnswerData.answers.ContainsKey(player))
                {
                    CalculateScoreForAPlayer(playData, player, serverAnswerData, currentRound);
                }
                else
                {
                    _playersScorePerRound[currentRound].Add(player, 0);
                }
            }
        }

        public void CalculateScoreForAPlayer(List<RecordingDataModel.RecordingData> data, string playerID, GetScoresModel serverAnswerData, int round)
        {
            _playersScorePerRound[round].Add(playerID, 0);
            _playersBestQuestionScorePerRound[round].Add(playerID, 0);

            for (int i = 0; i < serverAnswerData.answers[playerID].Count; i++)
            {
                GetScoresModel.ScoreInfo score = serverAnswerData.answers[playerID][i];
                // The answer stays valid only if the server marked it valid and either autoCorrect
                // is on or the validated text equals the submitted text exactly (ordinal,
                // case-sensitive). This changes the ScoreInfo inside the server data.
                score.validAnswer &= string.Equals(score.validatedAnswer, score.answer) || scoreMatrix.autoCorrect;

                if (!score.validAnswer)
                {
                    continue;
                }

                string validationAnswer = scoreMatrix.autoCorrect ? score.validatedAnswer : score.answer;

                if (CheckForUniqueness(serverAnswerData, playerID, validationAnswer, score.questionID, i))
                {
                    // Treats a higher tier index as rarer and keeps the region giving the highest
                    // index. Ties keep the earliest region, and if every region returns -1, region
                    // 0 with -1 is used. Regions are matched by position, so regionScores[k] is
                    // placed with scoreMatrix.regions[k], and regionScores must not be empty.
                    int highestRegion = 0;
                    int highestRarity = PlaceRarity(score.regionScores[0].score, 0);
                    for (int k = 1; k < score.regionScores.Count; k++)
                    {
                        int placingScore = PlaceRarity(score.regionScores[k].score, k);
                        if (placingScore > highestRarity)
                        {
                            highestRarity = placingScore;
                            highestRegion = k;
                        }
                    }

                    RegionInfo regionInfo = scoreMatrix.regions[highestRegion];

                    //If the words are alliterated, we give them a bonus by adding on to their rarity tier
                    string trimmedAnswer = RemoveArticleFromAnswer(validationAnswer);
                    int alliterationCount = 0;
                    if (!string.IsNullOrEmpty(trimmedAnswer))
                    {
                        alliterationCount = GetAlliterationForAnswer(trimmedAnswer);
                    }

                    if (alliterationCount > 1)
                    {
                        // Adds one tier per alliterative word after the first, capped at the last
                        // tier. With tier 1, three alliterative words and three tiers: 1 + 2 = 3,
                        // capped to 2. A tier of -1 with two alliterative words becomes 0.
                        highestRarity = Mathf.Min(highestRarity + (alliterationCount - 1), regionInfo.rarityValues.Count - 1);
                    }

                    score.finalScoreInfo = new GetScoresModel.FinalScoreInfo();
                    score.finalScoreInfo.rarityIndex = highestRarity;
                    score.finalScoreInfo.rarityValue = highestRarity >= 0 ? regionInfo.rarityValues[highestRarity] : null;
                    score.finalScoreInfo.region = regionInfo.id;

                    // The stored score is multiplied by the region multiplier. The round totals
                    // below add the tier score without the multiplier.
                    score.finalScoreInfo.score = score.finalScoreInfo.rarityValue != null ? score.finalScoreInfo.rarityValue.score * regionInfo.multiplier : 0;
                }
                else
                {
                    // For a repeated answer, region 0's tier is recorded for display, with no
                    // alliteration bonus, and isUnique is set false.
                    int highestRarity = PlaceRarity(score.regionScores[0].score, 0);
                    score.finalScoreInfo = new GetScoresModel.FinalScoreInfo();
                    score.finalScoreInfo.rarityValue = highestRarity >= 0 ? scoreMatrix.regions[0].rarityValues[highestRarity] : null;
                    score.finalScoreInfo.isUnique = false;
                    score.finalScoreInfo.region = scoreMatrix.regions[0].id;
                }

                // Adds points only when a tier was found and isUnique is true on the new
                // FinalScoreInfo. The repeated-answer branch sets isUnique false, so those answers
                // add 0.
                float scoreToAdd = (score.finalScoreInfo.rarityValue != null) && (score.finalScoreInfo.isUnique) ? score.finalScoreInfo.rarityValue.score : 0;
                _playersScorePerRound[round][playerID] += scoreToAdd;
                if (scoreToAdd > _playersBestQuestionScorePerRound[round][playerID])
                {
                    _playersBestQuestionScorePerRound[round][playerID] = scoreToAdd;

                }

            }
        }

        /// <summary>
        /// The category argument is compared against questionID.
        /// </summary>
        private bool CheckForUniqueness(GetScoresModel serverAnswerData, string player, string answer, string category, int index)
        {
            if (!_unique)
            {
                return true;
            }

            // Any other player's answer to the same question with identical comparison text makes
            // this answer not unique, whether or not that answer was marked valid.
            foreach (string player2 in serverAnswerData.answers.Keys)
            {
                if (player2 != player)
                {
                    for (int i = 0; i < serverAnswerData.answers[player2].Count; i++)
                    {
                        GetScoresModel.ScoreInfo scoreInfo = serverAnswerData.answers[player2][i];
                        if (scoreInfo.questionID == category)
                        {
                            string validationAnswer = scoreMatrix.autoCorrect ? scoreInfo.validatedAnswer : scoreInfo.answer;
                            if (string.Equals(validationAnswer, answer))
                            {
                                return false;
                            }
                        }
                    }
                }
            }

            // Also rejects a repeat of this player's own earlier valid answer, for any question.
            // Earlier indices have already passed the validity check in CalculateScoreForAPlayer,
            // so only the first occurrence counts.
            for (int i = 0; i < serverAnswerData.answers[player].Count; i++)
            {
                GetScoresModel.ScoreInfo scoreInfo = serverAnswerData.answers[player][i];
                if (scoreInfo.validAnswer)
                {
                    string validationAnswer = scoreMatrix.autoCorrect ? scoreInfo.validatedAnswer : scoreInfo.answer;
                    if (string.Equals(validationAnswer, answer) && i < index)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        public void LoadMatrixData(List<ScoreMatrixModel> data, CategoryListDetails categories, bool unique, bool immediate)
        {
        }

        /// <summary>
        /// Matches on the region title rather than its id and returns the first match's icon, or
        /// null when no title matches.
        /// </summary>
        public string GetIconForRegion(string region)
        {
            for (int i = 0; i < scoreMatrix.regions.Count; i++)
            {
                if (scoreMatrix.regions[i].title == region)
                {
                    return scoreMatrix.regions[i].icon;
                }
            }

            return null;
        }

        private string RemoveArticleFromAnswer(string answer)
        {
            // The lowercased device language name is the key into omittedWords.
            string deviceLanguage = LocalizationManager.GetDeviceLanguage().ToString().ToLower();
            if (!string.IsNullOrEmpty(deviceLanguage))
            {
                if (scoreMatrix.omittedWords.ContainsKey(deviceLanguage))
                {
                    for (int i = 0; i < scoreMatrix.omittedWords[deviceLanguage].Count; i++)
                    {
                        string omittedSubstring = scoreMatrix.omittedWords[deviceLanguage][i] + " ";
                        // Strips at most one listed word, and only when it starts the answer and
                        // is followed by a space. With an entry "the", "the red rose" becomes "red
                        // rose", but "theme park" is left as is.
                        if (answer.IndexOf(omittedSubstring) == 0)
                        {
                            return answer.Remove(0, omittedSubstring.Length);
                        }
                    }
                }
            }
            return answer;
        }

        /// <summary>
        /// Counts the first word plus every later word that starts with the answer's first
        /// character, by searching for a space followed by that character. The match is
        /// case-sensitive. "big brown bear" finds " b" twice and returns 3, while "Big brown"
        /// returns 1. Callers must not pass an empty string, because answer[0] would throw.
        /// </summary>
        private int GetAlliterationForAnswer(string answer)
        {
		    string firstLetter = " " + answer[0];
            int letterIndex = 0;

            int numAlliterated = 1; //first word already counts

            letterIndex = answer.IndexOf(firstLetter, 0);
            while (letterIndex != -1)
            {
                // Starts the next search one character past the last match so the same match is
                // not found again.
                letterIndex++;
                numAlliterated++;
                letterIndex = answer.IndexOf(firstLetter, letterIndex);
            }

            return numAlliterated;
        }

        private void SaveScoresForRound(GetScoresModel serverAnswerData, int currentRound)
        {
        }

        /// <summary>
        /// Returns true only if no other player scored more than the local player and at least one
        /// scored the same, using exact float equality. For a local score of 10, others at 8 and 10
        /// give true, while others at 10 and 12 give false. With no other players, it returns
        /// false. localPlayerID must have an entry for the round, or KeyNotFoundException is
        /// thrown.
        /// </summary>
        public bool DidMainPlayerTieThisRound(int round, string localPlayerID)
        {
            bool tiedForFirst = false;

            foreach (string playerID in _playersScorePerRound[round].Keys)
            {
                if (playerID == localPlayerID)
                {
                    continue;
                }
                if (_playersScorePerRound[round][playerID] > _playersScorePerRound[round][localPlayerID])
                {
                    tiedForFirst = false;
                    break;
                }
                else if (_playersScorePerRound[round][playerID] == _playersScorePerRound[round][localPlayerID])
                {
                    tiedForFirst = true;
                }
            }

            return tiedForFirst;
        }
	}
}
