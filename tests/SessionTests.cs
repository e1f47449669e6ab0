using System;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using Jalnodor.EventSystem;
using Jalnodor.Facebook;
using Jalnodor.GameServer.Services;
using Jalnodor.Libraries.Magic;
using Jalnodor.Squash.Configurations;
using Jalnodor.Squash.Game;
using Jalnodor.Squash.Services.UserTypes;
using Jalnodor.Squash.Services.ViewManager;
using StandIn.Servers;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

namespace Jalnodor.Tests
{
    /// <summary>The session's rules: user types, the session time-out and the forced update.</summary>
    public class SessionTests
    {
        /// <summary>
        /// Runs the user-type command on its own, without the start-up, so its single analytics
        /// request can be read back.
        /// </summary>
        [Fact]
        public void TheUserTypeClassesSentFollowTheDownloadedCategoriesAndTheTypesFoundGoToTheManifest()
        {
            TestDevice.Reset();
            // PreInitialize runs before the command so Manifest.Instance exists to receive the
            // user types checked at the end.
            new Manifest().PreInitialize();
            using StandInServers servers = StandInServers.Start();
            HostMap.Set("*", servers.BaseUrl);
            AppHub.SetPlayerStorageModel(new SquashPlayerStorageModel());
            AppHub.playerStorage.Inventory.OverrideItem(InventoryType.COINS, 900);
            // No login happens here, which is why the Facebook class expected is "guest".
            AppHub.SetFacebookService(new FacebookService());
            AppHub.SetUserTypeManager(new UserTypeManager { actionProcessor = new SquashUserTypesActionProcessor() });

            var command = new DetermineUserTypesCommand();
            bool completed = false;
            // completeDelegate is the command's only end signal, so the flag it sets is what
            // RunUntil waits on.
            command.completeDelegate = () => completed = true;
            command.Execute(null);
            Assert.True(EngineLoop.RunUntil(() => completed, 30f));

            // Assert.Single also fails when the command sent no user-type request or more than
            // one.
            JsonObject classes = (JsonObject)Assert.Single(servers.Analytics.UserTypeRequests)["userclasses"];
            // JsonObject keeps insertion order, so this string comparison also checks that the
            // categories are sent as coins, facebook, ads.
            Assert.Equal("{\"coins\":\"rich\",\"facebook\":\"guest\",\"ads\":\"ads_shown\"}", classes.ToJsonString());
            // The matched type comes first and the default type last.
            Assert.Equal(new[] { "big_spender", UserTypeManager.DEFAULT_TYPE }, Manifest.Instance.userTypes);
        }
    
        [Fact]
        public void AResumeWithinTheManifestsTimeOutSyncsTheProfileAndOneAfterItRestartsTheSession()
        {
            using StandInServers servers = TestDevice.StartToTheMainMenu();
            // Shorter frames, so that a request's time-out (in game time) outlasts a slow answer.
            EngineLoop.FixedFrameTime = 0.01f;
            // ON_RESUME_COMPLETE marks the short-absence path and SESSION_TIMEOUT the restart
            // path; each flag is set only by its own event.
            bool resumed = false, reloading = false;
            AppHub.eventDispatcher.AddListener(BaseEvents.ON_RESUME_COMPLETE, o => resumed = true);
            AppHub.eventDispatcher.AddListener(BaseEvents.SESSION_TIMEOUT, o => reloading = true);

            AppHub.eventDispatcher.Dispatch(BaseEvents.ON_MINIMIZE);
            // Minimizing stores the server time under SESSION_TIMESTAMP; the 0 to 1 range allows
            // one second to tick between the write and this read.
            Assert.InRange(GameServerService.GetServerTime() - PlayerPrefs.GetInt(PlayerPrefKeys.SESSION_TIMESTAMP), 0, 1);
            AppHub.eventDispatcher.Dispatch(BaseEvents.ON_RESUME);
            Assert.True(EngineLoop.RunUntil(() => resumed, 30f));
            // A resume inside the time-out must not also fire the time-out, and the main menu must
            // stay on the main layer.
            Assert.False(reloading);
            Assert.Equal(View.MainMenu, AppHub.viewManager.GetViewOnLayer(Layer.Main));

            // Minimized one second longer than the manifest's time-out.
            AppHub.eventDispatcher.Dispatch(BaseEvents.ON_MINIMIZE);
            long timeout = SquashManifest.Instance.gameSettings.sessionTimeoutTime;
            // Backdating the stamp stands in for a long absence. With a time-out of 600 and a
            // stamp of 1000, the stamp becomes 399, so at resume at least 601 seconds seem to have
            // passed.
            PlayerPrefs.SetInt(PlayerPrefKeys.SESSION_TIMESTAMP, PlayerPrefs.GetInt(PlayerPrefKeys.SESSION_TIMESTAMP) - (int)timeout - 1);
            AppHub.eventDispatcher.Dispatch(BaseEvents.ON_RESUME);
            Assert.True(EngineLoop.RunUntil(() => reloading, 10f));
            // The loading screen and the login view are awaited in that order, since each RunUntil
            // starts only after the previous one returns.
            Assert.True(EngineLoop.RunUntil(() => AppHub.viewManager.GetViewOnLayer(Layer.Main) == View.LoadingScreen, 10f));
            Assert.True(EngineLoop.RunUntil(() => AppHub.viewManager.GetViewOnLayer(Layer.Main) == View.LoginView, 60f));
        }

        [Fact]
        public void ARestartedSessionGivesTheManifestTheUserTypesDeterminedInIt()
        {
            using StandInServers servers = TestDevice.StartToTheMainMenu();
            // A fresh guest from the start-up is classed "new_guest" before any change.
            Assert.Equal(new[] { "new_guest", UserTypeManager.DEFAULT_TYPE }, Manifest.Instance.userTypes);
            bool loaded = false;
            AppHub.eventDispatcher.AddListener(LoadingEvents.LOADING_COMPLETE, o => loaded = true);

            // Rich from here on: the restart's user types follow.
            Jalnodor.UnfuddleSystem.Unfuddle.CommandHandler("set inv.coins.600");
            // FORCE_SESSION_TIMEOUT restarts at once, without the minimize and resume timing.
            AppHub.eventDispatcher.Dispatch(BaseEvents.FORCE_SESSION_TIMEOUT);
            // LOADING_COMPLETE marks the end of the restart's loading, by which point the manifest
            // holds the types determined during it.
            Assert.True(EngineLoop.RunUntil(() => loaded, 60f));
            Assert.Equal(new[] { "big_spender", UserTypeManager.DEFAULT_TYPE }, Manifest.Instance.userTypes);
        }

        [Fact]
        public void AManifestMinimumVersionAboveTheGamesOpensTheForcedUpdateAndStopsTheLoading()
        {
            // The edit must come before StartTheGame, because the servers serve the edited file
            // named by the environment variable.
            ServeTheManifestWith(squash => squash["forceUpdate"] = new JsonObject { ["minimumVersion"] = "9.0.0.0" });
            try
            {
                using StandInServers servers = TestDevice.StartTheGame();
                // The view manager is checked for null because the game is still starting when
                // polling begins.
                Assert.True(EngineLoop.RunUntil(() => AppHub.viewManager != null && AppHub.viewManager.GetViewOnLayer(Layer.Main) == View.ForceUpdateView, 30f));
                // An always-false condition just runs five seconds of frames, to show that loading
                // does not move on past the forced-update view.
                EngineLoop.RunUntil(() => false, 5f);
                Assert.Equal(View.ForceUpdateView, AppHub.viewManager.GetViewOnLayer(Layer.Main));
                // Still logged out means the loading stopped before the login step.
                Assert.False(GameServerService.IsLoggedIn());
            }
            finally
            {
                // Clearing the variable in finally restores the stock manifest for later tests
                // even when an assert above fails.
                Environment.SetEnvironmentVariable(ManifestService.FileVariable, null);
            }

            // The rule against the game's version 1.3.0.1: parts compared from the first, the first
            // that differs decides; a minimum with another number of parts passes a debug build.
            foreach (var (minimum, needed) in new[] { ("1.3.0.2", true), ("1.2.9.9", false), ("1.3.0.1", false), ("1.4", false) })
            {
                // A new dispatcher for each case keeps listeners from earlier cases from setting
                // this case's flag.
                AppHub.SetEventDispatcher(new EventDispatcher());
                bool forced = false;
                AppHub.eventDispatcher.AddListener(BaseEvents.FORCE_UPDATE_NEEDED, o => forced = true);
                SquashManifest.UpdateManifestInstance(new SquashManifest { forceUpdate = new ForceUpdateConfig { minimumVersion = minimum } }, false, null, false);
                // The command compares the game's version with the manifest minimum and dispatches
                // FORCE_UPDATE_NEEDED when an update is needed.
                new OnCheckForForceUpdateCommand().Execute(null);
                Assert.Equal(needed, forced);
            }
        }

        [Fact]
        public void AGameServerThatStopsAnsweringBringsTheErrorViewWhoseRetryAfterTheAutomaticOnesGoesBackToPlay()
        {
            // No using here: the servers are stopped by hand, and their port is kept so a new
            // server can take the same address later.
            StandInServers servers = TestDevice.StartToTheMainMenu();
            int port = servers.Port;
            servers.Stop();
            // The quick match (first in the menu) asks the stopped server for a match.
            Assert.True(Jalnodor.Host.Player.Tap("Content/MenuButton"));
            // RunUntil keeps calling Tap, which returns false until the play button exists.
            Assert.True(EngineLoop.RunUntil(() => Jalnodor.Host.Player.Tap("PreviewListScreen/PlayButton"), 20f));
            Assert.True(EngineLoop.RunUntil(() => AppHub.viewManager.GetViewOnLayer(Layer.Main) == View.ErrorView, 30f));
            // The retry button stays hidden while the automatic retries are still running.
            Assert.DoesNotContain(Jalnodor.Host.Player.Buttons(), b => b.EndsWith("RetryButton"));
            // The manifest's five waits (1, 2, 3, 5 and 8 s) retry on their own before the button shows.
            Assert.True(EngineLoop.RunUntil(() => Jalnodor.Host.Player.Buttons().Any(b => b.EndsWith("ErrorView/Normal/RetryButton")), 60f));

            using StandInServers again = StandInServers.Start(port);
            Assert.True(Jalnodor.Host.Player.Tap("RetryButton"));
            // The pattern match also rejects a null view, so only a real view other than the error
            // view passes.
            Assert.True(EngineLoop.RunUntil(() => AppHub.viewManager.GetViewOnLayer(Layer.Main) is View view && view != View.ErrorView, 30f));
        }

        [Fact]
        public void ASyncWhosePartFailsEndsThereSoTheNextSyncRunsEachPartOnce()
        {
            using StandInServers servers = TestDevice.StartToTheMainMenu();
            // As InGameView does: the failure reaches no error view, whose retries would sync as well.
            AppHub.commandBinder.Unbind(Jalnodor.Squash.Services.GameServer.GameServerEvents.ERROR);
            // Port 0 makes the system pick a free port; once the listener stops, nothing listens
            // there, so requests to that address fail.
            var probe = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            probe.Start();
            string closedPort = "http://127.0.0.1:" + ((System.Net.IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            bool dropAfterInventory = false, failed = false, synced = false;
            int inventorySyncs = 0;
            AppHub.eventDispatcher.AddListener(LoadingEvents.LOADING_PART_COMPLETED, o =>
            {
                // Once the inventory part reports done, the loopback host is redirected to the
                // closed port, so only the parts after it fail.
                if (dropAfterInventory && o is Jalnodor.Squash.Services.GameServer.SyncPlayerInventoryCommand) HostMap.Set("127.0.0.1", closedPort);
            });
            AppHub.eventDispatcher.AddListener(Jalnodor.Squash.Services.GameServer.GameServerEvents.ERROR, o => failed = true);
            AppHub.eventDispatcher.AddListener(PlayerStorageEvents.SYNC_ALL_COMPLETE, o => synced = true);
            // Counting inventory syncs shows whether the second sync runs that part exactly once.
            AppHub.eventDispatcher.AddListener(PlayerStorageEvents.SYNC_INVENTORY, o => inventorySyncs++);
            // A sync that fails, then the next one with the network back, which runs each part once.
            void SyncFailsThenSyncsOnce()
            {
                // Both flags are reset on every run, because the helper runs twice.
                failed = synced = false;
                AppHub.eventDispatcher.Dispatch(PlayerStorageEvents.SYNC_ALL);
                Assert.True(EngineLoop.RunUntil(() => failed, 30f));
                // A failed part ends the sync before SYNC_ALL_COMPLETE is dispatched.
                Assert.False(synced);
                HostMap.Set("127.0.0.1", servers.BaseUrl);
                dropAfterInventory = false;
                // The network is restored and the counter cleared before the second sync, so only
                // that sync's inventory runs are counted.
                inventorySyncs = 0;
                AppHub.eventDispatcher.Dispatch(PlayerStorageEvents.SYNC_ALL);
                Assert.True(EngineLoop.RunUntil(() => synced, 30f));
                Assert.Equal(1, inventorySyncs);
            }

            // The finally removes the loopback mapping however the test ends.
            try
            {
                // The profile part fails: the network is down from the start.
                HostMap.Set("127.0.0.1", closedPort);
                SyncFailsThenSyncsOnce();
                // The experience part fails: the network drops once the inventory part is done.
                dropAfterInventory = true;
                SyncFailsThenSyncsOnce();
            }
            finally
            {
                // Later tests' servers are on other ports of this host.
                ((System.Collections.Generic.Dictionary<string, string>)typeof(HostMap).GetField("s_Map", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).GetValue(null)).Remove("127.0.0.1");
            }
        }

        [Fact]
        public void MinimizingSchedulesEachManifestNotificationMovedIntoItsWindowAndTheCoinNoteAtTheRefillsEndAndResumingClearsThem()
        {
            // A one-hour window that the time now is outside of: after noon it opens at 01:00, before noon at 13:00.
            int opens = DateTime.Now.Hour >= 12 ? 1 : 13;
            ServeTheManifestWith(squash =>
            {
                // At 15:00 the window is 01:00 to 02:00, and at 09:00 it is 13:00 to 14:00, so the
                // current time always falls outside it.
                squash["notifications"]["minimumShowTime"] = opens + ":00";
                squash["notifications"]["maximumShowTime"] = (opens + 1) + ":00";
            });
            var logged = new System.Collections.Generic.List<string>();
            Application.LogCallback log = (text, stack, type) => logged.Add(text);
            Application.logMessageReceived += log;
            // VERBOSE makes Push log each scheduled notification, and the test reads the scheduled
            // dates from those log lines.
            Jalnodor.Libraries.Magic.Push.Push.VERBOSE = true;
            try
            {
                using StandInServers servers = TestDevice.StartToTheMainMenu();
                AppHub.playerStorage.Inventory.SetItem(InventoryType.COINS, 0);
                // With zero coins, UpdateRefill starts a refill, which gives GetTimeTillFull a
                // value for the coin note.
                AppHub.freemiumModel.UpdateRefill();
                // now is read just before scheduling, so the expected dates land within the
                // one-second tolerance.
                DateTime now = DateTime.Now;
                long tillFull = AppHub.freemiumModel.GetTimeTillFull();
                // Clearing the log leaves only the lines written by the pause to parse.
                logged.Clear();

                EngineLoop.SendApplicationPause(true);
                // The regex captures the date, the time and the message. ToDictionary keys on the
                // message and throws if two notes share one.
                var scheduled = logged.Select(l => System.Text.RegularExpressions.Regex.Match(l, "Scheduling a notification with the following info: Date: (.+) @ (.+), Title: Play, Message: (.+)</b>"))
                    .Where(m => m.Success).ToDictionary(m => m.Groups[3].Value, m => DateTime.Parse(m.Groups[1].Value + " " + m.Groups[2].Value));
                Assert.Equal(3, scheduled.Count);
                foreach (LocalNotification note in SquashManifest.Instance.notifications.local)
                {
                    // The coin note is due when the refill is full; every other note is due after
                    // its timeAway in seconds.
                    DateTime due = now.AddSeconds(note.tag == "COIN_NOTE_TAG" ? tillFull : note.timeAway);
                    // A note is moved to the window's opening hour. With opens 1, a note due at
                    // 15:40 moves to 01:00 the next day; with opens 13, a note due at 00:30 moves
                    // to 13:00 the same day.
                    DateTime moved = due.Date.AddHours(due.Hour < opens ? opens : opens + 24);
                    Assert.InRange(scheduled[note.description], moved.AddSeconds(-1), moved.AddSeconds(1));
                }
                // Pausing must schedule the notes without cancelling them; only the resume below
                // cancels.
                Assert.DoesNotContain(logged, l => l.Contains("Cancelling local notifications"));

                EngineLoop.SendApplicationPause(false);
                Assert.Contains(logged, l => l.Contains("Cancelling local notifications"));
            }
            finally
            {
                // The log handler is removed so later tests do not keep adding to this list.
                Application.logMessageReceived -= log;
                Environment.SetEnvironmentVariable(ManifestService.FileVariable, null);
            }
        }

        /// <summary>The servers started next serve the stand-in manifest with its "squash" section edited (STANDIN_MANIFEST names the edited copy).</summary>
        private static void ServeTheManifestWith(Action<JsonNode> edit)
        {
            JsonNode manifest = JsonNode.Parse(File.ReadAllText(Path.Combine(Path.GetDirectoryName(typeof(StandInServers).Assembly.Location), "data", "manifest.json")));
            // The edit changes the squash node in place, so its changes show up when the whole
            // manifest is serialized.
            edit(manifest["squash"]);
            string file = Path.GetTempFileName();
            File.WriteAllText(file, manifest.ToJsonString());
            // The temp file's path is what the variable names, and it stays set until a test
            // clears it.
            Environment.SetEnvironmentVariable(ManifestService.FileVariable, file);
        }
    }
}
