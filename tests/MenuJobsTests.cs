/*
 * Starts the game to the main menu on the player loop and drives the menu's jobs by taps and
 * typing: renaming on the profile, the sound and music toggles in the options, purchases, and the
 * enjoy prompt's No Fun path. The results are checked in server storage, PlayerPrefs, the
 * SoundManager's audio sources and the analytics events the servers receive. Analytics events
 * reach the servers only after an application pause is sent. Fields and ServerPlayerName read the
 * server-side data back for the assertions.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using Jalnodor.Libraries.Magic;
using Jalnodor.Player;
using Jalnodor.Sound;
using Jalnodor.Squash;
using Jalnodor.Squash.Configurations;
using Jalnodor.Squash.Game;
using Jalnodor.Squash.Services.ViewManager;
using StandIn.Servers;
using UnityEngine;
using Xunit;

namespace Jalnodor.Tests
{
    /// <summary>The main menu's jobs, from the start on the player loop, by the player's taps and typing.</summary>
    public class MenuJobsTests
    {
        [Fact]
        public void TheProfileSavesACleanNameToTheServerAndRefusesAFilteredOne()
        {
            using StandInServers servers = TestDevice.StartToTheMainMenu();
            int saves = 0;
            // Counts POSTs to the player profile storage. Interlocked keeps the count exact even
            // if requests are served on other threads.
            servers.Served += (r, status) => { if (r.Method == "POST" && r.Path.EndsWith("/storage/playerProfile")) System.Threading.Interlocked.Increment(ref saves); };

            Assert.True(Jalnodor.Host.Player.Tap("ProfileButton"));
            Assert.True(EngineLoop.RunUntil(() => Object.FindObjectOfType<ProfileView>() != null && !Object.FindObjectOfType<ProfileView>().IsTransitioning(), 10f));
            // Only saves made after this point count toward the rename.
            int before = saves;
            Assert.True(Jalnodor.Host.Player.Tap("EditButton"));
            Assert.True(Jalnodor.Host.Player.Type("Alice"));
            Assert.True(EngineLoop.RunUntil(() => saves > before, 10f));
            Assert.Equal("Alice", ServerPlayerName(servers));

            Assert.True(Jalnodor.Host.Player.Tap("EditButton"));
            Assert.True(Jalnodor.Host.Player.Type("heck"));
            // "heck" is refused at once: the InvalidName marker shows.
            GameObject invalidName = Object.FindObjectOfType<ProfileView>().transform.Find("Name/InvalidName").gameObject;
            Assert.True(invalidName.activeSelf);
            // The condition never holds, so this simply runs the loop for one second, giving any
            // save time to happen. Both the server and the local profile must still say Alice.
            EngineLoop.RunUntil(() => false, 1f);
            Assert.Equal("Alice", ServerPlayerName(servers));
            Assert.Equal("Alice", AppHub.playerStorage.Profile.data.playerName);
        }

        [Fact]
        public void TheOptionsSoundAndMusicTogglesAreSavedAndAppliedAndCloseReturnsToTheMainMenu()
        {
            using StandInServers servers = TestDevice.StartToTheMainMenu();

            Assert.True(Jalnodor.Host.Player.Tap("TopBar/RightButton"));
            Assert.True(EngineLoop.RunUntil(() => Jalnodor.Host.Player.Buttons().Any(b => b.Contains("OptionsPanel/SoundToggle")), 10f));
            // Music is the single looping AudioSource.
            AudioSource music = Object.FindObjectOfType<SoundManager>().GetComponents<AudioSource>().Single(a => a.loop);

            Assert.True(Jalnodor.Host.Player.Tap("SoundToggle"));
            Assert.Equal(1, PlayerPrefs.GetInt("MuteSoundEffects"));
            AppHub.soundManager.CreateSound(Sounds.ButtonClicked).Play(false);
            // After Sound is muted, a played click must leave every source muted except the music.
            Assert.All(Object.FindObjectOfType<SoundManager>().GetComponents<AudioSource>(), a => Assert.Equal(a != music, a.mute));

            Assert.True(Jalnodor.Host.Player.Tap("MusicToggle"));
            Assert.Equal(1, PlayerPrefs.GetInt("MuteMusic"));
            Assert.True(music.mute);

            // Waits for the options view to stop transitioning before the top bar's button returns
            // the main layer to the main menu.
            Assert.True(EngineLoop.RunUntil(() => !Object.FindObjectOfType<MenuOptionsView>().IsTransitioning(), 10f));
            Assert.True(Jalnodor.Host.Player.Tap("TopBar/RightButton"));
            Assert.True(EngineLoop.RunUntil(() => AppHub.viewManager.GetViewOnLayer(Layer.Main) == View.MainMenu, 10f));
        }

        [Fact]
        public void EachPurchaseSendsItsUpdateEventWithThePricesTheSkuTheOutcomeAndTheSaleState()
        {
            using StandInServers servers = TestDevice.StartToTheMainMenu();

            // As a store button asks in the store's sale state (the sale product bought in the product's place), left unpaid;
            // then a plain product, paid with a receipt the validator finds valid.
            AppHub.eventDispatcher.Dispatch(global::Squash.Services.IAP.IAPEvents.ATTEMPT_PURCHASE, new Dictionary<string, object> { { "productID", "coins_small" }, { "saleProductID", "coins_small_sale" } });
            // Each purchase is treated as finished once no mutually exclusive action is running.
            Assert.True(EngineLoop.RunUntil(() => MutuallyExclusiveAction.mutuallyExclusiveActionInstance == null, 10f));
            // Only the second purchase is paid; the first stays unpaid and is reported as failed.
            UnityEngine.Purchasing.StandInStore.PayNextPurchase(true);
            AppHub.eventDispatcher.Dispatch(global::Squash.Services.IAP.IAPEvents.ATTEMPT_PURCHASE, new Dictionary<string, object> { { "productID", "coins_large" } });
            Assert.True(EngineLoop.RunUntil(() => MutuallyExclusiveAction.mutuallyExclusiveActionInstance == null, 10f));
            // Going to the background makes analytics send what it holds.
            EngineLoop.SendApplicationPause(true);
            // Waits for both "iapu" events, one for each purchase.
            Assert.True(EngineLoop.RunUntil(() => servers.Analytics.Events.Count(e => (string)e["n"] == "iapu") == 2, 30f));

            // source (the attempt's milliseconds), sku, default price, price, then the outcome and the sale state.
            JsonObject[] updates = servers.Analytics.Events.Where(e => (string)e["n"] == "iapu").ToArray();
            // st1 holds the attempt's milliseconds and must not be negative.
            Assert.All(updates, u => Assert.True(long.Parse((string)u["st1"]) >= 0));
            Assert.Equal("[\"coins_small_sale\",\"0.99\",\"0.99\",[\"failed\",\"sale\"]]", Fields(updates[0]));
            Assert.Equal("[\"coins_large\",\"2.99\",\"2.99\",[\"success\",\"default\"]]", Fields(updates[1]));
        }

        [Fact]
        public void TheEnjoyPromptsNoFunOpensTheFeedbackScreenAndSendsItsEventWithTheViewItWasOpenedFrom()
        {
            using StandInServers servers = TestDevice.StartToTheMainMenu();

            // As a counted win asks for it, with the welcome config's level and wins met; the prompt waits for the main menu.
            Jalnodor.UnfuddleSystem.Unfuddle.CommandHandler("Add Exp.level.3");
            // A level of 3 and a tally of 3 meet the welcome config. The prompt stays queued until
            // the main menu shows again, after the options are opened and closed.
            PlayerPrefs.SetInt(PlayerPrefKeys.RATE_ME_WINS_TALLY, 3);
            AppHub.actionConstructor.PerformCommand("Jalnodor.Squash.Game.ShowRateMeActionCommand");
            Assert.True(Jalnodor.Host.Player.Tap("TopBar/RightButton"));
            Assert.True(EngineLoop.RunUntil(() => TestDevice.Shown<MenuOptionsView>(), 10f));
            Assert.True(Jalnodor.Host.Player.Tap("TopBar/RightButton"));
            Assert.True(EngineLoop.RunUntil(() => TestDevice.Shown<EnjoyGameView>(), 10f));

            Assert.True(Jalnodor.Host.Player.Tap("NoFunButton"));
            // The feedback screen opens after its short wait, which ends the action.
            Assert.True(EngineLoop.RunUntil(() => MutuallyExclusiveAction.mutuallyExclusiveActionInstance == null, 10f));
            EngineLoop.SendApplicationPause(true);
            Assert.True(EngineLoop.RunUntil(() => servers.Analytics.Events.Any(e => (string)e["n"] == "usvo"), 30f));
            // st1 names the view that the feedback screen was opened from.
            Assert.Equal("EnjoyGameScreen", (string)servers.Analytics.Events.Single(e => (string)e["n"] == "usvo")["st1"]);
        }

        private static string Fields(JsonObject update)
        {
            // A JsonNode can have only one parent, so each field is cloned before it is added to
            // the new array. The order is sku, default price, price, then the outcome and sale
            // state.
            return new JsonArray(update["st2"].DeepClone(), update["st3"].DeepClone(), update["v"].DeepClone(), update["cp"].DeepClone()).ToJsonString();
        }

        private static string ServerPlayerName(StandInServers servers)
        {
            string body = new System.Net.Http.HttpClient().GetStringAsync(servers.BaseUrl + "/users/" + UserDataModel.instance.userId + "/storage/playerProfile").Result;
            JsonNode data = JsonNode.Parse(body)["storage_data"];
            // storage_data may arrive either as an object or as a JSON string; a string is parsed
            // once more before playerName is read.
            return (string)(data is JsonValue ? JsonNode.Parse((string)data) : data)["playerName"];
        }
    }
}
