/*
 * Runs one word-category match on the client. It holds the match details and every player's
 * recordings, and records the local player's typed answers per round and category. It also drives
 * each round through scoring, the bonus-round decision and final submission. Scoring is
 * asynchronous: CalculateScoresForRound hands the round to the AnswerModel, and
 * OnGetAnswersCompleteAnswers resumes when the scoring-complete event arrives, then advances
 * numberOfCompletedRounds and picks the next view. At game end the local recording is posted to
 * the game server, and the reply branches into challenge messaging, tournament leaderboard updates
 * or the results view. Each failing server step shows an error view and retries that same step
 * when the view is closed, through a listener that removes itself first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using UnityEngine;

using EventDispatcher = Jalnodor.EventSystem.EventDispatcher;
using ActionData = Jalnodor.EventSystem.ActionData;
using ActionConstructor = Jalnodor.EventSystem.ActionConstructor;
using CoroutineRunner = Jalnodor.Http.Utils.CoroutineRunner;
using MoreFunAdAPI = Jalnodor.Libraries.Magic.MoreFunAdAPI.MoreFunAdAPI;
using UserDataModel = Jalnodor.Player.UserDataModel;

using Jalnodor.Squash.Services.ViewManager;
using ExperienceType = Jalnodor.Squash.Game.ExperienceType;
using SquashAnalytics = Jalnodor.Squash.Services.Analytics.SquashAnalytics;

using GameServerService = Jalnodor.GameServer.Services.GameServerService;
using GetScoreResponse = Jalnodor.Squash.Services.GameServer.GetScoreResponse;
using SendMessageResponse = Jalnodor.GameServer.Responses.SendMessageResponse;
using PostRecordingResponse = Jalnodor.Squash.Services.GameServer.PostRecordingResponse;
using AbstractGameServerResponse = Jalnodor.GameServer.Responses.AbstractGameServerResponse;
using MatchMakingCommandError = Jalnodor.Squash.Services.GameServer.MatchMakingCommandError;

namespace Jalnodor.Squash.Game
{
    /// <summary>
    /// Per round the calls run PrepareRound, then PrepareNextQuestion and RecordAnswer while the
    /// player types, then RoundComplete; after the last round GameComplete submits the game.
    /// numberOfCompletedRounds doubles as the zero-based index of the round being played, so most
    /// getters index rounds and recordings with it and need PrepareRound to have run for that
    /// index.
    /// </summary>
    public class GameModel
    {
        /// <summary>
        /// Power-up models keyed by type, refreshed by setPowerupsForRound at construction and on
        /// every PrepareRound. Entries are added or repriced, and the two time power-ups are
        /// removed whenever the current round has no time limit.
        /// </summary>
        public Dictionary<PowerUpEnum, PowerUpModel> powerUps = new Dictionary<PowerUpEnum, PowerUpModel>();

        /// <summary>
        /// Scoring state for the whole match; its per-round score and best-answer dictionaries,
        /// keyed by user ID, are read directly by GetPlayerScores and the ranking methods.
        /// </summary>
        private AnswerModel _gameAnswers;

        /// <summary>
        /// Index into the current round's category list; reset to 0 after each scored round and
        /// moved cyclically by PrepareNextQuestion.
        /// </summary>
        private int _currentCategoryIndex = 0;
        /// <summary>
        /// The local player's slot in opponentRecordings. It stays 0 and the constructor places the
        /// local recording there, so slot 0 is the local player in every list built in slot order.
        /// </summary>
        private int _localPlayerIndex = 0;
        public int matchIndex = 0;
        /// <summary>
        /// Sent with the posted recording and challenge messages, and passed to the results view.
        /// </summary>
        public string matchID = string.Empty;
        /// <summary>
        /// Rewards by final rank position, index 0 being first place. FinalizeGameComplete awards
        /// the entry at the local player's rank, and nothing when the list is empty or the rank
        /// lies past its end.
        /// </summary>
        public List<Configurations.RewardConfig> rewardsForPosition = new List<Configurations.RewardConfig>();

        /// <summary>
        /// Both match kinds are read from MatchManager's current configuration in the constructor;
        /// a tournament match is any with a non-empty tournament ID.
        /// </summary>
        private bool _isChallengeMatch;
        private bool _isTournamentMatch;
        /// <summary>
        /// Handle of the 1.5-second delay coroutine started after a live round is scored; kept so
        /// PlayerExitedGame can stop it, and cleared when the coroutine finishes.
        /// </summary>
        public IEnumerator delayBeforeExitCoroutine = null;

        /// <summary>
        /// Built by PrepareChallengeMessage from MatchManager's challenge opponents and completed
        /// in MatchDetailsForChallengeMessageCompleted with the local user.
        /// </summary>
        private ChallengeMessageModel _challengeMessageDataModel = null;
        private List<string> _challengeMessageRecipients = null;
        /// <summary>
        /// Stored by SendChallengeMessage so MessageErrorViewComplete can resend along the same
        /// branch and FinalizeGameComplete can pick the follow-up view.
        /// </summary>
        private bool _isFirstPlayerToPlayChallenge;
        private bool _isFinalPlayerToPlayChallenge;

        /// <summary>
        /// True while replaying a finished challenge to show its results instead of playing it. In
        /// that mode the local recording comes from the server, scoring chains through all rounds
        /// without views, and no delay coroutine runs.
        /// </summary>
        private bool _isShowingChallengeResults;

        /// <summary>
        /// Set from the tournament manager's personal goal computation in SendTournamentScores, and
        /// read when the leaderboard update returns to decide whether to award the tier reward.
        /// </summary>
        private bool _didGoUpPersonalGoalTier;

        /// <summary>
        /// Set in the constructor when bonus rounds are configured but the round data cannot hold
        /// one; it makes both bonus-round checks return false.
        /// </summary>
        private bool _gameDoesNotContainSufficientBonusRoundData = false;

        /// <summary>
        /// Supplies the power-up enable flags and the scoring matrix; the remaining configuration
        /// reads go through MatchManager's current game configuration.
        /// </summary>
        private GameTypeConfig _gameTypeConfig;

        public GameModel(MatchDetailsModel gameConfig, int newMatchIndex, string newMatchID, GameTypeConfig gameTypeConfig)
        {
            this._gameConfigurationData = gameConfig;
            this._gameTypeConfig = gameTypeConfig;


            matchIndex = newMatchIndex;
            matchID = newMatchID;
            this.numberOfCompletedRounds = 0;

            // These flags come from MatchManager's current configuration rather than from the
            // gameTypeConfig argument.
            _isChallengeMatch = MatchManager.Instance.currentGameConfiguration.gameTypeConfig.isChallenge;
            _isTournamentMatch = !string.IsNullOrEmpty(MatchManager.Instance.currentGameConfiguration.gameTypeConfig.tournamentId);
            _isShowingChallengeResults = MatchManager.Instance.isChallengeResults;

            // Add 'local' player data
            RecordingDataModel.RecordingData localRecording = new RecordingDataModel.RecordingData();
            localRecording.userID = UserDataModel.instance.userId;
            localRecording.skillRating = MatchManager.Instance.skillModel.GetRating();
            // In a live match the server's list lacks the local player, so a fresh recording goes
            // in at slot 0 and shifts the opponents up: [A, B] becomes [local, A, B].
            if (!_isShowingChallengeResults)
            {
                _gameConfigurationData.opponentRecordings.Insert(_localPlayerIndex, localRecording);
            }
            else
            {
                // For local results always ensure user is in 0 spot
                for (int recordingIdx = 0; recordingIdx < _gameConfigurationData.opponentRecordings.Count; recordingIdx++)
                {
                    // In results mode the user's recording already exists with their played
                    // rounds. It is moved to slot 0 while the others keep their relative order, so
                    // [A, local, B] becomes [local, A, B]; if the user is not found the list stays
                    // as it is.
                    if (_gameConfigurationData.opponentRecordings[recordingIdx].userID == UserDataModel.instance.userId)
                    {
                        RecordingDataModel.RecordingData userRecording = _gameConfigurationData.opponentRecordings[recordingIdx];
                        _gameConfigurationData.opponentRecordings.RemoveAt(recordingIdx);
                        _gameConfigurationData.opponentRecordings.Insert(_localPlayerIndex, userRecording);
                        break;
                    }
                }
            }

            // The answer model gets the game type's scoring matrix and the uniqueness flag from
            // the current configuration before any round starts.
            _gameAnswers = new AnswerModel();
            _gameAnswers.InitAnswerModel(gameTypeConfig.scoringMatrix);
            _gameAnswers.SetUniqueFlag(MatchManager.Instance.currentGameConfiguration.gameTypeConfig.isUnique);

            // Fills powerUps before the first PrepareRound; the time-limit test here reads the end
            // conditions for round number 1.
            setPowerupsForRound();

            // Bonus rounds need their own category list, so rounds must hold more entries than
            // numberOfRounds: with numberOfRounds 3, four or more entries are needed. Any round
            // whose categories are null or empty also marks the data insufficient. The failure is
            // reported to analytics once, at the end of the check.
            if (_gameConfigurationData.matchDetails.properties.bonusRoundTrigger != (int)BonusRoundConfiguration.NEVER)
            {
                if (_gameConfigurationData.matchDetails.rounds.Count <= _gameConfigurationData.matchDetails.properties.numberOfRounds)
                {
                    _gameDoesNotContainSufficientBonusRoundData = true;
                }
                else
                {
                    for (int roundIndex = 0; roundIndex < _gameConfigurationData.matchDetails.rounds.Count; roundIndex++)
                    {
                       if (_gameConfigurationData.matchDetails.rounds[roundIndex].categories == null)
                       {
                            _gameDoesNotContainSufficientBonusRoundData = true;
                        }
                        else if (_gameConfigurationData.matchDetails.rounds[roundIndex].categories.Count == 0)
                        {
                            _gameDoesNotContainSufficientBonusRoundData = true;
                        }
                    }
                }

                if (_gameDoesNotContainSufficientBonusRoundData)
                {
                    AppHub.analyticsManager.ErrorInvolvingBonusRoundGameDetails();
                }
            }
        }

        /// <summary>
        /// The match details and all players' recordings. Its lists are changed in place: the local
        /// recording is inserted, PrepareRound appends rounds, and opponent recordings can be
        /// replaced after a challenge match-details request.
        /// </summary>
        public MatchDetailsModel _gameConfigurationData { get; private set; }

        /// <summary>
        /// The number of rounds completed by a player. Can differ from
        /// the count of recorded rounds in _gameConfigurationData.opponentRecordings
        /// if the game is a challenge.
        /// </summary>
        /// <value>The number of completed rounds.</value>
        public int numberOfCompletedRounds { get; private set; }

        /// <summary>
        /// Counts every recording including the local one, so a value of 1 means a solo game, which
        /// GetLocalPlayerEndOfGameXp treats separately.
        /// </summary>
        public int playerCount
        {
            get
            {
                return _gameConfigurationData.opponentRecordings.Count;
            }
        }

        public int GetLocalPlayerIndex()
        {
            return _localPlayerIndex;
        }

        /// <summary>
        /// An out-of-range index yields an empty string instead of throwing.
        /// </summary>
        public string GetPlayerUserIDByIndex(int index)
        {
            if (index >= 0 && index < _gameConfigurationData.opponentRecordings.Count)
            {
                return _gameConfigurationData.opponentRecordings[index].userID;
            }
            return string.Empty;
        }

        /// <summary>
        /// Appends a new round recording for the local player unless results mode already has one
        /// for this round: with numberOfCompletedRounds 1 and two recorded rounds, nothing is
        /// added. It then refreshes power-ups for the new round's time limit and starts the answer
        /// model's round with every player's user ID in slot order.
        /// </summary>
        public void PrepareRound()
        {
            if (!_isShowingChallengeResults || _gameConfigurationData.opponentRecordings[_localPlayerIndex].roundRecordings.Count < numberOfCompletedRounds + 1)
            {
                RecordingDataModel.RoundRecordingData roundRecordingData = new RecordingDataModel.RoundRecordingData();
                _gameConfigurationData.opponentRecordings[_localPlayerIndex].roundRecordings.Add(roundRecordingData);
            }

            setPowerupsForRound();

            List<string> userIDs = new List<string>();
            foreach (RecordingDataModel.RecordingData recording in _gameConfigurationData.opponentRecordings)
            {
                userIDs.Add(recording.userID);
            }
            _gameAnswers.InitRound(numberOfCompletedRounds, userIDs);
        }

        private void setPowerupsForRound()
        {
            // powerupNumOffset walks the enum in value order, and activePowerups[n] is the flag
            // for the nth value. A false flag skips that type, while a type past the end of the
            // flag list counts as enabled: with flags [true, false], the second type is skipped
            // and a third is included.
            int powerupNumOffset = 0;
            List<bool> activePowerups = _gameTypeConfig.powerupConfig.activePowerups;
            foreach (PowerUpEnum powerupType in Enum.GetValues(typeof(PowerUpEnum)) as PowerUpEnum[])
            {
                ++powerupNumOffset;
                if (activePowerups.Count > powerupNumOffset - 1 && !activePowerups[powerupNumOffset-1])
                {
                    continue;
                }

                // An existing entry keeps its PowerUpModel and only receives the current cost.
                if (powerUps.ContainsKey(powerupType))
                {
                    powerUps[powerupType].cost = GetPowerUpCost(powerupType);
                }
                else
                {
                    powerUps.Add(powerupType, new PowerUpModel(powerupType, GetPowerUpCost(powerupType)));
                }
            }

            // Extra-time power-ups need a clock, so they are removed when the round's time limit
            // is zero or below.
            if (!RoundHasTimeLimit())
            {
                if (powerUps.ContainsKey(PowerUpEnum.TIME))
                {
                    powerUps.Remove(PowerUpEnum.TIME);
                }
                if (powerUps.ContainsKey(PowerUpEnum.DOUBLE_TIME))
                {
                    powerUps.Remove(PowerUpEnum.DOUBLE_TIME);
                }
            }
        }

        public void Cleanup()
        {
        }

        /// <summary>
        /// The current round and category come from numberOfCompletedRounds and
        /// _currentCategoryIndex.
        /// </summary>
        public CategoryData getCategoryData(int round, int categoryIndex)
        {
            return _gameConfigurationData.matchDetails.rounds[numberOfCompletedRounds].categories[_currentCategoryIndex];
        }

        public AnswerModel GetGameAnswers()
        {
            return _gameAnswers;
        }

        public void RecordAnswer(string answer, float timeOfAnswer)
        {
            // When the current category is found, the answer is normalised and stored; the local
            // answer count below is raised in either case.
            CategoryData categoryData = getCategoryData(numberOfCompletedRounds, _currentCategoryIndex);
            if (categoryData != null)
            {
                // strips the answer down to a single space between each word
                answer = answer.Trim();
                string processedAnswer = string.Empty;
                bool previousIsSpace = false;
                // Collapses runs of spaces by keeping a space only when the previous character was
                // not one. "  big   red  dog " trims to "big   red  dog" and becomes "big red
                // dog". Only the ' ' character counts here; tabs inside the text are kept.
                for (int i = 0; i < answer.Length; i++)
                {
                    bool isSpace = false;
                    if (answer[i] == ' ')
                    {
                        isSpace = true;
                    }

                    if (!(previousIsSpace && isSpace))
                    {
                        processedAnswer += answer[i];
                    }

                    if (isSpace)
                    {
                        previousIsSpace = true;
                    }
                    else
                    {
                        previousIsSpace = false;
                    }
                }
                answer = processedAnswer;

                // Stored under the category's question ID in the local player's recording for the
                // current round, with the given time; the normalised text also goes to analytics.
                _gameConfigurationData.opponentRecordings[_localPlayerIndex].roundRecordings[numberOfCompletedRounds].AddAnswer(categoryData.questionID, answer, timeOfAnswer);
                AppHub.analyticsManager.AnswerSent(answer, categoryData.questionID, categoryData.letterRanges);
            }

            // Record the local answer
            if (!localAnswerCounts.ContainsKey(numberOfCompletedRounds))
            {
                // localAnswerCounts is keyed by round, then by category index. Missing levels are
                // created at 0 before the increment, so the first answer in round 0, category 2
                // gives {0: {2: 1}}.
                localAnswerCounts.Add(numberOfCompletedRounds, new Dictionary<int, int>());
            }
            if (!localAnswerCounts[numberOfCompletedRounds].ContainsKey(_currentCategoryIndex))
            {
                localAnswerCounts[numberOfCompletedRounds].Add(_currentCategoryIndex, 0);
            }
            localAnswerCounts[numberOfCompletedRounds][_currentCategoryIndex]++;
        }

        public void SendRecordedAnswersToServer()
        {
            string userID = UserDataModel.instance.userId;
            List<string> noRegions = new List<string>();
            // The user info carries a fixed "World" region, an empty region list and the player's
            // experience level cast to int.
            FindMatchModel.UserInfo userInfo = new FindMatchModel.UserInfo(userID, noRegions, "World", (int) AppHub.playerStorage.Experience.GetItemAmount(ExperienceType.LEVEL));

            //check to see if the user did indeed answer this round (not scrolled or never on round)
            bool didAnswer = _gameConfigurationData.opponentRecordings[GetLocalPlayerIndex()].roundRecordings[GetCurrentRound() - 1].answerData.Count > 0;
            // GetCurrentRound() - 1 is the last scored round, because GameComplete runs after
            // OnGetAnswersCompleteAnswers has advanced the count. The recording is posted only
            // when that round has answers; otherwise the follow-up branches run directly, with the
            // tournament checked before the challenge.
            if (didAnswer)
            {
                // The whole local recording is posted with the server time and matchID;
                // PostScoresComplete receives the reply.
                GameServerService.SendRequest<PostRecordingResponse>(new PostRecordingRequest(
                    userInfo, 
                    GameServerService.GetServerTime(), 
                    matchID, 
                    _gameConfigurationData.opponentRecordings[GetLocalPlayerIndex()]), 
                    PostScoresComplete);
            }
            else
            {
                // With no answers, a challenge goes through the first-player branch with
                // playerDidAnswer false, which finalises without sending the challenge message.
                if (_isTournamentMatch && AppHub.tournamentManager.IsTournamentActive(MatchManager.Instance.currentGameConfiguration.gameTypeConfig.tournamentId))
                {
                    SendTournamentScores();
                }
                else if (_isChallengeMatch)
                {
                    SendChallengeMessage(true, false, didAnswer);
                }
                else
                {
                    FinalizeGameComplete();
                }
            }
        }

        /// <summary>
        /// On success a challenge is checked before an active tournament, and any other match
        /// finalises. On failure an error view opens, and closing it reruns the whole submission
        /// through ScoreErrorViewComplete.
        /// </summary>
        private void PostScoresComplete(PostRecordingResponse response)
        {
            if (response.success)
            {
                if (_isChallengeMatch)
                {
                    // The player's challenge role comes from the recordings. They are first when
                    // every other slot is AI, and final when no slot is AI. Local plus two AI
                    // slots gives first true and final false; local plus two human recordings
                    // gives first false and final true; one human and one AI gives both false, so
                    // SendChallengeMessage just finalises.
                    bool isFirstPlayerToPlayChallenge = true;
                    bool isFinalPlayerToPlayChallenge = true;
                    for (int index = 0; index < _gameConfigurationData.opponentRecordings.Count; ++index)
                    {
                        if (_gameConfigurationData.opponentRecordings[index].isAI)
                        {
                            isFinalPlayerToPlayChallenge = false;
                        }
                        else if (index != _localPlayerIndex)
                        {
                            isFirstPlayerToPlayChallenge = false;
                        }
                    }

                    SendChallengeMessage(isFirstPlayerToPlayChallenge, isFinalPlayerToPlayChallenge, true);
                }
                else if (_isTournamentMatch && AppHub.tournamentManager.IsTournamentActive(MatchManager.Instance.currentGameConfiguration.gameTypeConfig.tournamentId))
                {
                    SendTournamentScores();
                }
                else
                {
                    FinalizeGameComplete();
                }
            }
            else
            {
                AppHub.eventDispatcher.AddListener(ErrorViewEvents.CLOSED, ScoreErrorViewComplete);
                AppHub.viewManager.AddViewNonUnique(View.ErrorView, new ErrorViewDataModel(response));
            }
        }

        /// <summary>
        /// Copies the challenge opponents, in the same order, into the recipient list and the
        /// message model's usersInChallenge, then asks for match details. The local user is added
        /// to usersInChallenge only once those details return.
        /// </summary>
        private void PrepareChallengeMessage()
        {
            // Get challenge recipients
            _challengeMessageRecipients = new List<string>();

            _challengeMessageDataModel = new ChallengeMessageModel();

            for (int recipientIndex = 0; recipientIndex < MatchManager.Instance.challengeOpponents.Count; ++recipientIndex)
            {
                _challengeMessageRecipients.Add(MatchManager.Instance.challengeOpponents[recipientIndex]);
                _challengeMessageDataModel.usersInChallenge.Add(MatchManager.Instance.challengeOpponents[recipientIndex]);
            }
            _challengeMessageDataModel.matchID = matchID;

            // need to request to pass along challenge details.
            SendMatchDetailsRequestForChallengeComplete();
        }

        /// <summary>
        /// Adds this match to the tournament leaderboard, lets the tournament manager update the
        /// personal goal, and reports the changes to analytics. The leaderboard reply arrives at
        /// TournamentScoreUpdateComplete.
        /// </summary>
        private void SendTournamentScores()
        {
            _didGoUpPersonalGoalTier = false;

            Dictionary<string, int> updateData = new Dictionary<string, int>();

            string tournamentId = MatchManager.Instance.currentGameConfiguration.gameTypeConfig.tournamentId;
            // ranks holds one entry per player, so the loop adds the local player's total across
            // completed rounds exactly once.
            int currentScore = 0;

            List<PlayerRankData> ranks = GetPlayerRanksForAllCompletedRounds();

            for (int i = 0; i < ranks.Count; ++i)
            {
                if (ranks[i].playerIndex == _localPlayerIndex)
                {
                    currentScore += ranks[i].totalScore;
                }
            }

            // "scores" holds the new cumulative value, the stored tournament score plus this
            // match: 120 stored and 35 earned gives 155.
            updateData.Add("scores", AppHub.tournamentManager.GetScore(tournamentId) + currentScore);
            TournamentModel tournamentModel = AppHub.tournamentManager.GetTournamentInfo(tournamentId);

            // Winning means first place in the overall ranking; with no scores yet
            // GetIndexOfWinnerForGame returns 0, which is the local slot.
            bool wonMatch = GetIndexOfWinnerForGame() == _localPlayerIndex;

            // updateData is passed to the manager before the upload, so anything the manager adds
            // goes in the same leaderboard update.
            _didGoUpPersonalGoalTier = AppHub.tournamentManager.ComputePersonalGoalUpdate(tournamentId, wonMatch, updateData);
            AppHub.tournamentManager.SetLeaderboardScore(tournamentId, updateData, TournamentScoreUpdateComplete);

            // Analytics
            int personalGoalTier = AppHub.tournamentManager.GetPersonalGoalTier(tournamentId);
            int personalGoalIncreaseAmount = 0;
            int currentStreak = AppHub.tournamentManager.GetStreak(tournamentId);
            int streakIncreaseAmount = 0;
            int currentScores = AppHub.tournamentManager.GetScore(tournamentId);
            int scoresIncreaseAmount = 0;

            // Each increase is the value in updateData minus the manager's current value, and the
            // running value then becomes the new one; keys missing from updateData leave an
            // increase of 0. With the numbers above, scoresIncreaseAmount is 155 - 120 = 35.
            if (updateData.ContainsKey("personalgoaltiers") || updateData.ContainsKey("scores") || updateData.ContainsKey("streaks"))
            {
                if (updateData.ContainsKey("personalgoaltiers"))
                {
                    personalGoalIncreaseAmount = updateData["personalgoaltiers"] - personalGoalTier;
                    personalGoalTier += personalGoalIncreaseAmount;
                }

                if (updateData.ContainsKey("scores"))
                {
                    scoresIncreaseAmount = updateData["scores"] - currentScores;
                    currentScores += scoresIncreaseAmount;
                }

                if (updateData.ContainsKey("streaks"))
                {
                    streakIncreaseAmount = updateData["streaks"] - currentStreak;
                    currentStreak += streakIncreaseAmount;
                }
            }

            // The next goal is read at the tier index after any increase, so the personal goal
            // tier list must reach that index.
            int nextPersonalGoalWins = tournamentModel.personalGoals.tiers[personalGoalTier].wins;
            AppHub.analyticsManager.TournamentStatusUpdate(tournamentId, currentStreak, streakIncreaseAmount, currentScores, scoresIncreaseAmount, personalGoalTier, personalGoalIncreaseAmount, nextPersonalGoalWins);
        }

        /// <summary>
        /// On success, a raised personal goal tier first awards that tier's reward, then the game
        /// finalises. On failure, the error view is told whether the failure was terminal, and
        /// closing it resends the scores through TournamentScoreErrorViewComplete.
        /// </summary>
        private void TournamentScoreUpdateComplete(TournamentManager.TournamentResponse response)
        {
            if (response == TournamentManager.TournamentResponse.SUCCESS)
            {
                if (_didGoUpPersonalGoalTier)
                {
                    string tournamentId = MatchManager.Instance.currentGameConfiguration.gameTypeConfig.tournamentId;
                    TournamentModel tournamentModel = AppHub.tournamentManager.GetTournamentInfo(tournamentId);

                    int personalGoalTier = AppHub.tournamentManager.GetPersonalGoalTier(tournamentId);

                    // This sets the tournament's own tier reward location to "none" and leaves it
                    // that way.
                    tournamentModel.tiers[personalGoalTier].Reward.displayLocation = "none";

                    // Share reward
                    ShareReward sharereward = new ShareReward();
                    sharereward.rewardReason = ShareReason.PERSONAL_GOAL;
                    sharereward.firstParameter = tournamentModel.tournamentName;
                    // Share path built from the tournament ID and tier: ID "T" at tier 2 gives
                    // "../open_graph/T_personalGoalTier_2.html".
                    sharereward.secondParameter = "../open_graph/" + tournamentId + "_personalGoalTier_" + personalGoalTier + ".html";

                    // The personal goal reward is set to "none" only for the award dispatch and
                    // then restored, so the tournament model keeps its configured display
                    // location.
                    string tempDisplayLocation = tournamentModel.personalGoals.tiers[personalGoalTier].reward.displayLocation;
                    tournamentModel.personalGoals.tiers[personalGoalTier].reward.displayLocation = "none";

                    AwardRewardItemsCommandData data = new AwardRewardItemsCommandData(tournamentModel.personalGoals.tiers[personalGoalTier].reward, AppHub.analyticsManager.INVENTORY_REASON_PERSONAL_GOAL, String.Empty, sharereward);
                    AppHub.eventDispatcher.Dispatch(GameEvents.AWARD_REWARD_ITEMS, data);

                    tournamentModel.personalGoals.tiers[personalGoalTier].reward.displayLocation = tempDisplayLocation;
                }

                FinalizeGameComplete();
            }
            else
            {
                AppHub.eventDispatcher.AddListener(ErrorViewEvents.CLOSED, TournamentScoreErrorViewComplete);
                AppHub.viewManager.AddViewNonUnique(View.ErrorView, new ErrorViewDataModel(response == TournamentManager.TournamentResponse.TERMINAL_ERROR));
            }
        }

        /// <summary>
        /// Recomputes the whole update from the current tournament manager state before resending.
        /// </summary>
        private void TournamentScoreErrorViewComplete(object data)
        {
            AppHub.eventDispatcher.RemoveListener(ErrorViewEvents.CLOSED, TournamentScoreErrorViewComplete);
            SendTournamentScores();
        }

        /// <summary>
        /// Builds a request shell with matchID, matchIndex -1 and one entry per recipient, each
        /// with a fixed region string and level -1. It is also the retry target after a
        /// match-details error view.
        /// </summary>
        private void SendMatchDetailsRequestForChallengeComplete()
        {
            MatchShell matchShell = new MatchShell();

            matchShell = new MatchShell();
            matchShell.matchID = matchID;

            List<FindMatchModel.UserInfo> opponents = new List<FindMatchModel.UserInfo>();
            for (int index = 0; index < _challengeMessageRecipients.Count; ++index)
            {
                opponents.Add(new FindMatchModel.UserInfo(_challengeMessageRecipients[index], new List<string>(), "CANADA",-1));
            }
            matchShell.opponents = opponents;
            matchShell.matchIndex = -1;

            // The listener is added before the dispatch so the reply reaches
            // MatchDetailsForChallengeMessageCompleted, which removes it first.
            AppHub.eventDispatcher.AddListener(GameEvents.REQUEST_MATCH_DETAILS_COMPLETE, MatchDetailsForChallengeMessageCompleted);
            // Dispatch request match details event for this challenge
            AppHub.eventDispatcher.Dispatch(GameEvents.REQUEST_MATCH_DETAILS, matchShell);
        }


        public void MatchDetailsForChallengeMessageCompleted(object obj)
        {
            AppHub.eventDispatcher.RemoveListener(GameEvents.REQUEST_MATCH_DETAILS_COMPLETE, MatchDetailsForChallengeMessageCompleted);

            // The reply is either a MatchDetailsModel or a MatchMakingCommandError. A details
            // reply without rounds is turned into an error so both cases take the error-view path,
            // whose close repeats the request.
            MatchDetailsModel responseData = obj as MatchDetailsModel;

            MatchMakingCommandError error = obj as MatchMakingCommandError;
            if (error == null && responseData != null)
            {
                if (responseData.matchDetails == null ||
                    responseData.matchDetails.rounds == null ||
                    responseData.matchDetails.rounds.Count == 0)
                {
                    error = new MatchMakingCommandError(false, responseData.matchIndex);
                }
            }

            if (error != null)
            {
                AppHub.eventDispatcher.AddListener(ErrorViewEvents.CLOSED, ChallengeMatchDetailsErrorViewComplete);
                AppHub.viewManager.AddViewNonUnique(View.ErrorView, new ErrorViewDataModel((AbstractGameServerResponse)null));
                return;
            }

            // update the challenge message data model with user scores and username, now that the request returned username info
            for (int index = 0; index < _gameConfigurationData.opponentRecordings.Count; ++index)
            {
                // Each opponent recording whose user ID matches one in the reply is replaced by
                // the reply's copy. The local slot is never touched, and opponents with no match
                // keep their own recording.
                if (index != _localPlayerIndex)
                {
                    for (int usernameIndex = 0; usernameIndex < responseData.opponentRecordings.Count; ++usernameIndex)
                    {
                        // update the game recording data with player category information
                        if (_gameConfigurationData.opponentRecordings[index].userID == responseData.opponentRecordings[usernameIndex].userID)
                        {
                            _gameConfigurationData.opponentRecordings[index] = responseData.opponentRecordings[usernameIndex];
                        }
                    }
                }
            }

            // This was the first to play the challenge, so everyone else gets a message
            // after this one is complete
            bool mainPlayerWentFirst = false;
            bool mainPlayerInThere = false;
            // mainPlayerInThere becomes true when any recording in the reply is not AI. So the
            // local user counts as having gone first only when the reply has no human recordings,
            // and then goes to the front of usersInChallenge; otherwise they are appended at the
            // end.
            for (int index = 0; index < responseData.opponentRecordings.Count; ++index)
            {
                if (responseData.opponentRecordings[index].isAI)
                {
                    continue;
                }
                else
                {
                    mainPlayerInThere = true;
                }
            }
            if (!mainPlayerInThere)
            {
                mainPlayerWentFirst = true;
            }

            if (mainPlayerWentFirst)
            {
                _challengeMessageDataModel.usersInChallenge.Insert(0, UserDataModel.instance.userId);
            }
            else
            {
                _challengeMessageDataModel.usersInChallenge.Add(UserDataModel.instance.userId);
            }

            // Round scoring starts only once the message model is complete.
            CalculateScoresForRound();
        }

        /// <summary>
        /// Only the first player sends the Challenge message, and only after answering; the final
        /// player sends ChallengeComplete; anyone else finalises without a message. Message replies
        /// go to SendMessageComplete. For the first player, the MessageSent and per-recipient
        /// ChallengeSent analytics fire even without an answer, and ChallengePlayed fires on every
        /// path.
        /// </summary>
        public void SendChallengeMessage(bool isFirstPlayerToPlayChallenge, bool isFinalPlayerToPlayChallenge, bool playerDidAnswer)
        {
            _isFirstPlayerToPlayChallenge = isFirstPlayerToPlayChallenge;
            _isFinalPlayerToPlayChallenge = isFinalPlayerToPlayChallenge;

            if (_isFirstPlayerToPlayChallenge)
            {
                // only send out the challenge message in the event that the user actually answered a question
                if (playerDidAnswer)
                {
                    GameServerService.SendMessage("default", _challengeMessageRecipients, _challengeMessageDataModel, MessageActions.Challenge, SendMessageComplete);
                }
                else
                {
                    FinalizeGameComplete();
                }
                AppHub.analyticsManager.MessageSent(AppHub.viewManager.GetViewOnLayer(Layer.Main).ToString(), MessageActions.Challenge);

                // Analytics
                foreach (string recipient in _challengeMessageRecipients)
                {
                    AppHub.analyticsManager.ChallengeSent(SquashAnalytics.CHALLENGE_SOURCE_CHALLENGE, matchID, playerCount, recipient);
                }
            }
            else if (isFinalPlayerToPlayChallenge)
            {
                GameServerService.SendMessage("default", _challengeMessageRecipients, _challengeMessageDataModel, MessageActions.ChallengeComplete, SendMessageComplete);
                AppHub.analyticsManager.MessageSent(AppHub.viewManager.GetViewOnLayer(Layer.Main).ToString(), MessageActions.ChallengeComplete);
            }
            else
            {
                FinalizeGameComplete();
            }

            // Analytics
            AppHub.analyticsManager.ChallengePlayed(SquashAnalytics.CHALLENGE_SOURCE_CHALLENGE, matchID);
        }

        /// <summary>
        /// Success finalises the game; failure shows an error view whose close resends through
        /// MessageErrorViewComplete.
        /// </summary>
        private void SendMessageComplete(SendMessageResponse response)
        {
            if (response.success)
            {
                FinalizeGameComplete();
            }
            else
            {
                AppHub.eventDispatcher.AddListener(ErrorViewEvents.CLOSED, MessageErrorViewComplete);
                AppHub.viewManager.AddViewNonUnique(View.ErrorView, new ErrorViewDataModel(response));
            }
        }

        /// <summary>
        /// Closing the error view repeats the match-details request with the same recipients.
        /// </summary>
        private void ChallengeMatchDetailsErrorViewComplete(object data)
        {
            AppHub.eventDispatcher.RemoveListener(ErrorViewEvents.CLOSED, ChallengeMatchDetailsErrorViewComplete);
            SendMatchDetailsRequestForChallengeComplete();
        }

        /// <summary>
        /// Restarts from SendRecordedAnswersToServer, which checks again whether there is anything
        /// to post.
        /// </summary>
        private void ScoreErrorViewComplete(object data)
        {
            AppHub.eventDispatcher.RemoveListener(ErrorViewEvents.CLOSED, ScoreErrorViewComplete);
            SendRecordedAnswersToServer();
        }

        private void MessageErrorViewComplete(object data)
        {
            AppHub.eventDispatcher.RemoveListener(ErrorViewEvents.CLOSED, MessageErrorViewComplete);
            // Recomputes whether the last scored round has answers and resends with the stored
            // first and final flags.
            bool didAnswer = _gameConfigurationData.opponentRecordings[GetLocalPlayerIndex()].roundRecordings[GetCurrentRound() - 1].answerData.Count > 0;
            SendChallengeMessage(_isFirstPlayerToPlayChallenge, _isFinalPlayerToPlayChallenge, didAnswer);
        }

        public void FinalizeGameComplete()
        {
            // A first challenge player who is logged into the social login service and answered in
            // the last scored round also triggers a friends message. It runs through the action
            // constructor by command name, with the recipient list as "userIds".
            if (_isChallengeMatch && _isFirstPlayerToPlayChallenge && AppHub.facebookService.isLoggedIn)
            {
                bool didAnswer = _gameConfigurationData.opponentRecordings[GetLocalPlayerIndex()].roundRecordings[GetCurrentRound() - 1].answerData.Count > 0;
                if (didAnswer)
                {
                    ActionData actionData = new ActionData();
                    actionData.actionName = "Jalnodor.Squash.Game.SendMessageToFriendsCommand";
                    actionData.body = new Dictionary<string, object>();
                    actionData.body.Add("userIds", _challengeMessageRecipients);
                    AppHub.actionConstructor.PerformAction(actionData, null);
                }
            }

            // Group challenges flow back through challenge sent to wait for refresh of match status
            if (_isChallengeMatch && !_isShowingChallengeResults && !_isFinalPlayerToPlayChallenge)
            {
                // Challenge players who are neither viewing results nor the final player go to the
                // challenge-sent view. That path skips the position rewards and the results view.
                AppHub.viewManager.AddView(View.ChallengeSentView, _challengeMessageRecipients);
            }
            else
            {
                // The rank is the local user's position in the overall ranking, matched by user
                // ID. Second place with three configured rewards gets rewardsForPosition[1].
                if (rewardsForPosition.Count > 0)
                {
                    List<PlayerRankData> rankData = GetPlayerRanksForAllCompletedRounds();
                    int localPlayerRank = -1;
                    for (int i = 0; i < rankData.Count; ++i)
                    {
                        if (rankData[i].playerID == UserDataModel.instance.userId)
                        {
                            localPlayerRank = i;
                            break;
                        }
                    }

                    if (localPlayerRank >= 0 && localPlayerRank < rewardsForPosition.Count)
                    {
                        ShareReward shareReward = new ShareReward();
                        shareReward.rewardReason = ShareReason.GAME_COMPLETION_REWARD;
                        shareReward.firstParameter = MatchManager.Instance.currentGameConfiguration.gameTypeConfig.challengeName;

                        Configurations.RewardConfig reward = rewardsForPosition[localPlayerRank];

                        EndOfGameRewardCommandData data = new EndOfGameRewardCommandData(reward, shareReward);
                        AppHub.eventDispatcher.Dispatch(GameEvents.AWARD_END_OF_GAME_REWARDS, data);
                    }
                }

                // Go to results view
                AppHub.viewManager.AddView(View.ResultsView, matchID);
            }
        }

        #region "Getters"

        /// <summary>
        /// Sums the stored answers over every question ID in the local player's recording for the
        /// current round.
        /// </summary>
        public int GetNumberOfRecordedAnswersForCurrentRound()
        {
            int totalCount = 0;
            foreach (KeyValuePair<string, List<RecordingDataModel.AnswerData>> entry in _gameConfigurationData.opponentRecordings[_localPlayerIndex].roundRecordings[numberOfCompletedRounds].answerData)
            {
                totalCount += entry.Value.Count;
            }
            return totalCount;
        }

        /// <summary>
        /// Bonus-round properties apply when the round being played, as the 1-based number
        /// numberOfCompletedRounds + 1, is the bonus round.
        /// </summary>
        private MatchProperties GetPropertiesForCurrentRound()
        {
            if (IsRoundABonusRound(numberOfCompletedRounds + 1))
            {
                return _gameConfigurationData.matchDetails.bonusRound;
            }
            else
            {
                return _gameConfigurationData.matchDetails.properties;
            }
        }

        /// <summary>
        /// The same bonus choice as above, but the end conditions come from the current game
        /// configuration instead of the match details.
        /// </summary>
        private EndConditions GetEndConditionsForCurrentRound()
        {
            if (IsRoundABonusRound(numberOfCompletedRounds + 1))
            {
                return MatchManager.Instance.currentGameConfiguration.gameTypeConfig.endConditionsBonusRound;
            }
            else
            {
                return MatchManager.Instance.currentGameConfiguration.gameTypeConfig.endConditions;
            }
        }

        public int GetAnswerLimit()
        {
            return GetEndConditionsForCurrentRound().answerLimit;
        }

        /// <summary>
        /// Gets the time limit for the current round.
        /// </summary>
        /// <returns>The time limit.</returns>
        public float GetTimeLimit()
        {
            // Without match data the time limit is -1.
            if (_gameConfigurationData != null)
            {
                return GetEndConditionsForCurrentRound().timeLimit;
            }

            return -1;
        }

        /// <summary>
        /// The stored integer trigger is cast straight to the enum.
        /// </summary>
        public BonusRoundConfiguration GetBonusRoundTrigger()
        {
            return (BonusRoundConfiguration)_gameConfigurationData.matchDetails.properties.bonusRoundTrigger;
        }

        /// <summary>
        /// Returns whether there are more rounds or not. This accounts for rounds
        /// that are completed early by the player
        /// </summary>
        /// <returns><c>true</c>, if there are more rounds, <c>false</c> otherwise.</returns>
        public bool HasMoreRounds()
        {
            // Not using >= since numCompletedRounds does not reset on new round. So
            // it should remain at '1' if was complete for round '0'
            return numberOfCompletedRounds < _gameConfigurationData.matchDetails.properties.numberOfRounds;
        }

        /// <summary>
        /// Gets the current round index, starting with zero for first round.
        /// </summary>
        /// <returns>The current round.</returns>
        public int GetCurrentRound()
        {
            return numberOfCompletedRounds;
        }

        public int GetTotalRounds()
        {
            return _gameConfigurationData.matchDetails.rounds.Count;
        }

        /// <summary>
        /// Called after scoring has advanced the count, so numberOfCompletedRounds - 1 is the round
        /// just finished. A bonus is possible only when the count equals numberOfRounds: with 3
        /// rounds, only once the count reaches 3.
        /// </summary>
        public bool IsNextRoundAValidBonusRound()
        {
            if (_gameDoesNotContainSufficientBonusRoundData)
            {
                return false;
            }

            if (_gameConfigurationData.matchDetails == null)
            {
                return false;
            }

            if (_gameConfigurationData.matchDetails.properties.bonusRoundTrigger == (int)BonusRoundConfiguration.NEVER)
            {
                return false;
            }

            // A TIE trigger offers a bonus round only when the local player tied in the round
            // just scored.
            if (_gameConfigurationData.matchDetails.properties.bonusRoundTrigger == (int)BonusRoundConfiguration.TIE &&
                !_gameAnswers.DidMainPlayerTieThisRound(numberOfCompletedRounds - 1, _gameConfigurationData.opponentRecordings[_localPlayerIndex].userID))
            {
                return false;
            }

            // If is the next round after all rounds are complete and properties
            // round number has been set to something other than none
            if (numberOfCompletedRounds == _gameConfigurationData.matchDetails.properties.numberOfRounds)
            {
                // An AD trigger also needs a nonzero age-check preference, a rewarded video ready,
                // and a random draw below chanceToSeeBonusRound. A chance of 0.25 offers the bonus
                // about a quarter of the time. Each call draws again, so two calls for the same
                // round can disagree.
                if (_gameConfigurationData.matchDetails.properties.bonusRoundTrigger == (int)BonusRoundConfiguration.AD)
                {
                    if (PlayerPrefs.GetInt(PlayerPrefKeys.AGE_CHECK_KEY, 0) == 0)
                    {
                        return false;
                    }
                    else if (!MoreFunAdAPI.rewardedVideoAdReady)
                    {
                        return false;
                    }

                    RegularMatchConfig activeRegularMatch = MatchManager.Instance.currentGameConfiguration;
                    float chanceToBonus = UnityEngine.Random.RandomRange(0f, 1f);
                    if (chanceToBonus >= activeRegularMatch.gameTypeConfig.chanceToSeeBonusRound)
                    {
                        return false;
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns whether the round number provided (prior to prepareRound, so should pass numberOfCompletedRounds + 1)
        /// will be the bonus round generated from the regular rounds.
        /// </summary>
        /// <returns><c>true</c> if this instance is round A bonus round the specified roundNumber; otherwise, <c>false</c>.</returns>
        /// <param name="roundNumber">Round number.</param>
        private bool IsRoundABonusRound(int roundNumber)
        {
            // roundNumber is 1-based: with numberOfRounds 3, round 4 is the bonus. The result is
            // false whenever the bonus data was found insufficient or the trigger is NEVER.
            if (_gameDoesNotContainSufficientBonusRoundData)
            {
                return false;
            }

            if (roundNumber == (_gameConfigurationData.matchDetails.properties.numberOfRounds + 1) &&
                _gameConfigurationData.matchDetails.properties.bonusRoundTrigger != (int)BonusRoundConfiguration.NEVER)
            {
                return true;
            }
            return false;
        }

        public bool CanBonusRoundBeDeclined()
        {
            return _gameConfigurationData.matchDetails.bonusRound.canBeDeclined;
        }

        /// <summary>
        /// The extra time granted, from the current game configuration's power-up settings.
        /// </summary>
        public float GetExtraTimeDuration()
        {
            return MatchManager.Instance.currentGameConfiguration.gameTypeConfig.powerupConfig.timeBonus;
        }

        /// <summary>
        /// powerupAnswers is indexed by the enum's integer value, and the entry is returned in
        /// upper case, culture-invariant.
        /// </summary>
        public string GetPowerUpString(PowerUpEnum name)
        {
            return _gameConfigurationData.matchDetails.rounds[numberOfCompletedRounds].categories[_currentCategoryIndex].powerupAnswers[(int)name].ToUpperInvariant();
        }

        /// <summary>
        /// Costs come from the current game configuration; the result is 0 when there is no
        /// configuration or the type has no case.
        /// </summary>
        public int GetPowerUpCost(PowerUpEnum name)
        {
            RegularMatchConfig activeRegularMatch = MatchManager.Instance.currentGameConfiguration;
            if (activeRegularMatch != null)
            {
                switch (name)
                {
                    case PowerUpEnum.HINT:
                        return activeRegularMatch.gameTypeConfig.powerupConfig.powerupCostHint;
                    case PowerUpEnum.IDEA:
                        return activeRegularMatch.gameTypeConfig.powerupConfig.powerupCostIdea;
                    case PowerUpEnum.HELP:
                        return activeRegularMatch.gameTypeConfig.powerupConfig.powerupCostHelp;
                    case PowerUpEnum.TIME:
                        return activeRegularMatch.gameTypeConfig.powerupConfig.powerupCostTime;
                    case PowerUpEnum.DOUBLE_TIME:
                        return activeRegularMatch.gameTypeConfig.powerupConfig.powerupCostDoubleTime;
                }
            }
            return 0;
        }

        /// <summary>
        /// Only a positive limit makes the round timed; zero or below means untimed.
        /// </summary>
        public bool RoundHasTimeLimit()
        {
            return GetEndConditionsForCurrentRound().timeLimit > 0;
        }

        /// <summary>
        /// Read from the current round's properties, so the bonus round uses its own setting.
        /// </summary>
        public bool PowerUpEnabled()
        {
            return GetPropertiesForCurrentRound().powerupsEnabled;
        }

        public CategoryData GetCurrentCategory()
        {
            return _gameConfigurationData.matchDetails.rounds[numberOfCompletedRounds].categories[_currentCategoryIndex];
        }

        public string GetCurrentLetter()
        {
            return _gameConfigurationData.matchDetails.rounds[numberOfCompletedRounds].categories[_currentCategoryIndex].letterRanges;
        }

        public GradientButtonVisualData GetCurrentColourData()
        {
            CategoryListDetails roundDetails = _gameConfigurationData.matchDetails.rounds[numberOfCompletedRounds];
            // Colours cycle by category index: with 5 categories and 3 colours, category 4 uses
            // colour 1. An empty list yields default visual data.
            if (roundDetails.colourList.Count > 0)
            {
                return roundDetails.colourList[_currentCategoryIndex % roundDetails.colourList.Count];
            }
            else
            {
                return new GradientButtonVisualData();
            }
        }


        /// <summary>
        /// Should be used when starting a new round or when skipping to the next category.
        /// Will seek out a category that has not been fully answered by the player.
        /// </summary>
        /// <returns>
        /// Whether the category was changed
        /// </returns>
        public bool PrepareNextQuestion(bool didSkip = false)
        {
            // this is present in-case we call prepare next question from elsewhere.
            if (!IsThereAnyUnansweredQuestions())
            {
                return false;
            }

            // The starting index is kept so the caller learns whether the category moved. didSkip
            // first steps one category forward, wrapping at the end. The loop then stops at the
            // first category whose local count is below answersPerCategory or which has no count
            // yet, stepping cyclically: with 3 categories, 2 answers each, counts {0: 2, 1: 2} and
            // a start at 0, it passes 1, stops at 2 and returns true.
            int startingCategoryIndex = _currentCategoryIndex;

            // Increment to next question to answer when coming back from the 'answered word' view
            if (didSkip)
            {
                _currentCategoryIndex = (_currentCategoryIndex + 1) % _gameConfigurationData.matchDetails.rounds[numberOfCompletedRounds].categories.Count;
            }

            while (true)
            {
                if (localAnswerCounts.ContainsKey(numberOfCompletedRounds))
                {
                    if (localAnswerCounts[numberOfCompletedRounds].ContainsKey(_currentCategoryIndex))
                    {
                        int numAnswers = localAnswerCounts[numberOfCompletedRounds][_currentCategoryIndex];
                        if (numAnswers < GetPropertiesForCurrentRound().answersPerCategory)
                        {
                            break;
                        }
                        else
                        {
                            _currentCategoryIndex = (_currentCategoryIndex + 1) % _gameConfigurationData.matchDetails.rounds[numberOfCompletedRounds].categories.Count;
                        }
                    }
                    else
                    {
                        break;
                    }
                }
                else
                {
                    break;
                }
            }

            return startingCategoryIndex != _currentCategoryIndex;
        }

        /// <summary>
        /// Returns the category's own list, not a copy.
        /// </summary>
        public List<string> GetPowerupStringsForCurrentRound()
        {
            return _gameConfigurationData.matchDetails.rounds[numberOfCompletedRounds].categories[_currentCategoryIndex].powerupAnswers;
        }

        public bool HasPowerupDataForCurrentRound(PowerUpEnum powerup)
        {
            // Values at or above TIME have no per-category answer and always count as available.
            // Lower values need a non-null list with a non-empty entry at the enum's integer
            // index.
            if (powerup >= PowerUpEnum.TIME)
            {
                return true;
            }

            bool isEnabled = true;
            List<string> answers = _gameConfigurationData.matchDetails.rounds[numberOfCompletedRounds].categories[_currentCategoryIndex].powerupAnswers;
            if (answers == null || String.IsNullOrEmpty(answers[(int)powerup]))
            {
                isEnabled = false;
            }     

            return isEnabled;
        }

        public bool IsThisCategoryFullyAnswered()
        {
            // True only when the current question ID has recorded answers and the local count for
            // this category has reached answersPerCategory.
            Dictionary<string, List<RecordingDataModel.AnswerData>> recordedAnswers = _gameConfigurationData.opponentRecordings[_localPlayerIndex].roundRecordings[numberOfCompletedRounds].answerData;
            List<CategoryData> categories = _gameConfigurationData.matchDetails.rounds[numberOfCompletedRounds].categories;

            if (recordedAnswers.ContainsKey(categories[_currentCategoryIndex].questionID))
            {
                int numAnswersRecorded = 0;
                if (localAnswerCounts.ContainsKey(numberOfCompletedRounds))
                {
                    if (localAnswerCounts[numberOfCompletedRounds].ContainsKey(_currentCategoryIndex))
                    {
                        numAnswersRecorded = localAnswerCounts[numberOfCompletedRounds][_currentCategoryIndex];
                    }
                }

                if (numAnswersRecorded >= GetPropertiesForCurrentRound().answersPerCategory)
                {
                    return true;
                }
            }
            return false;
        }

        public bool IsThereAnyUnansweredQuestions()
        {
            // Count total number of local answers
            int totalLocalAnswerCounts = 0;
            // The local counts for the round are totalled and compared with categories ×
            // answersPerCategory. With 4 categories and 2 answers each, 8 are required, so 7
            // counted still returns true.
            if (localAnswerCounts.ContainsKey(numberOfCompletedRounds))
            {
                foreach (KeyValuePair<int, int> count in localAnswerCounts[numberOfCompletedRounds])
                {
                    totalLocalAnswerCounts += count.Value;
                }
            }

            // calculate the total number of answers required, which will be how many questions multiplied by how many answers per question
            int requiredNumberOfAnswers = _gameConfigurationData.matchDetails.rounds[numberOfCompletedRounds].categories.Count * GetPropertiesForCurrentRound().answersPerCategory;
            if (totalLocalAnswerCounts >= requiredNumberOfAnswers)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Returns a dictionary of player indexes and number of answers they've entered based on
        /// the passed-in time.
        /// </summary>
        /// <returns>The number of answers to display for time.</returns>
        /// <param name="roundTime">Round time.</param>
        public Dictionary<int, int> GetNumberOfAnswersToDisplayForTime(float roundTime)
        {
            // Keys are player slots with at least one answer shown; players with none are absent
            // rather than 0. AI recordings are skipped in challenges, and empty answers never
            // count. An answer counts once roundTime reaches its time: answers at 3.0 and 7.5 with
            // roundTime 5 give 1.
            Dictionary<int, int> numberOfAnswers = new Dictionary<int, int>();

            for (int recordingIndex = 0; recordingIndex < _gameConfigurationData.opponentRecordings.Count; recordingIndex++)
            {
                RecordingDataModel.RecordingData recording = _gameConfigurationData.opponentRecordings[recordingIndex];

                if (_isChallengeMatch && recording.isAI)
                {
                    continue;
                }

                // Players without a recording for the current round contribute nothing.
                if (recording.roundRecordings != null && recording.roundRecordings.Count > numberOfCompletedRounds)
                {
                    // Count number of answers for each category
                    foreach (KeyValuePair<string, List<RecordingDataModel.AnswerData>> categoryAnswersRecorded in recording.roundRecordings[numberOfCompletedRounds].answerData)
                    {
                        // Count number of answers to display up until the current round time
                        foreach (RecordingDataModel.AnswerData recordedAnswer in categoryAnswersRecorded.Value)
                        {
                            if (recordedAnswer.answer == String.Empty)
                            {
                                // When the round is scrambled there are questions where nothing was typed
                            }
                            else if ((roundTime) >= recordedAnswer.time)
                            {
                                // The round time has been passed to get this far
                                if (!numberOfAnswers.ContainsKey(recordingIndex))
                                {
                                    numberOfAnswers.Add(recordingIndex, 0);
                                }

                                numberOfAnswers[recordingIndex]++;
                            }
                        }
                    }
                }
            }

            return numberOfAnswers;
        }

        public void CalculateScoresForRound()
        {
            // The spinner is hidden in OnGetAnswersCompleteAnswers. The listener is added before
            // scoring starts so a completion dispatched during the call is still handled.
            AppHub.eventDispatcher.Dispatch(SpinnerEvents.SHOW);
            AppHub.eventDispatcher.AddListener(AnswerEvents.SCORING_COMPLETE, OnGetAnswersCompleteAnswers);

            //  Trigger the next GetScores
            _gameAnswers.ValidateAndCalculateScores(this, numberOfCompletedRounds);
        }
        #endregion

        /// <summary>
        /// Gets the index of the player with the highest score for this particular round
        /// </summary>
        /// <returns>The index of the players with the highest score for the round.</returns>
        /// <param name="round">Round.</param>
        public int GetIndexOfWinnerForRound(int round)
        {
            // With no scores yet this returns slot 0, the local player.
            List<PlayerRankData> ranks = GetPlayerRanks(round);
            if (ranks.Count == 0)
            {
                return 0;
            }
            return ranks[0].playerIndex;
        }

        /// <summary>
        /// Gets the index of the player with the highest score for all rounds
        /// </summary>
        /// <returns>The index of the player with the highest score when added up across all complete rounds.</returns>
        public int GetIndexOfWinnerForGame()
        {
            // Same fallback as above: slot 0 when nothing has been scored.
            List<PlayerRankData> ranks = GetPlayerRanksForAllCompletedRounds();
            if (ranks.Count == 0)
            {
                return 0;
            }
            return ranks[0].playerIndex;
        }

        /// <summary>
        /// Returns a list the player scores representing the indexes in the opponent recordings for the giver round.
        /// </summary>
        /// <returns>The player scores.</returns>
        /// <param name="round">Round.</param>
        public List<int> GetPlayerScores(int round)
        {
            // Returns an empty list for a round past the scored rounds. Otherwise there is one
            // entry per slot in opponentRecordings order, with -1 for a user missing from the
            // scores, and Debug.Break pauses the Unity Editor in that case.
            List<int> scores = new List<int>();
            if (round > _gameAnswers._playersScorePerRound.Count - 1)
            {
                return scores;
            }

            List<RecordingDataModel.RecordingData> recordings = _gameConfigurationData.opponentRecordings;
            for (int i = 0; i < recordings.Count; i++)
            {
                String userID = recordings[i].userID;

                // Total score
                int totalScore = -1;
                // Scores are stored as another numeric type and cast to int here.
                if (_gameAnswers._playersScorePerRound[round].ContainsKey(userID))
                {
                    totalScore = (int)_gameAnswers._playersScorePerRound[round][userID];
                }
                else
                {
                    UnityEngine.Debug.Break();
                }
                scores.Add(totalScore);
            }

            return scores;
        }

        /// <summary>
        /// Returns a list sorted from first to last of the players based on their rank for the given round.
        ///
        /// If there are no scores yet, returns an empty list.
        /// </summary>
        /// <returns>The player ranks.</returns>
        /// <param name="round">Round.</param>
        public List<PlayerRankData> GetPlayerRanks(int round)
        {
            List<PlayerRankData> ranksData = new List<PlayerRankData>();
            // Returns empty when nothing has been scored; otherwise the round must already be
            // scored. A user missing from either dictionary gets -1 for that value.
            if (_gameAnswers._playersScorePerRound.Count == 0 || _gameAnswers._playersBestQuestionScorePerRound.Count == 0)
            {
                return ranksData;
            }
            List<RecordingDataModel.RecordingData> recordings = _gameConfigurationData.opponentRecordings;
            for (int i = 0; i < recordings.Count; i++)
            {
                String userID = recordings[i].userID;

                // Total score
                int totalScore = -1;
                if (_gameAnswers._playersScorePerRound[round].ContainsKey(userID))
                {
                    totalScore = (int)_gameAnswers._playersScorePerRound[round][userID];
                }

                int highestAnswerScore = -1;
                if (_gameAnswers._playersBestQuestionScorePerRound[round].ContainsKey(userID))
                {
                    highestAnswerScore = (int)_gameAnswers._playersBestQuestionScorePerRound[round][userID];
                }

                // completionTime stays -1 when the player has no recording for the round. An
                // unfinished round, with no last-answer time, gets the time limit plus one, 61 for
                // a 60-second limit, so it sorts after everyone who finished.
                float completionTime = -1f;

                int numAnswers = 0;
                if (i < recordings.Count)
                {
                    if (round < recordings[i].roundRecordings.Count)
                    {
                        completionTime = recordings[i].roundRecordings[round].GetTimeOfLastAnswer();
                        if (completionTime < 0)
                        {
                            // True meaning they did not complete the round
                            completionTime = GetTimeLimit() + 1;
                        }
                        numAnswers = recordings[i].roundRecordings[round].numberOfAnswers;
                    }
                }

                PlayerRankData rankData = new PlayerRankData();
                rankData.playerIndex = i;
                rankData.playerID = userID;
                rankData.totalScore = totalScore;
                rankData.highestAnswerScore = highestAnswerScore;
                rankData.completionTime = completionTime;
                rankData.numAnswers = numAnswers;
                ranksData.Add(rankData);
            }


            // OrderBy is stable, so sorting the least important key first and the most important
            // last ranks by total score descending, then best single answer, then answer count,
            // then earliest completion. Two players on 40 points with best answers 12 and 9 are
            // ordered 12 first.
            ranksData = ranksData.OrderBy(rankData => rankData.completionTime).ToList();
            ranksData = ranksData.OrderByDescending(rankData => rankData.numAnswers).ToList();
            ranksData = ranksData.OrderByDescending(rankData => rankData.highestAnswerScore).ToList();
            ranksData = ranksData.OrderByDescending(rankData => rankData.totalScore).ToList();

            return ranksData;
        }

        public List<PlayerRankData> GetPlayerRanksForAllCompletedRounds()
        {
            List<PlayerRankData> playerRankData = new List<PlayerRankData>();

            if (_gameAnswers._playersScorePerRound.Count == 0 || _gameAnswers._playersBestQuestionScorePerRound.Count == 0)
            {
                return playerRankData;
            }

            // setup the player ranks
            for (int index = 0; index < _gameConfigurationData.opponentRecordings.Count; ++index)
            {
                // One entry per slot is seeded with its user ID. Each completed round's entry is
                // then found by ID, since GetPlayerRanks reorders its list.
                playerRankData.Add(new PlayerRankData());
                playerRankData[index].playerID = _gameConfigurationData.opponentRecordings[index].userID;
            }

            // iterate through completed rounds to figure out the player ranks
            for (int round = 0; round < numberOfCompletedRounds; ++round)
            {
                List<PlayerRankData> ranks = GetPlayerRanks(round);
                for (int index = 0; index < playerRankData.Count; ++index)
                {
                    // Need to find the pos in the 'currentRanks' list where playerID = rank.playerID
                    // because 'GetPlayerRanks' reorders results.
                    PlayerRankData optionalRankData = ranks.Find(delegate (PlayerRankData rankData)
                    {
                        return rankData.playerID == playerRankData[index].playerID;
                    });
                    // Totals, answer counts and completion times add up across rounds, while the
                    // best answer takes the maximum: round scores 10 and 15 give 25. A player
                    // missing from a round's ranking gets nothing added for it.
                    if (optionalRankData != null)
                    {
                        playerRankData[index].totalScore += optionalRankData.totalScore;
                        playerRankData[index].numAnswers += optionalRankData.numAnswers;
                        playerRankData[index].completionTime += optionalRankData.completionTime;
                        playerRankData[index].playerIndex = optionalRankData.playerIndex;
                        if (playerRankData[index].highestAnswerScore < optionalRankData.highestAnswerScore)
                        {
                            playerRankData[index].highestAnswerScore = optionalRankData.highestAnswerScore;
                        }
                    }
                }
            }

            // The same stable four-key sort as GetPlayerRanks, applied to the match totals.
            playerRankData = playerRankData.OrderBy(rankData => rankData.completionTime).ToList();
            playerRankData = playerRankData.OrderByDescending(rankData => rankData.numAnswers).ToList();
            playerRankData = playerRankData.OrderByDescending(rankData => rankData.highestAnswerScore).ToList();
            playerRankData = playerRankData.OrderByDescending(rankData => rankData.totalScore).ToList();


            return playerRankData;
        }

        public int GetLocalPlayerEndOfGameXp(int roundIndex)
        {
            int extraXp = 0;

            int localPlayerIndex = GetLocalPlayerIndex();
            RegularMatchConfig activeRegularConfig = MatchManager.Instance.currentGameConfiguration;
            if (playerCount == 1)
            {
                // Solo XP is linear in the local score: a = 2, b = 5 and a score of 30 give 2 × 30
                // + 5 = 65.
                List<int> scores = GetPlayerScores(roundIndex);
                extraXp = activeRegularConfig.gameTypeConfig.singlePlayerRankXp.a * scores[localPlayerIndex] + activeRegularConfig.gameTypeConfig.singlePlayerRankXp.b;
            }
            else
            {
                // Multiplayer XP is read from multiplayerRankXp at the local rank position. The
                // rank defaults to 0 when the local slot is not found, and the XP is 0 when the
                // table is shorter than the rank.
                List<PlayerRankData> rankData = GetPlayerRanks(roundIndex);
                int localPlayerRank = 0;
                for (int playerRankIndex = 0; playerRankIndex < rankData.Count; ++playerRankIndex)
                {
                    if (rankData[playerRankIndex].playerIndex == localPlayerIndex)
                    {
                        localPlayerRank = playerRankIndex;
                        break;
                    }
                }

                if (activeRegularConfig.gameTypeConfig.multiplayerRankXp.Count > localPlayerRank)
                {
                    extraXp = activeRegularConfig.gameTypeConfig.multiplayerRankXp[localPlayerRank];
                }
            }

            return extraXp;
        }

        ///----------ANSWER EVENTS-------------///
        void OnGetAnswersCompleteAnswers(object obj)
        {
            // The listener is removed before anything else so a later scoring event does not
            // re-enter this handler, and the spinner shown by CalculateScoresForRound is hidden.
            AppHub.eventDispatcher.RemoveListener(AnswerEvents.SCORING_COMPLETE, OnGetAnswersCompleteAnswers);
            AppHub.eventDispatcher.Dispatch(SpinnerEvents.HIDE);

            GetScoreResponse gameResponseData = obj as GetScoreResponse;
            // In live play the delay coroutine starts before the count advances, but its first
            // step waits 1.5 seconds, so its round checks see the new count. The category index
            // goes back to 0 for the next round.
            if (gameResponseData.success)
            {
                if (!_isShowingChallengeResults)
                {
                    delayBeforeExitCoroutine = DelayBeforeMovingToResults();
                    CoroutineRunner.RunCoroutine(delayBeforeExitCoroutine);
                }

                ++numberOfCompletedRounds;
                _currentCategoryIndex = 0;

                // Results mode opens no views: each success prepares and scores the next round,
                // bonus or regular, until none remain, and then dispatches COMPLETE.
                if (_isShowingChallengeResults)
                {
                    if (IsNextRoundAValidBonusRound())
                    {
                        PrepareRound();
                        CalculateScoresForRound();
                    }
                    else if (HasMoreRounds())
                    {
                        PrepareRound();
                        CalculateScoresForRound();
                    }
                    else
                    {
                        AppHub.eventDispatcher.Dispatch(ViewChallengeResultsActionCommand.ViewChallengeResultsEvents.COMPLETE);
                    }
                }
            }
            else
            {
                // On failure, results mode reports ERROR with the response, while live play shows
                // an error view whose close runs ErrorViewRetry.
                if (_isShowingChallengeResults)
                {
                    AppHub.eventDispatcher.Dispatch(ViewChallengeResultsActionCommand.ViewChallengeResultsEvents.ERROR, gameResponseData);
                }
                else
                {
                    AppHub.viewManager.AddViewNonUnique(View.ErrorView, new ErrorViewDataModel(gameResponseData));
                    AppHub.eventDispatcher.AddListener(ErrorViewEvents.CLOSED, ErrorViewRetry);
                }
            }
        }

        /// <summary>
        /// Reruns scoring for the same round, since the count advances only on success; the spinner
        /// is not shown again.
        /// </summary>
        void ErrorViewRetry(object data)
        {
            AppHub.eventDispatcher.RemoveListener(ErrorViewEvents.CLOSED, ErrorViewRetry);
            AppHub.eventDispatcher.AddListener(AnswerEvents.SCORING_COMPLETE, OnGetAnswersCompleteAnswers);
            _gameAnswers.ValidateAndCalculateScores(this, numberOfCompletedRounds);
        }

        /// <summary>
        /// After the pause it opens the bonus-round view, the versus screen for the next round, or
        /// ends the game, and then clears the stored handle.
        /// </summary>
        IEnumerator DelayBeforeMovingToResults()
        {
            yield return new WaitForSeconds(1.5f);

            //move to bonus round, additional rounds, or results screen
            if (IsNextRoundAValidBonusRound())
            {
                AppHub.viewManager.AddView(View.BonusRoundView, null);
            }
            else if (HasMoreRounds())
            {
                AppHub.viewManager.AddView(View.VersusScreen);
            }
            else
            {
                GameComplete();
            }

            delayBeforeExitCoroutine = null;
        }

        /// <summary>
        /// Sends round-finish analytics. A challenge first requests match details for the message,
        /// which ends in CalculateScoresForRound; other matches are scored right away.
        /// </summary>
        public void RoundComplete()
        {
            SendRoundCompleteAnalyticEvent("round finish");
            if (_isChallengeMatch)
            {
                PrepareChallengeMessage();
            }
            else
            {
                CalculateScoresForRound();
            }
        }


        public void SendRoundCompleteAnalyticEvent(string reasonForComplete)
        {
            // The bonus answer limit applies when the count equals numberOfRounds, meaning the
            // bonus round is being played, and a bonus trigger is set.
            int answerLimit = MatchManager.Instance.currentGameConfiguration.gameTypeConfig.endConditions.answerLimit;
            if (_gameConfigurationData.matchDetails.properties.bonusRoundTrigger != (int)BonusRoundConfiguration.NEVER)
            {
                if (numberOfCompletedRounds == _gameConfigurationData.matchDetails.properties.numberOfRounds)
                {
                    answerLimit = MatchManager.Instance.currentGameConfiguration.gameTypeConfig.endConditionsBonusRound.answerLimit;
                }
            }
            AppHub.analyticsManager.RoundQuit(reasonForComplete, answerLimit);
        }

        public void SendGameCompleteAnalyticEvent(string reasonForComplete, bool sendPositionOfPlayer = false)
        {
            // The whole-game limit is the per-round limit times the number of rounds, plus the
            // bonus limit whenever the trigger is not NEVER, even if no bonus was played: 10 × 3 +
            // 5 = 35.
            int answerLimit = MatchManager.Instance.currentGameConfiguration.gameTypeConfig.endConditions.answerLimit * _gameConfigurationData.matchDetails.properties.numberOfRounds;
            if (_gameConfigurationData.matchDetails.properties.bonusRoundTrigger != (int)BonusRoundConfiguration.NEVER)
            {
                answerLimit += MatchManager.Instance.currentGameConfiguration.gameTypeConfig.endConditionsBonusRound.answerLimit;
            }

            string position = null;
            if (sendPositionOfPlayer)
            {
                List<PlayerRankData> rankData = GetPlayerRanksForAllCompletedRounds();
                int localPlayerRank = -1;
                for (int i = 0; i < rankData.Count; ++i)
                {
                    if (rankData[i].playerID == UserDataModel.instance.userId)
                    {
                        localPlayerRank = i;
                        break;
                    }
                }
                // Position is the 1-based rank as text, and "0" when the local user is missing
                // from the ranking.
                position = String.Empty + (localPlayerRank + 1);
            }

            AppHub.analyticsManager.GameQuit(reasonForComplete, answerLimit, position);
        }

        /// <summary>
        /// Records the overall ranking into the skill model when the game type records skill, then
        /// starts submission, then sends game-finish analytics with the player's position.
        /// </summary>
        public void GameComplete()
        {
            if (MatchManager.Instance.currentGameConfiguration.gameTypeConfig.matchmakingData.skill.recordSkill)
            {
                MatchManager.Instance.skillModel.AddResult(GetPlayerRanksForAllCompletedRounds());
            }            

            SendRecordedAnswersToServer();

            SendGameCompleteAnalyticEvent("game finish", true);
        }

        public string GetEnabledLetters()
        {
            return GetEnabledLettersForRange(GetCurrentLetter());
        }

        /// <summary>
        /// A dash expands by character codes from the first to the last character: "A-D" gives
        /// "ABCD". Otherwise commas split after spaces are removed: "A, C ,E" gives "ACE". Any
        /// other text is returned unchanged, and the dash test runs before the comma test.
        /// </summary>
        public static string GetEnabledLettersForRange(string currentLetter)
        {
            string letters = string.Empty;

            if (currentLetter.Contains("-"))
            {
                int firstLetter = currentLetter[0];
                int lastLetter = currentLetter[currentLetter.Length - 1];
                for (int charInt = firstLetter; charInt <= lastLetter; ++charInt)
                {
                    letters += (char)charInt;
                }
            }
            else if (currentLetter.Contains(","))
            {
                string[] subLetters = currentLetter.Replace(" ", String.Empty).Split(',');
                for (int letterIdx = 0; letterIdx < subLetters.Length; letterIdx++)
                {
                    letters += subLetters[letterIdx];
                }
            }
            else
            {
                letters = currentLetter;
            }

            return letters;
        }

        /// <summary>
        /// Stops a pending scoring reply from advancing the game and cancels any pending move to
        /// the next view.
        /// </summary>
        public void PlayerExitedGame()
        {
            // Handle player quitting while performing answer validation
            AppHub.eventDispatcher.RemoveListener(AnswerEvents.SCORING_COMPLETE, OnGetAnswersCompleteAnswers);

            if (delayBeforeExitCoroutine != null)
            {
                CoroutineRunner.StopCoroutine(delayBeforeExitCoroutine);
                delayBeforeExitCoroutine = null;
            }
        }

        /// <summary>
        /// Switches into results mode and starts the chained scoring from the current round;
        /// OnGetAnswersCompleteAnswers carries it through the remaining rounds.
        /// </summary>
        public void ShowChallengeResults()
        {
            _isShowingChallengeResults = true;
            PrepareRound();
            CalculateScoresForRound();
        }

        /// <summary>
        /// Dictionary to keep track of how many answers have been recorded locally.
        /// The dictionary is keyed by round, then by question index, holding the amount,
        /// such that for any given round we can see how many answers were given for each question.
        /// </summary>
        Dictionary<int, Dictionary<int, int>> localAnswerCounts = new Dictionary<int, Dictionary<int, int>>();
    }
}
