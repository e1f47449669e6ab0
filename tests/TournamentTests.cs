using System.Collections.Generic;
using Jalnodor.EventSystem;
using Jalnodor.GameServer.Responses;
using Jalnodor.GameServer.Services;
using Jalnodor.Libraries.Magic;
using Jalnodor.Player;
using Jalnodor.Squash.Configurations;
using Jalnodor.Squash.Game;
using Jalnodor.Squash.Services.Analytics;
using Jalnodor.UnfuddleSystem;
using StandIn.Servers;
using UnityEngine;
using Xunit;

namespace Jalnodor.Tests
{
    /// <summary>Tournaments through TournamentManager against the stand-in game server: personal goals, ranks, the entry cost.</summary>
    public class TournamentTests : System.IDisposable
    {
        private readonly StandInServers _servers;

        /// <summary>Does the start's part: services on AppHub, the manifest from the stand-in server, a new tournament manager.</summary>
        public TournamentTests()
        {
            _servers = TestDevice.StartServices();
            // As SquashInitializer binds the reward award (GameEvents is internal to the game).
            AppHub.commandBinder.Bind(System.Enum.Parse(typeof(AwardRewardItemsCommand).Assembly.GetType("Jalnodor.Squash.Game.GameEvents"), "AWARD_REWARD_ITEMS"))
                .To<AwardRewardItemsCommand>();
            AppHub.SetTournamentManager(new TournamentManager());
            AppHub.SetPlayerStorageModel(new SquashPlayerStorageModel());

            GameServerConfiguration config = SquashManifest.Instance.gameConfigs.GetActiveConfiguration().gameServerConfig;
            GameServerService.Initialize(new GameServerConfig(config.baseUrl, config.key, config.secret, config.numberOfRetries,
                config.timeoutPerRequest, "0", SquashManifest.Instance.gameConfigs.activeConfigurationKey));
        }

        public void Dispose() { _servers.Dispose(); }

        /// <summary>A new guest, as LoginCommand logs one in, then the tournaments as the main menu loads them.</summary>
        private static string NewPlayer()
        {
            LoginResponse login = null;
            GameServerService.RegisterGuest(response => login = response);
            Assert.True(EngineLoop.RunUntil(() => login != null, 20f));
            UserDataModel.instance.userId = login.userId;
            MatchManager.Instance.skillModel.SetPlayer(login.userId);
            AppHub.SetTournamentManager(new TournamentManager());
            Assert.Equal(TournamentManager.TournamentResponse.SUCCESS, Wait(done => AppHub.tournamentManager.RefreshTournamentData(r => done(r))));
            return login.userId;
        }

        private static TournamentManager.TournamentResponse Wait(System.Action<System.Action<TournamentManager.TournamentResponse>> call)
        {
            TournamentManager.TournamentResponse? response = null;
            call(r => response = r);
            Assert.True(EngineLoop.RunUntil(() => response.HasValue, 20f));
            return response.Value;
        }

        /// <summary>Posts the entries as a finished match does (the last post is queued before the reads), then reads the board, streak and tier back as the tournament screen does.</summary>
        private static void PostAndFetch(Dictionary<string, int> scores)
        {
            Assert.Equal(TournamentManager.TournamentResponse.SUCCESS, Wait(done => AppHub.tournamentManager.SetLeaderboardScore("weekly", scores, r => done(r))));
            Assert.True(EngineLoop.RunUntil(() => scores.Count == 0, 20f));
            Assert.Equal(TournamentManager.TournamentResponse.SUCCESS, Wait(done => AppHub.tournamentManager.FetchLeaderboard("weekly", r => done(r))));
        }

        [Fact]
        public void ATournamentMatchFromTheMainMenuPostsItsScoreAndTheBoardShowsThePlayersRank()
        {
            TestDevice.NewStart();
            TestDevice.ClearStatic(typeof(InboxModel), "_instance");
            Jalnodor.Host.Program.SetUpScene();
            TestDevice.ToTheMainMenu();

            // The main menu's button (title and time left) opens the tournament screen; its play button plays a match.
            // (by path: the weekly tournament's button comes first)
            Assert.True(EngineLoop.RunUntil(() => Jalnodor.Host.Player.Tap("MainMenu/ScrollView/Content/TournamentMenuButton"), 60f));
            Assert.True(EngineLoop.RunUntil(() => Jalnodor.Host.Player.Tap("BottomPanel/TournamentMenuButton(Clone)"), 20f));
            Assert.True(EngineLoop.RunUntil(() => Jalnodor.Host.Player.Tap("PreviewListScreen/PlayButton"), 20f));
            // Each category of each round answered with a word that fits none, until the results.
            Assert.True(EngineLoop.RunUntil(() =>
            {
                if (Object.FindObjectOfType<QuestionsPanel>() is QuestionsPanel panel && panel.skipButton.interactable && Object.FindObjectOfType<AnswerField>().GetComponentInChildren<UnityEngine.UI.InputField>().text == ""
                    && Jalnodor.Host.Player.Type(MatchManager.Instance.currentGameModel.GetEnabledLetters()[0] + "QQQ")) Jalnodor.Host.Player.Tap("Key GO");
                return Object.FindObjectOfType<ResultsView>() is ResultsView r && r.isActiveAndEnabled && !r.IsTransitioning();
            }, 120f));
            Assert.True(Jalnodor.Host.Player.Tap("TopBar/RightButton"));

            // Back on the tournament screen: the score posted on the server is the player's row, ranked first.
            string uid = UserDataModel.instance.userId;
            Assert.True(EngineLoop.RunUntil(() => Object.FindObjectOfType<LeaderboardButton>() != null, 20f));
            string board = new System.Net.Http.HttpClient().GetStringAsync(_servers.BaseUrl + "/leaders/tournaments/weekly/scores/" + uid).Result;
            string points = (string)System.Text.Json.Nodes.JsonNode.Parse(board)["leaderboard"][0][uid];
            string name = "Guest " + AppHub.playerStorage.Profile.data.playerName;
            Assert.True(EngineLoop.RunUntil(() => Jalnodor.Host.Player.Buttons().Contains("Canvas/MainLayer/TournamentScreen/ScrollView/Content/TournamentButton \"1 | " + name + " | 1 | " + points + " | 500\""), 20f));
        }

        [Fact]
        public void ATournamentMatchWithNoAnswersIsFinishedOnceAfterItsScoreIsPosted()
        {
            TestDevice.NewStart();
            TestDevice.ClearStatic(typeof(InboxModel), "_instance");
            Jalnodor.Host.Program.SetUpScene();
            TestDevice.ToTheMainMenu();
            // The weekly tournament pays the places as the quick match does; each finished match dispatches its place's reward.
            SquashManifest.Instance.regularMatchDictionary["weekly_tournament"].rewardsForPosition = SquashManifest.Instance.regularMatchDictionary["quick_match"].rewardsForPosition;
            int rewards = 0;
            AppHub.eventDispatcher.AddListener(System.Enum.Parse(typeof(AwardRewardItemsCommand).Assembly.GetType("Jalnodor.Squash.Game.GameEvents"), "AWARD_END_OF_GAME_REWARDS"), o => rewards++);

            Assert.True(EngineLoop.RunUntil(() => Jalnodor.Host.Player.Tap("MainMenu/ScrollView/Content/TournamentMenuButton"), 60f));
            Assert.True(EngineLoop.RunUntil(() => Jalnodor.Host.Player.Tap("BottomPanel/TournamentMenuButton(Clone)"), 20f));
            Assert.True(EngineLoop.RunUntil(() => Jalnodor.Host.Player.Tap("PreviewListScreen/PlayButton"), 20f));
            // No answer in any round: the rounds run out to the results, and the score is posted to the board.
            Assert.True(EngineLoop.RunUntil(() => TestDevice.Shown<ResultsView>(), 120f));
            string uid = UserDataModel.instance.userId;
            Assert.True(EngineLoop.RunUntil(() => new System.Net.Http.HttpClient().GetStringAsync(_servers.BaseUrl + "/leaders/tournaments/weekly/scores/" + uid).Result.Contains(uid), 20f));
            EngineLoop.RunUntil(() => rewards > 1, 5f);
            Assert.Equal(1, rewards);
        }

        [Fact]
        public void AWinMovesTheStreakUpATierAndALossResetsIt()
        {
            NewPlayer();
            TournamentManager manager = AppHub.tournamentManager;

            // Tier 0 wants one win: the first win reaches it, so the tier goes up and the streak starts again.
            var scores = new Dictionary<string, int>();
            Assert.True(manager.ComputePersonalGoalUpdate("weekly", true, scores));
            Assert.Equal(new Dictionary<string, int> { { "personalgoaltiers", 1 }, { "streaks", 0 } }, scores);
            PostAndFetch(scores);
            Assert.Equal(1, manager.GetPersonalGoalTier("weekly"));
            Assert.Equal(0, manager.GetStreak("weekly"));

            // Tier 1 wants three: a win counts one up, a loss in win-streak mode sets the streak back to 0.
            scores = new Dictionary<string, int>();
            Assert.False(manager.ComputePersonalGoalUpdate("weekly", true, scores));
            PostAndFetch(scores);
            Assert.Equal(1, manager.GetStreak("weekly"));
            scores = new Dictionary<string, int>();
            Assert.False(manager.ComputePersonalGoalUpdate("weekly", false, scores));
            PostAndFetch(scores);
            Assert.Equal(0, manager.GetStreak("weekly"));
            Assert.Equal(1, manager.GetPersonalGoalTier("weekly"));
        }

        [Fact]
        public void ATierReachedPaysThatTiersReward()
        {
            NewPlayer();
            long coins = AppHub.playerStorage.Inventory.GetItemAmount(InventoryType.COINS);

            // The console's pgw: one win posted through TournamentManager; the first tier's reward is 20 coins.
            Unfuddle.CommandHandler("pgw.weekly 1");
            Assert.True(EngineLoop.RunUntil(() => AppHub.playerStorage.Inventory.GetItemAmount(InventoryType.COINS) != coins, 20f));
            Assert.Equal(coins + 20, AppHub.playerStorage.Inventory.GetItemAmount(InventoryType.COINS));
        }

        [Fact]
        public void AnEndedTournamentsMessageInTheInboxPaysTheRanksTierReward()
        {
            AppHub.SetActionConstructor(new ActionConstructor());
            AppHub.commandBinder.Bind(PlayerStorageEvents.SYNC_INVENTORY).To<Jalnodor.Squash.Services.GameServer.SyncPlayerInventoryCommand>();
            TestDevice.ClearStatic(typeof(InboxModel), "_instance");
            NewPlayer();
            Assert.Equal(TournamentManager.TournamentResponse.SUCCESS, Wait(done => AppHub.tournamentManager.SetLeaderboardScore("sprint", new Dictionary<string, int> { { "scores", 40 } }, r => done(r))));
            EndOnTheServer("sprint");

            // The main menu's inbox load: the message names the tournament and the player's rank (first: the 250-coin tier).
            InboxModel.Status? loaded = null;
            InboxModel.instance.GetMessages((status, updated, messages) => loaded = status, InboxModel.GetOption.REFRESH);
            Assert.True(EngineLoop.RunUntil(() => loaded.HasValue, 20f));
            GetMessagesResponse.MessageData message = InboxModel.instance.messages.Find(m => m.action == MessageActions.TournamentComplete);
            var data = (Dictionary<string, object>)message.data;
            Assert.Equal("sprint", data["id"]);
            Assert.Equal(1L, System.Convert.ToInt64(data["rank"]));

            long coins = AppHub.playerStorage.Inventory.GetItemAmount(InventoryType.COINS);
            var action = new ActionData { actionName = "Jalnodor.Squash.Game.ExecuteShowTournamentRewardActionCommand", body = new Dictionary<string, object>() };
            action.body.Add(ExecuteShowTournamentRewardActionCommand.ACTION_BODY_KEY_TOURNAMENT_REWARD_DATA,
                new ExecuteShowTournamentRewardData(new List<string> { "sprint" }, message.id, System.Convert.ToInt64(data["rank"])));
            AppHub.actionConstructor.PerformAction(action);
            // Paid, synced to the bank, and the message deleted on the server.
            Assert.True(EngineLoop.RunUntil(() => InboxModel.instance.messages.Count == 0, 20f));
            Assert.Equal(coins + 250, AppHub.playerStorage.Inventory.GetItemAmount(InventoryType.COINS));
        }

        /// <summary>Moves the stand-in server's end of a tournament to now, as if its time had run out.</summary>
        private void EndOnTheServer(string tournamentId)
        {
            var tournaments = (System.Collections.IDictionary)typeof(StandIn.Servers.GameServer).GetField("_tournaments", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(_servers.Game);
            object tournament = tournaments[tournamentId];
            var details = (System.Text.Json.Nodes.JsonObject)tournament.GetType().GetField("Details").GetValue(tournament);
            details["endTime"] = System.DateTimeOffset.UtcNow.ToUnixTimeSeconds() - 1;
        }

        [Fact]
        public void TheEntryIsChargedFromTheInventoryOnlyWhenThePlayerCanPay()
        {
            NewPlayer();
            InventoryModel inventory = AppHub.playerStorage.Inventory;
            inventory.SetItem(InventoryType.COINS, 600);

            Assert.Equal(100, Start("sprint_tournament"));
            // Too few coins for a second entry of 500: nothing is charged (the not-enough-coins view opens).
            Assert.Equal(100, Start("sprint_tournament"));
        }

        /// <summary>A tournament match with its details, started as MatchManager does once the list page is passed; the coins after it.</summary>
        private static long Start(string configKey)
        {
            int index = MatchManager.Instance.AddNewMatchShell("match-" + configKey, new List<FindMatchModel.UserInfo>(), configKey);
            var details = new MatchDetailsModel { opponentRecordings = new List<RecordingDataModel.RecordingData>() };
            details.matchDetails.rounds = new List<CategoryListDetails>();
            details.matchDetails.properties = new MatchProperties { matchID = "match-" + configKey, numberOfRounds = 1 };
            MatchManager.Instance.GetMatchData(index).matchDetails = details;
            MatchManager.Instance.ShowInGameView(index);
            return AppHub.playerStorage.Inventory.GetItemAmount(InventoryType.COINS);
        }
    }
}
