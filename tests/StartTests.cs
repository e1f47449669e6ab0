using System.Collections.Generic;
using Jalnodor.GameServer.Services;
using Jalnodor.Libraries.Magic;
using Jalnodor.Libraries.StoreFront;
using Jalnodor.Player;
using Jalnodor.Squash;
using Jalnodor.Squash.Configurations;
using Jalnodor.Squash.Game;
using Jalnodor.Squash.Services.ViewManager;
using StandIn.Servers;
using UnityEngine;
using Xunit;

namespace Jalnodor.Tests
{
    /// <summary>The start: SquashInitializer on the player loop, from the loading screen to the main menu.</summary>
    public class StartTests
    {
        [Fact]
        public void TheStartLogsInANewPlayerAndReachesTheMainMenuOnceTheAgeGateIsAnswered()
        {
            using StandInServers servers = TestDevice.StartTheGame();

            // The player's taps on January, on an adult's year, then on continue, then on the guest login.
            TestDevice.ToTheMainMenu();
            Assert.True(GameServerService.IsLoggedIn());
            string bank = new System.Net.Http.HttpClient().GetStringAsync(servers.BaseUrl + "/users/" + UserDataModel.instance.userId + "/bank/").Result;
            long serverCoins = long.Parse((string)System.Text.Json.Nodes.JsonNode.Parse(bank)["bank"]["coins"]);
            Assert.Equal(SquashManifest.Instance.gameSettings.newUserCoins, serverCoins);
            Assert.Equal(serverCoins, AppHub.playerStorage.Inventory.GetItemAmount(InventoryType.COINS));
        }

        [Fact]
        public void ALinkThatOpensTheGameReachesTheActionHandlerOnlyWhenItIsTheGamesOwn()
        {
            var logged = new List<string>();
            Application.LogCallback log = (text, stack, type) => logged.Add(text);
            Application.logMessageReceived += log;
            try
            {
                using StandInServers servers = TestDevice.StartTheGame();
                EngineLoop.RunUntil(() => false, 1f);
                Application.OpenedUrls.Clear();

                // As the device's native side delivers a link, by the scene object's name.
                GameObject.Find("URLHandler").SendMessage("OnOpenWithUrl", "https://example.com/x");
                GameObject.Find("URLHandler").SendMessage("OnOpenWithUrl", "squash://reward?from=mail");
                Assert.Empty(Application.OpenedUrls);
                Assert.Contains("Actions contains reward is unused", logged);
            }
            finally
            {
                Application.logMessageReceived -= log;
            }
        }
    }
}
