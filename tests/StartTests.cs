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
using UnityEngine.UI;
using Xunit;

namespace Jalnodor.Tests
{
    /// <summary>The start: SquashInitializer on the player loop, from the loading screen to the main menu.</summary>
    public class StartTests
    {
        [Fact]
        public void TheStartLogsInANewPlayerAndReachesTheMainMenuOnceTheAgeGateIsAnswered()
        {
            TestDevice.Reset();
            TestDevice.ForgetLoadedAssets();
            TestDevice.ClearStatic(typeof(Chronos.ChronosManager), "_instance");
            // The squash manifest's statics are set back with a manifest instance present, as its type initializer reads it.
            new Manifest().PreInitialize();
            TestDevice.ClearStatic(typeof(SquashManifest), "HasSquashManifestBeenMade");
            TestDevice.ClearStatic(typeof(SquashManifest), "onManifestInstanceUpdate");
            TestDevice.ClearStatic(typeof(Manifest), "_instance");

            using StandInServers servers = StandInServers.Start();
            HostMap.Set("*", servers.BaseUrl);

            Jalnodor.Host.Program.SetUpScene();

            Assert.True(EngineLoop.RunUntil(() => Object.FindObjectOfType<AgeGateScreen>() != null && !Object.FindObjectOfType<AgeGateScreen>().IsTransitioning(), 60f));

            // A tap on January, on the year thirty years back, then on continue.
            AgeGateFrameView ageGate = Object.FindObjectOfType<AgeGateFrameView>();
            Transform months = ageGate.transform.Find("MonthList/Content"), years = ageGate.transform.Find("YearList/Content");
            months.GetChild(0).GetComponent<Button>().onClick.Invoke();
            years.GetChild(30).GetComponent<Button>().onClick.Invoke();
            ageGate.OnConfirmDate();

            Assert.True(EngineLoop.RunUntil(() => Object.FindObjectOfType<LoginView>() != null && !Object.FindObjectOfType<LoginView>().IsTransitioning(), 30f));
            Object.FindObjectOfType<LoginView>().OnGuestButtonClicked();

            Assert.True(EngineLoop.RunUntil(() => AppHub.viewManager.GetViewOnLayer(Layer.Main) == View.MainMenu && !Object.FindObjectOfType<MenuView>().IsTransitioning(), 60f));
            Assert.True(GameServerService.IsLoggedIn());
            string bank = new System.Net.Http.HttpClient().GetStringAsync(servers.BaseUrl + "/users/" + UserDataModel.instance.userId + "/bank/").Result;
            long serverCoins = long.Parse((string)System.Text.Json.Nodes.JsonNode.Parse(bank)["bank"]["coins"]);
            Assert.Equal(SquashManifest.Instance.gameSettings.newUserCoins, serverCoins);
            Assert.Equal(serverCoins, AppHub.playerStorage.Inventory.GetItemAmount(InventoryType.COINS));
        }
    }
}
