using System.Linq;
using Jalnodor.Libraries.Magic;
using Jalnodor.Libraries.Magic.Analytics;
using StandIn.Servers;
using UnityEngine;
using Xunit;

namespace Jalnodor.Tests
{
    /// <summary>The libraries' jobs that talk to a server, against the in-process stand-in servers.</summary>
    public class ServerJobsTests
    {
        public ServerJobsTests()
        {
            // Reset runs before InitializeMagic, so the Magic, Manifest and AnalyticsAPI statics
            // it clears are set up again only by this test's calls.
            TestDevice.Reset();
            TestDevice.LoadHive();
            Magic.InitializeMagic("game", "dev-token", "prod-token");
        }

        [Fact]
        public void ManifestCheckFetchesCachesAndServesTheNewManifest()
        {
            using StandInServers servers = StandInServers.Start();
            HostMap.Set("*", servers.BaseUrl);
            var manifest = new Manifest();
            bool completed = false, error = true, changed = false;
            // error starts true, so it reads false only if the handler ran and reported no error.
            manifest.ManifestCheckCompleted += (m, e, reason, c) => { completed = true; error = e; changed = c; };
            manifest.PreInitialize();
            // A new device has nothing saved yet, so PreInitialize finds no manifest.
            Assert.False(manifest.hasManifest);

            manifest.Initialize(TestDevice.CoroutineRunner());
            // RunUntil steps the engine loop until the condition holds or 20 seconds pass, and
            // returns false on timeout.
            Assert.True(EngineLoop.RunUntil(() => completed, 20f));

            Assert.False(error);
            Assert.True(changed);
            Assert.Equal(servers.BaseUrl + "/v2/magic.php", manifest.GetValue("", "analytics", "analyticsurl"));
            Assert.Equal(servers.Manifest.Hash, PlayerPrefs.GetString("Jalnodor.Libraries.Magic.Manifest.Hash"));
            Assert.NotNull(manifest.currentServerTimestamp);

            // The next launch reads the saved manifest, and the server finds it unchanged.
            TestDevice.ClearStatic(typeof(Manifest), "_instance");
            // Reloaded so that the relaunch reads the hash and manifest the first launch saved.
            PlayerPrefs.Reload();
            var relaunched = new Manifest();
            completed = false;
            relaunched.ManifestCheckCompleted += (m, e, reason, c) => { completed = true; error = e; changed = c; };
            relaunched.PreInitialize();
            relaunched.Initialize(TestDevice.CoroutineRunner());
            // Already true before the check completes, because the first launch's saved manifest
            // is read.
            Assert.True(relaunched.hasManifest);
            Assert.True(EngineLoop.RunUntil(() => completed, 20f));
            Assert.False(error);
            Assert.False(changed);
        }

        /// <summary>Runs frames with the analytics ticked each frame, as its host forwards Update and LateUpdate.</summary>
        private static bool RunAnalytics(AnalyticsAPI analytics, System.Func<bool> condition, int frames = 200)
        {
            // Stops early once the condition holds, so at most frames iterations run.
            for (int i = 0; i < frames && !condition(); i++)
            {
                analytics.Update();
                EngineLoop.Step();
                analytics.LateUpdate();
                // Lets real time pass between frames so that requests in flight can be answered.
                System.Threading.Thread.Sleep(5);
            }
            // Checked once more, so a condition met on the last frame still counts.
            return condition();
        }

        [Fact]
        public void AnalyticsSendsQueuedEventsInABatch()
        {
            using StandInServers servers = StandInServers.Start();
            HostMap.Set("*", servers.BaseUrl);
            LibrariesTests.StartManifestFromCache("{\"analytics\": {\"enabled\": true}}");
            var analytics = new AnalyticsAPI();
            analytics.PreInitialize();
            analytics.Initialize(TestDevice.CoroutineRunner());

            analytics.SendAnalyticsEvent("level_up", "progress", "xp", null, "5");
            // The wait below expects the pause to bring the queued events and an "esess" event to
            // the server.
            analytics.OnApplicationPause(true);
            Assert.True(RunAnalytics(analytics, () => servers.Analytics.Events.Any(e => (string)e["n"] == "esess")));
            string[] sent = servers.Analytics.Events.Select(e => (string)e["n"]).ToArray();
            Assert.Contains("fl", sent);
            Assert.Contains("level_up", sent);
            // Fewer batches than events means at least one batch carried several events.
            Assert.True(servers.AnalyticsBatches.Count < sent.Length);
            // Five more frames give the library time to update its saved pending events after the
            // send.
            RunAnalytics(analytics, () => false, 5);
            Assert.DoesNotContain("level_up", PlayerPrefs.GetString("Jalnodor.Libraries.Magic.Analytics.PendingEvents"));
        }
    }
}
