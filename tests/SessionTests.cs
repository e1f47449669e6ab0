using System.Collections.Generic;
using System.Text.Json.Nodes;
using Jalnodor.EventSystem;
using Jalnodor.Facebook;
using Jalnodor.Libraries.Magic;
using Jalnodor.Squash.Game;
using Jalnodor.Squash.Services.UserTypes;
using StandIn.Servers;
using UnityEngine;
using Xunit;

namespace Jalnodor.Tests
{
    /// <summary>The session's rules: user types, the session time-out and the forced update.</summary>
    public class SessionTests
    {
        [Fact]
        public void TheUserTypeClassesSentFollowTheDownloadedCategoriesAndTheTypesFoundGoToTheManifest()
        {
            TestDevice.Reset();
            new Manifest().PreInitialize();
            using StandInServers servers = StandInServers.Start();
            HostMap.Set("*", servers.BaseUrl);
            AppHub.SetPlayerStorageModel(new SquashPlayerStorageModel());
            AppHub.playerStorage.Inventory.OverrideItem(InventoryType.COINS, 900);
            AppHub.SetFacebookService(new FacebookService());
            AppHub.SetUserTypeManager(new UserTypeManager { actionProcessor = new SquashUserTypesActionProcessor() });

            var command = new DetermineUserTypesCommand();
            bool completed = false;
            command.completeDelegate = () => completed = true;
            command.Execute(null);
            Assert.True(EngineLoop.RunUntil(() => completed, 30f));

            JsonObject classes = (JsonObject)Assert.Single(servers.Analytics.UserTypeRequests)["userclasses"];
            Assert.Equal("{\"coins\":\"rich\",\"facebook\":\"guest\",\"ads\":\"ads_shown\"}", classes.ToJsonString());
            Assert.Equal(new[] { "big_spender", UserTypeManager.DEFAULT_TYPE }, Manifest.Instance.userTypes);
        }
    }
}
