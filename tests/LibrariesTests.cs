/*
 * Drives the game's start-up libraries on a test device: the hive's queue of start-up steps,
 * catalog sprite lookup, analytics events kept across a restart, and push registration.
 * RecordingDrone writes into one static Log shared by all its instances and reports progress each
 * frame, so the hive test can check both the order of the steps and that progress never goes down.
 * TestBeltezaHost sends BELTEZA's logging to Debug and runs its coroutines on TestDevice's runner.
 * The analytics and push tests start a Manifest from a seeded cache first and only then
 * AnalyticsAPI, and read queued events back from PlayerPrefs.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BELTEZA;
using BELTEZA.Catalogs;
using Jalnodor.Libraries.Magic;
using Jalnodor.Libraries.Magic.Analytics;
using Jalnodor.Libraries.Magic.Push;
using Nucleus.Hive;
using UnityEngine;
using UnityEngine.iOS;
using Xunit;

namespace Jalnodor.Tests
{
    /// <summary>A start-up step that logs when it starts and ends, taking a few frames.</summary>
    public class RecordingDrone : HiveDrone
    {
        /// <summary>
        /// Static, so it outlives any one drone and any one test; the hive test clears it before
        /// loading the hive.
        /// </summary>
        public static readonly List<string> Log = new List<string>();
        /// <summary>
        /// Set on the loaded hive's drones; the hive test's expected log shows the labels "first"
        /// and "second".
        /// </summary>
        [SerializeField] private string m_Label;
        [SerializeField] private int m_Frames;
        private float m_Progress;

        public override float processProgress { get { return m_Progress; } }

        public override IEnumerator ProcessNode(bool isRetrying)
        {
            Log.Add(m_Label + " start");
            // Progress is i / m_Frames before each yielded frame. With 4 frames it reads 0, 0.25,
            // 0.5 and 0.75, then becomes 1 after the loop. With 0 frames the loop is skipped and
            // progress goes straight to 1 in the first call.
            for (int i = 0; i < m_Frames; i++) { m_Progress = (float)i / m_Frames; yield return null; }
            m_Progress = 1f;
            Log.Add(m_Label + " end");
        }
    }

    /// <summary>What the game hands BELTEZA: its log and coroutine host.</summary>
    public class TestBeltezaHost : IMARCallbacks
    {
        public void LogError(string error) { Debug.LogError(error); }
        public void LogWarning(string warning) { Debug.LogWarning(warning); }
        public void Log(string note) { Debug.Log(note); }
        /// <summary>
        /// CoroutineRunner() returns a function, which is called at once with the routine, so
        /// BELTEZA's coroutines advance on the test's engine loop.
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator routine) { return TestDevice.CoroutineRunner()(routine); }
        public void OnDownloadFailed(string name, string url, string error) { }
    }

    public class LibrariesTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test begins on a freshly reset
        /// device.
        /// </summary>
        public LibrariesTests() { TestDevice.Reset(); }

        [Fact]
        public void HiveRunsItsDronesInDependencyOrderAndReportsProgressAndCompletion()
        {
            RecordingDrone.Log.Clear();
            HiveManager hive = TestDevice.LoadHive();
            var progress = new List<float>();
            int completions = 0;
            hive.onProcessProgressUpdated += p => progress.Add(p);
            hive.onInitializationComplete += () => completions++;

            // Runtime initializers run before the loop is stepped. RunUntil then waits up to 10
            // seconds for the queue, and two more frames let late handlers run before anything is
            // counted.
            EngineLoop.RunRuntimeInitializers();
            Assert.True(EngineLoop.RunUntil(() => hive.queueComplete, 10f));
            EngineLoop.Run(2);

            Assert.Equal(new[] { "first start", "first end", "second start", "second end" }, RecordingDrone.Log);
            Assert.Equal(1, completions);
            Assert.Equal(1f, progress.Last());
            // Zip pairs each value with the next one. For example [0, 0.5, 0.5, 1] gives the pairs
            // (0,0.5), (0.5,0.5) and (0.5,1), which all pass; any drop would fail the test.
            Assert.True(progress.Zip(progress.Skip(1), (a, b) => b >= a).All(x => x));
            Assert.Equal("1.2.3", Magic.gameVersion);
        }

        [Fact]
        public void CatalogResourceNameResolvesToTheSpriteOfTheActivePackage()
        {
            // The "HD" package decides which sprite variant the lookup returns, which is why the
            // sprite name carries the _HD suffix.
            BELTEZAHub.Init("HD", false, new TestBeltezaHost());

            Sprite sprite = CatalogUtility.GetResourceByName("ButtonIcon_RetryIcon");

            Assert.NotNull(sprite);
            Assert.Equal("ButtonIcon_RetryIcon_HD", sprite.name);
            Assert.Null(CatalogUtility.GetResourceByName("ButtonIcon_NoSuchIcon", false));
        }

        /// <summary>
        /// Writes a hash into PlayerPrefs and the manifest JSON into persistentDataPath under fixed
        /// keys, so that Manifest finds a cached copy. autoCheckOnLaunch is off. PreInitialize runs
        /// before Initialize.
        /// </summary>
        internal static Manifest StartManifestFromCache(string manifestJson)
        {
            PlayerPrefs.SetString("Jalnodor.Libraries.Magic.Manifest.Hash", "cached-hash");
            File.WriteAllText(Path.Combine(Application.persistentDataPath, "Jalnodor.Libraries.Magic.Manifest"), manifestJson);
            var manifest = new Manifest { autoCheckOnLaunch = false };
            manifest.PreInitialize();
            manifest.Initialize(TestDevice.CoroutineRunner());
            return manifest;
        }

        private static AnalyticsAPI StartAnalytics()
        {
            // With canSendEvents false, events stay queued on the device, where the test reads
            // them from PlayerPrefs.
            var analytics = new AnalyticsAPI { canSendEvents = false };
            analytics.PreInitialize();
            analytics.Initialize(TestDevice.CoroutineRunner());
            return analytics;
        }

        [Fact]
        public void AnalyticsEventsAreQueuedAndSavedAcrossARestart()
        {
            TestDevice.LoadHive();
            Magic.InitializeMagic("game", "dev-token", "prod-token");
            StartManifestFromCache("{\"analytics\": {\"enabled\": true}}");
            AnalyticsAPI analytics = StartAnalytics();

            analytics.SendAnalyticsEvent("level_up", "progress", "xp", null, "5", "p1");
            // The saved queue is checked only after both Update and LateUpdate have run.
            analytics.Update();
            analytics.LateUpdate();

            string saved = PlayerPrefs.GetString("Jalnodor.Libraries.Magic.Analytics.PendingEvents");
            Assert.Contains("\"level_up\"", saved);
            Assert.Contains("\"fl\"", saved);

            // A new launch: the libraries start again from what the device kept.
            TestDevice.ClearStatic(typeof(Manifest), "_instance");
            TestDevice.ClearStatic(typeof(AnalyticsAPI), "_instance");
            PlayerPrefs.Reload();
            StartManifestFromCache("{\"analytics\": {\"enabled\": true}}");
            // Only LateUpdate runs. The queue still holds the event, including "p1", the last
            // argument given to SendAnalyticsEvent.
            StartAnalytics().LateUpdate();

            string reloaded = PlayerPrefs.GetString("Jalnodor.Libraries.Magic.Analytics.PendingEvents");
            Assert.Contains("\"level_up\"", reloaded);
            Assert.Contains("\"p1\"", reloaded);
        }

        [Fact]
        public void PushRegistersWithTheDeviceAndSendsItsTokenToAnalytics()
        {
            TestDevice.LoadHive();
            StartManifestFromCache("{\"analytics\": {\"enabled\": true}}");
            AnalyticsAPI analytics = StartAnalytics();
            // Registrations are cleared so that Single() sees only this request. One notification
            // is scheduled so that the cancel step has something to remove.
            NotificationServices.Registrations.Clear();
            NotificationServices.ScheduledLocalNotifications.Add(new LocalNotification());

            Push.RequestNotificationRights();
            // The token is set after the request, and the two frames let the push code pick it up.
            // The queued events are then expected to hold the two bytes as the text "ab01".
            NotificationServices.deviceToken = new byte[] { 0xAB, 0x01 };
            EngineLoop.Run(2);
            Push.CancelLocalNotifications();
            analytics.LateUpdate();

            // One registration is expected, for alert, badge and sound, with the flag true.
            Assert.Equal((NotificationType.Alert | NotificationType.Badge | NotificationType.Sound, true), NotificationServices.Registrations.Single());
            Assert.Empty(NotificationServices.ScheduledLocalNotifications);
            Assert.Null(Push.TokenReciever);
            Assert.Contains("\"ab01\"", PlayerPrefs.GetString("Jalnodor.Libraries.Magic.Analytics.PendingEvents"));
        }
    }
}
