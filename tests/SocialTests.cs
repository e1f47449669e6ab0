using System.Linq;
using System.Text.Json.Nodes;
using Facebook.Unity;
using Jalnodor.Libraries.Magic;
using Jalnodor.Player;
using Jalnodor.Squash;
using Jalnodor.Squash.Configurations;
using Jalnodor.Squash.Game;
using Jalnodor.Squash.Services.ViewManager;
using StandIn.Servers;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using HostPlayer = Jalnodor.Host.Player;
using static Jalnodor.Tests.TestDevice;

namespace Jalnodor.Tests
{
    /// <summary>Two players, one device after the other, on one stand-in server: Facebook login, challenges through the inbox, the account conflict.</summary>
    public class SocialTests : System.IDisposable
    {
        private static readonly System.Net.Http.HttpClient Http = new System.Net.Http.HttpClient();

        [Fact]
        public void AChallengeReachesTheFriendsInboxAndTheFriendsMatchResultComesBack()
        {
            using StandInServers servers = StandInServers.Start();
            string bob = LogInWithFacebook(servers, "fbB", "Bob Jones", "fbA");

            // Alice challenges her friend Bob from the main menu's challenge menu and plays.
            string alice = LogInWithFacebook(servers, "fbA", "Alice Smith", "fbB");
            Assert.Equal(new[] { bob }, AppHub.userInfoManager.friends);
            Jalnodor.Host.Player.Tap(MenuButton(m => m.buttonAction.actionName.EndsWith("ShowChallengeMenuActionCommand")).gameObject);
            Assert.True(EngineLoop.RunUntil(() => HostPlayer.Tap("Bob J."), 20f));
            Assert.True(HostPlayer.Tap("ChallengeFriendsScreen/BottomPanel/PlayButton"));
            string matchId = PlayMatch();
            Assert.True(Shown<ChallengeSentView>());
            JsonNode challenge = Messages(servers, bob).Single();
            Assert.Equal(("challenge", alice, matchId), ((string)challenge["action"], (string)challenge["user_id"], (string)challenge["data"]["matchID"]));

            // Bob sees it on the main menu and in the inbox, accepts it there and plays.
            LogInWithFacebook(servers, "fbB", "Bob Jones", "fbA");
            Assert.NotNull(MenuButton(m => m.buttonAction.body.TryGetValue(InboxView.ACTION_BODY_MESSAGE_ID, out object id) && (string)id == (string)challenge["id"]));
            Assert.True(HostPlayer.Tap("FreemiumBar/MessagesButton"));
            Assert.True(EngineLoop.RunUntil(() => HostPlayer.Tap(challenge["id"] + "/ActionButton"), 20f));
            Assert.Equal(matchId, PlayMatch());
            Assert.True(EngineLoop.RunUntil(() => Messages(servers, alice).Count == 1 && Messages(servers, bob).Count == 0, 30f));
            JsonNode bobsRecording = JsonNode.Parse(Http.GetStringAsync(servers.BaseUrl + "/custom/standin-key/match?id=" + matchId + "&opponentIds=" + bob).Result)["opponentRecordings"][0];
            Assert.False((bool)bobsRecording["isAI"]);
            JsonNode complete = Messages(servers, alice).Single();
            Assert.Equal(("challenge_complete", bob, matchId), ((string)complete["action"], (string)complete["user_id"], (string)complete["data"]["matchID"]));

            // Alice views the finished challenge's results from her inbox, which deletes the message.
            LogInWithFacebook(servers, "fbA", "Alice Smith", "fbB");
            Assert.True(HostPlayer.Tap("FreemiumBar/MessagesButton"));
            Assert.True(EngineLoop.RunUntil(() => HostPlayer.Tap(complete["id"] + "/ActionButton"), 20f));
            Assert.True(EngineLoop.RunUntil(() => Shown<ResultsView>() && MatchManager.Instance.isChallengeResults && Messages(servers, alice).Count == 0, 30f));
            GameModel results = MatchManager.Instance.currentGameModel;
            Assert.Equal(matchId, results.matchID);
            // Her own recording first, then Bob's.
            Assert.Equal((2, alice, bob), (results.playerCount, results.GetPlayerUserIDByIndex(0), results.GetPlayerUserIDByIndex(1)));
        }

        [Fact]
        public void AGuestConnectingAFacebookAccountThatAnotherPlayerHoldsChoosesTheAccountToKeep()
        {
            using StandInServers servers = StandInServers.Start();
            string alice = LogInWithFacebook(servers, "fbA", "Alice Smith");

            StartDevice(servers);
            Object.FindObjectOfType<LoginView>().OnGuestButtonClicked();
            Assert.True(EngineLoop.RunUntil(() => MainMenuShown() && MenuButton(m => m.buttonAction.actionName.EndsWith("FacebookButtonActionCommand")) != null, 60f));
            string guest = UserDataModel.instance.userId;
            // Facebook is signed in on the device, the game is not logged in to it.
            FB.StandInLogIn("fbA", "fbA", "Alice Smith");
            FB.LogOut();
            Jalnodor.Host.Player.Tap(MenuButton(m => m.buttonAction.actionName.EndsWith("FacebookButtonActionCommand")).gameObject);

            // The left account is the one Facebook is linked to; keeping it logs in as Alice.
            Assert.True(EngineLoop.RunUntil(() => Shown<AccountConflictView>() && HostPlayer.Tap("LeftPlayer/SelectButton"), 30f));
            Assert.True(EngineLoop.RunUntil(() => MainMenuShown() && UserDataModel.instance.userId == alice, 60f));
            Assert.NotEqual(guest, alice);
            Assert.Equal("fbA", UserDataModel.instance.facebookUserId);
            Assert.False(AppHub.playerStorage.Profile.data.isGuest);
        }

        [Fact]
        public void TheInboxDeletesAMessageOnRequestAndThoseOlderThanTheManifestsDaysOnOpening()
        {
            using StandInServers servers = StandInServers.Start();
            string me = LogInAsGuest(servers);
            Jalnodor.UnfuddleSystem.Unfuddle.CommandHandler("send msg.2");
            Assert.True(EngineLoop.RunUntil(() => Messages(servers, me).Count == 2, 20f));

            Assert.True(HostPlayer.Tap("FreemiumBar/MessagesButton"));
            Assert.True(EngineLoop.RunUntil(() => HostPlayer.Tap("msg1/DeleteButton"), 20f));
            Assert.True(EngineLoop.RunUntil(() => Messages(servers, me).Count == 1 && GameObject.Find("msg1") == null && GameObject.Find("msg2") != null, 20f));

            // A day past the manifest's number of days later, opening the inbox deletes what is left.
            int days = SquashManifest.Instance.messagingConfig.InboxAutoDeleteNumberOfDays;
            Jalnodor.GameServer.Services.GameServerService.SetServerTime(Jalnodor.GameServer.Services.GameServerService.GetServerTime() + (days + 1) * 86400L);
            AppHub.viewManager.AddView(View.MainMenu);
            Assert.True(EngineLoop.RunUntil(() => MainMenuShown() && HostPlayer.Tap("FreemiumBar/MessagesButton"), 30f));
            Assert.True(EngineLoop.RunUntil(() => Shown<InboxView>() && Messages(servers, me).Count == 0 && GameObject.Find("EmptyText").activeSelf, 20f));
        }

        [Fact]
        public void AnApprovedDisputesRowShowsTheWordAndAcceptingItPaysTheDisputeReward()
        {
            using StandInServers servers = StandInServers.Start();
            string me = LogInAsGuest(servers);
            Jalnodor.UnfuddleSystem.Unfuddle.CommandHandler("dispute app");
            Assert.True(EngineLoop.RunUntil(() => Messages(servers, me).Count == 1, 20f));

            long coins = AppHub.playerStorage.Inventory.GetItemAmount(InventoryType.COINS);
            Assert.True(HostPlayer.Tap("FreemiumBar/MessagesButton"));
            Assert.True(EngineLoop.RunUntil(() => GameObject.Find("msg1") != null, 20f));
            Assert.Contains("TEST WORD", GameObject.Find("msg1").transform.Find("Text").GetComponent<TMPro.TextMeshProUGUI>().text);
            Assert.True(HostPlayer.Tap("msg1/ActionButton"));
            // Paid through the reward award and shown, and the message deleted on the server.
            Assert.True(EngineLoop.RunUntil(() => AppHub.viewManager.GetViewOnLayer(Layer.Main) == View.RewardView && Messages(servers, me).Count == 0, 30f));
            Assert.Equal(coins + SquashManifest.Instance.genericRewards.dispute_accepted_reward.items[0].amount, AppHub.playerStorage.Inventory.GetItemAmount(InventoryType.COINS));
        }

        /// <summary>Nobody stays signed in to Facebook, nor an inbox cached, for the tests that follow.</summary>
        public void Dispose()
        {
            FB.StandInReset();
            TestDevice.ClearStatic(typeof(InboxModel), "_instance");
        }

        /// <summary>A new device on the server, past the age gate to the login view.</summary>
        private static void StartDevice(StandInServers servers)
        {
            TestDevice.NewStart();
            TestDevice.ClearStatic(typeof(InboxModel), "_instance");
            FB.StandInReset();
            HostMap.Set("*", servers.BaseUrl);
            Jalnodor.Host.Program.SetUpScene();
            Assert.True(EngineLoop.RunUntil(() => Shown<AgeGateScreen>(), 60f));
            AgeGateFrameView ageGate = Object.FindObjectOfType<AgeGateFrameView>();
            ageGate.transform.Find("MonthList/Content").GetChild(0).GetComponent<Button>().onClick.Invoke();
            ageGate.transform.Find("YearList/Content").GetChild(30).GetComponent<Button>().onClick.Invoke();
            ageGate.OnConfirmDate();
            Assert.True(EngineLoop.RunUntil(() => Shown<LoginView>(), 30f));
        }

        /// <summary>Logs in on a new device with the login view's guest button, to the main menu; the player's id.</summary>
        private static string LogInAsGuest(StandInServers servers)
        {
            StartDevice(servers);
            Object.FindObjectOfType<LoginView>().OnGuestButtonClicked();
            Assert.True(EngineLoop.RunUntil(() => MainMenuShown(), 60f));
            return UserDataModel.instance.userId;
        }

        /// <summary>Logs in on a new device with the login view's Facebook button, to the main menu; the player's id.</summary>
        private static string LogInWithFacebook(StandInServers servers, string facebookId, string name, params string[] friends)
        {
            StartDevice(servers);
            FB.StandInLogIn(facebookId, facebookId, name, friends);
            Assert.True(HostPlayer.Tap("LoginView/Content/FacebookButton"));
            Assert.True(EngineLoop.RunUntil(() => MainMenuShown() && MenuButton(m => true) != null, 60f));
            Assert.Equal(facebookId, UserDataModel.instance.facebookUserId);
            Assert.False(AppHub.playerStorage.Profile.data.isGuest);
            return UserDataModel.instance.userId;
        }

        /// <summary>From the preview list: one answer in the first category, a word that fits none in the others (the results, or the challenge sent); the match's id.</summary>
        private static string PlayMatch()
        {
            Assert.True(EngineLoop.RunUntil(() => Shown<PreviewListView>() && HostPlayer.Tap("PreviewListScreen/PlayButton"), 30f));
            Assert.True(EngineLoop.RunUntil(() => Object.FindObjectOfType<QuestionsPanel>() is QuestionsPanel panel && panel.skipButton.interactable, 30f));
            GameModel game = MatchManager.Instance.currentGameModel;
            Assert.True(HostPlayer.Type(game.GetCurrentCategory().powerupAnswers[0]));
            Assert.True(HostPlayer.Tap("Key GO"));
            // The other categories and rounds: a word that fits none, until the match ends.
            Assert.True(EngineLoop.RunUntil(() =>
            {
                if (Object.FindObjectOfType<QuestionsPanel>() is QuestionsPanel panel && panel.skipButton.interactable && Object.FindObjectOfType<AnswerField>().GetComponentInChildren<UnityEngine.UI.InputField>().text == ""
                    && HostPlayer.Type(game.GetEnabledLetters()[0] + "QQQ")) HostPlayer.Tap("Key GO");
                return Shown<ResultsView>() || Shown<ChallengeSentView>();
            }, 60f));
            return game.matchID;
        }

        private static JsonArray Messages(StandInServers servers, string userId)
        {
            return JsonNode.Parse(Http.GetStringAsync(servers.BaseUrl + "/users/" + userId + "/messages/default").Result)["messages"].AsArray();
        }

        private static bool MainMenuShown()
        {
            return AppHub.viewManager.GetViewOnLayer(Layer.Main) == View.MainMenu && Shown<MenuView>();
        }

        private static ButtonController MenuButton(System.Func<ButtonModel, bool> match)
        {
            var field = typeof(ButtonController).GetField("buttonModel", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            return Object.FindObjectsOfType<ButtonController>().FirstOrDefault(b => b.isActiveAndEnabled && field.GetValue(b) is ButtonModel m
                && m.buttonAction?.body != null && match(m));
        }
    }
}
