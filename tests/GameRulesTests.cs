using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Jalnodor.EventSystem;
using Jalnodor.GameServer.Responses;
using Jalnodor.GameServer.Services;
using Jalnodor.Libraries.Magic;
using Jalnodor.Libraries.StoreFront;
using Jalnodor.Player;
using Jalnodor.Squash.Configurations;
using Jalnodor.Squash.Game;
using Jalnodor.Squash.Services.Analytics;
using Jalnodor.Squash.Services.GameServer;
using Jalnodor.UnfuddleSystem;
using StandIn.Servers;
using UnityEngine;
using Xunit;

namespace Jalnodor.Tests
{
    /// <summary>The game's rules that its jobs rest on: round scoring, ranking, the coin refill, the debug console.</summary>
    public class GameRulesTests : System.IDisposable
    {
        private readonly StandInServers _servers;

        /// <summary>Does the start's part for these rules: services on AppHub, the manifest from the stand-in server, the store front.</summary>
        public GameRulesTests()
        {
            _servers = TestDevice.StartServices();
            TestDevice.SetUpStoreFront();
        }

        public void Dispose() { _servers.Dispose(); }

        /// <summary>Sets up the game server from the manifest and logs in a new guest, as WaitForManifestCommand and LoginCommand do.</summary>
        private static void LogInGuest()
        {
            GameServerConfiguration config = SquashManifest.Instance.gameConfigs.GetActiveConfiguration().gameServerConfig;
            GameServerService.Initialize(new GameServerConfig(config.baseUrl, config.key, config.secret, config.numberOfRetries,
                config.timeoutPerRequest, "0", SquashManifest.Instance.gameConfigs.activeConfigurationKey));
            LoginResponse login = null;
            GameServerService.RegisterGuest(response => login = response);
            Assert.True(EngineLoop.RunUntil(() => login != null, 20f));
            Assert.True(login.success);
            UserDataModel.instance.userId = login.userId;
            MatchManager.Instance.skillModel.SetPlayer(login.userId);
        }

        private static RecordingDataModel.RecordingData Opponent(string id, params (string category, string answer, float time)[] answers)
        {
            var round = new RecordingDataModel.RoundRecordingData();
            foreach (var a in answers) round.AddAnswer(a.category, a.answer, a.time);
            var recording = new RecordingDataModel.RecordingData { userID = id, isAI = true };
            recording.roundRecordings.Add(round);
            return recording;
        }

        /// <summary>
        /// Starts a one-round quick match as MatchManager does, on the categories "kitchen-s" (letter S) and
        /// "furniture-c" (letter C) of the stand-in server, with the given opponents' recordings.
        /// </summary>
        private static GameModel StartMatch(bool uniqueAnswers, params RecordingDataModel.RecordingData[] opponents)
        {
            RegularMatchConfig config = SquashManifest.Instance.regularMatchDictionary["quick_match"];
            config.gameTypeConfig.isUnique = uniqueAnswers;
            MatchManager.Instance.currentGameConfiguration = config;
            var details = new MatchDetailsModel { opponentRecordings = opponents.ToList() };
            details.matchDetails.rounds = new List<CategoryListDetails> { new CategoryListDetails
            {
                colourList = new List<GradientButtonVisualData>(),
                categories = new List<CategoryData>
                {
                    new CategoryData { questionID = "kitchen-s", letterRanges = "S" },
                    new CategoryData { questionID = "furniture-c", letterRanges = "C" },
                },
            } };
            details.matchDetails.properties = new MatchProperties { numberOfRounds = 1, answersPerCategory = 3, bonusRoundTrigger = (int)BonusRoundConfiguration.NEVER };
            GameModel game = new GameModel(details, 0, "match-1", config.gameTypeConfig);
            MatchManager.Instance.currentGameModel = game;
            game.PrepareRound();
            return game;
        }

        private static void ScoreRound(GameModel game)
        {
            game.RoundComplete();
            Assert.True(EngineLoop.RunUntil(() => game.numberOfCompletedRounds == 1, 20f));
        }

        [Fact]
        public void RoundScoresUniqueValidAnswersByRarityBandAndNothingForDuplicatesOrWrongLetters()
        {
            LogInGuest();
            string me = UserDataModel.instance.userId;
            GameModel game = StartMatch(true, Opponent("ai-bo", ("furniture-c", "Cot", 4f), ("kitchen-s", "Salt", 6f)));
            game.RecordAnswer("Sieve", 2f);   // last of the seed list: ultra rare, 80
            game.RecordAnswer("Knife", 3f);   // a kitchen thing, but not with S
            game.RecordAnswer("Spoon", 5f);   // first of the list: common, 10
            game.PrepareNextQuestion(true);
            game.RecordAnswer("Cot", 7f);     // rare, but the opponent gave it too

            ScoreRound(game);

            Assert.Equal(new List<int> { 90, 40 }, game.GetPlayerScores(0));
            Dictionary<string, GetScoresModel.ScoreInfo> mine = game.GetGameAnswers().playerGameScores[0].answers[me].ToDictionary(s => s.answer);
            Assert.Equal("RARITY_ULTRA_RARE", mine["Sieve"].finalScoreInfo.GetRarityString());
            Assert.Equal(80, mine["Sieve"].finalScoreInfo.score);
            Assert.Equal("RARITY_COMMON", mine["Spoon"].finalScoreInfo.GetRarityString());
            Assert.False(mine["Knife"].validAnswer);
            Assert.Null(mine["Knife"].finalScoreInfo);
            Assert.False(mine["Cot"].finalScoreInfo.isUnique);
            Assert.Equal("RARITY_RARE", mine["Cot"].finalScoreInfo.GetRarityString());
            Assert.Equal(80, game.GetPlayerRanks(0).Single(r => r.playerID == me).highestAnswerScore);
        }

        [Fact]
        public void PlayersRankByScoreThenBestAnswerThenAnswerCountThenFinishTime()
        {
            LogInGuest();
            GameModel game = StartMatch(false,
                Opponent("d", ("kitchen-s", "Sink", 3f), ("kitchen-s", "Stove", 8f)),                              // 20, best 10, 2 answers, done at 8
                Opponent("c", ("kitchen-s", "Saucepan", 2f), ("kitchen-s", "Spatula", 3f)),                        // 40, best 20
                Opponent("f", ("kitchen-s", "Spoon", 1f), ("kitchen-s", "Stove", 5f)),                             // 20, best 10, 2 answers, done at 5
                Opponent("a", ("kitchen-s", "Saucepan", 1f), ("kitchen-s", "Spatula", 2f), ("kitchen-s", "Spoon", 3f)), // 50, best 20
                Opponent("e", ("kitchen-s", "Spoon", 2f), ("kitchen-s", "Sink", 4f), ("kitchen-s", "Knife", 9f)), // 20, best 10, 3 answers
                Opponent("b", ("kitchen-s", "Salt", 9f)));                                                         // 40, best 40

            ScoreRound(game);

            string me = UserDataModel.instance.userId;
            Assert.Equal(new[] { "a", "b", "c", "e", "f", "d", me }, game.GetPlayerRanksForAllCompletedRounds().Select(r => r.playerID));
            Assert.Equal(4, game.GetIndexOfWinnerForGame());
        }

        [Fact]
        public void FreeCoinsRefillOneGrantPerIntervalUpToTheThreshold()
        {
            // As SquashInitializer binds it (the command is internal to the game).
            typeof(Binding).GetMethod("To").MakeGenericMethod(typeof(AppHub).Assembly.GetType("Squash.Services.IAP.AwardProductCommand"))
                .Invoke(AppHub.commandBinder.Bind(FreemiumEvents.REFILL_AWARD), null);
            AppHub.commandBinder.Bind(BaseEvents.ON_RESUME_COMPLETE).To<OnResumeFreemiumUpdate>();
            AppHub.SetFreemiumModel(new FreemiumModel());
            // The manifest's coins: refill below 100, one "coin_refill" grant (25 coins) a minute (server time is in seconds).
            AppHub.playerStorage.Inventory.SetItem(InventoryType.COINS, 0);
            const long start = 1700000000L, interval = 60L;
            GameServerService.SetServerTime(start);

            AppHub.freemiumModel.Initialize();
            long clockStart = AppHub.playerStorage.Profile.data.lastRefillTime;
            Assert.InRange(clockStart, start, start + 1000);
            Assert.Equal(clockStart + interval, SquashManifest.Instance.tempStoreButtonConfig.endTime);
            // A third of the interval later, the countdown (the timer counts down its end less its start) shows the two thirds left.
            GameServerService.SetServerTime(clockStart + interval / 3);
            AppHub.eventDispatcher.Dispatch(BaseEvents.ON_RESUME_COMPLETE);
            TimerModel countdown = SquashManifest.Instance.tempStoreButtonConfig;
            Assert.Equal(interval - interval / 3, countdown.endTime - countdown.startTime);

            // Two and a half intervals later: two grants, and the countdown runs to the end of the third.
            GameServerService.SetServerTime(clockStart + interval * 5 / 2);
            AppHub.eventDispatcher.Dispatch(BaseEvents.ON_RESUME_COMPLETE);
            Assert.Equal(50, AppHub.playerStorage.Inventory.GetItemAmount(InventoryType.COINS));
            Assert.Equal(clockStart + interval * 3, SquashManifest.Instance.tempStoreButtonConfig.endTime);
            Assert.True(AppHub.freemiumModel.IsRefillActive());

            // Three more intervals would pass the threshold: only the grants that reach it are made, and the refill ends.
            GameServerService.SetServerTime(AppHub.playerStorage.Profile.data.lastRefillTime + interval * 3);
            AppHub.eventDispatcher.Dispatch(BaseEvents.ON_RESUME_COMPLETE);
            Assert.Equal(100, AppHub.playerStorage.Inventory.GetItemAmount(InventoryType.COINS));
            Assert.False(AppHub.freemiumModel.IsRefillActive());
            Assert.Equal(0, AppHub.playerStorage.Profile.data.lastRefillTime);
        }

        [Fact]
        public void DebugConsoleRunsATypedCommandWithItsArgumentsAndReportsAnUnknownOne()
        {
            AppHub.playerStorage.Inventory.SetItem(InventoryType.COINS, 40);
            int syncs = 0;
            AppHub.eventDispatcher.AddListener(PlayerStorageEvents.SYNC_INVENTORY, o => syncs++);

            Unfuddle.CommandHandler("set inv.coins.5");

            Assert.Equal(5, AppHub.playerStorage.Inventory.GetItemAmount(InventoryType.COINS));
            Assert.Equal(1, syncs);

            Unfuddle.CommandHandler("fly me.to the moon");
            Assert.Equal("<b>FlyMeCommand is not a valid command.</b>", Unfuddle.GetMessage(Unfuddle.MessageBufferSize - 1).message);
            Assert.Equal(5, AppHub.playerStorage.Inventory.GetItemAmount(InventoryType.COINS));
        }
    }
}
