using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Jalnodor.EventSystem;
using Jalnodor.Libraries.Magic;
using Jalnodor.Libraries.StoreFront;
using Jalnodor.Squash;
using Jalnodor.Squash.Configurations;
using Jalnodor.Squash.Game;
using Jalnodor.Squash.Services.Analytics;
using Jalnodor.Squash.Services.ViewManager;
using StandIn.Servers;
using UnityEngine;
using Object = UnityEngine.Object;
using Xunit;

// The engine stand-in is one process-wide player loop, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Jalnodor.Tests
{
    /// <summary>Gives each test a new device: empty PlayerPrefs and data folder, no scene objects, no library singletons.</summary>
    public static class TestDevice
    {
        public static void Reset()
        {
            string dir = Path.Combine(Path.GetTempPath(), "jalnodor-tests", Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", Path.Combine(dir, "persistent"));
            Environment.SetEnvironmentVariable("UNITY_TEMPORARY_CACHE_PATH", Path.Combine(dir, "cache"));
            PlayerPrefs.Reload();
            EngineLoop.Reset();
            EngineLoop.FixedFrameTime = 0.1f;
            ClearStatic(typeof(Jalnodor.Libraries.Magic.Manifest), "_instance");
            ClearStatic(typeof(Jalnodor.Libraries.Magic.Analytics.AnalyticsAPI), "_instance");
            ClearStatic(typeof(Jalnodor.Libraries.Magic.Magic), "_jalnodorID");
            ClearStatic(typeof(Jalnodor.Libraries.Magic.Magic), "_checkedCachedMID");
            Jalnodor.Libraries.Magic.Magic.analytics = null;
            Nucleus.DependencyQueue.BaseQueue.queues.Clear();
            Nucleus.Hive.HiveManager.m_Instance = null;
            ClearStatic(typeof(Jalnodor.Squash.Game.MatchManager), "_instance");
            ClearStatic(typeof(Jalnodor.Player.UserDataModel), "_instance");
            ClearStatic(typeof(Jalnodor.Libraries.StoreFront.StoreFront), "m_Instance");
            // BELTEZA as a new process has it: not yet set up, so the start sets it up with its asset bundles.
            ClearStatic(typeof(BELTEZA.BELTEZAHub), "m_WasInit");
            ClearStatic(typeof(BELTEZA.BELTEZAHub), "m_BundleLoader");
            // No bank upload left in flight by an earlier test.
            ClearStatic(typeof(Jalnodor.Squash.Services.GameServer.SyncPlayerInventoryCommand), "_isSendingBankrollUpdates");
            // No automatic retries used up by an earlier test's error view.
            Jalnodor.Squash.Game.ErrorView.ResetRetryCount();
            // The game server client: no session, nothing queued or in flight from an earlier test.
            Jalnodor.GameServer.Services.GameServerService.RequireReinitialize();
            foreach (string field in new[] { "_SESSION", "_currentRequest", "_REQUEST_IN_PROGRESS", "_SERVER_TIME", "_DEVICE_TIME" })
                ClearStatic(typeof(Jalnodor.GameServer.Services.GameServerService), field);
            typeof(Jalnodor.GameServer.Services.GameServerService).GetField("_NONCE", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, string.Empty);
            ((System.Collections.Generic.Queue<Jalnodor.Http.Requests.AbstractHttpRequest>)typeof(Jalnodor.GameServer.Services.GameServerService)
                .GetField("httpRequestQueue", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null)).Clear();
        }

        /// <summary>A new device before the start: what Reset clears, no loaded assets, no Chronos, no language loaded, no squash manifest made.</summary>
        public static void NewStart()
        {
            Reset();
            ForgetLoadedAssets();
            ClearStatic(typeof(Chronos.ChronosManager), "_instance");
            WelcomeScreenConfig.RATE_ME_OPENED_THIS_SESSION = false;
            // No language loaded nor kept by the downloader, so that the start loads it anew.
            if (Jalnodor.Services.Localization.LocalizationManager.hasLoadedALanguage) Jalnodor.Services.Localization.LocalizationManager.Reset();
            // The squash manifest's statics are set back with a manifest instance present, as its type initializer reads it.
            new Jalnodor.Libraries.Magic.Manifest().PreInitialize();
            ClearStatic(typeof(Jalnodor.Squash.Configurations.SquashManifest), "HasSquashManifestBeenMade");
            ClearStatic(typeof(Jalnodor.Squash.Configurations.SquashManifest), "onManifestInstanceUpdate");
            ClearStatic(typeof(Jalnodor.Libraries.Magic.Manifest), "_instance");
        }

        /// <summary>The start on the player loop against new stand-in servers: a new device, the servers for every host the game names, the scene.</summary>
        public static StandInServers StartTheGame()
        {
            NewStart();
            // No view manager left from an earlier test, so a wait for a view sees the one this start sets up.
            ClearStatic(typeof(AppHub), "_viewManager");
            StandInServers servers = StandInServers.Start();
            HostMap.Set("*", servers.BaseUrl);
            Jalnodor.Host.Program.SetUpScene();
            return servers;
        }

        /// <summary>
        /// Does the start's part for a test of the game's services: a new device, Magic, the stand-in
        /// servers, the event dispatcher, command binder and analytics on AppHub, and the manifest
        /// checked on the stand-in server and handed on as SquashInitializer hands its "squash" section.
        /// </summary>
        public static StandInServers StartServices()
        {
            Reset();
            LoadHive();
            Magic.InitializeMagic("game", "dev-token", "prod-token");
            foreach (string field in new[] { "_viewManager", "_storeFront", "_freemiumModel" })
                ClearStatic(typeof(AppHub), field);

            StandInServers servers = StandInServers.Start();
            HostMap.Set("*", servers.BaseUrl);
            var dispatcher = new EventDispatcher();
            AppHub.SetEventDispatcher(dispatcher);
            AppHub.SetCommandBinder(new CommandBinder(dispatcher));
            AppHub.SetAnalyticsManager(new SquashAnalytics());

            var manifest = new Manifest();
            bool checkedManifest = false;
            manifest.ManifestCheckCompleted += (m, error, reason, changed) =>
            {
                SquashManifest.UpdateManifestInstance(manifest.GetValue<SquashManifest>(new SquashManifest(), "squash"), error, reason, changed);
                checkedManifest = true;
            };
            manifest.PreInitialize();
            ClearStatic(typeof(SquashManifest), "onManifestInstanceUpdate");
            manifest.Initialize(CoroutineRunner());
            Assert.True(EngineLoop.RunUntil(() => checkedManifest, 20f));
            return servers;
        }

        /// <summary>A new player storage and the store front from the manifest, on AppHub, as the start sets them up.</summary>
        public static void SetUpStoreFront()
        {
            var storage = new SquashPlayerStorageModel();
            AppHub.SetPlayerStorageModel(storage);
            new StoreFront(CoroutineRunner()).SetInstance();
            StoreFront.Instance.InitializeFromManifest();
            AppHub.SetStoreFront(StoreFront.Instance);
            AppHub.storeFront.playerInventory = storage;
        }

        /// <summary>From the start on the player loop: the player's taps on the age gate (January, an adult's year, continue), then the guest login, up to the main menu.</summary>
        public static void ToTheMainMenu()
        {
            Assert.True(EngineLoop.RunUntil(() => Object.FindObjectOfType<AgeGateScreen>() != null && !Object.FindObjectOfType<AgeGateScreen>().IsTransitioning(), 60f));
            foreach (string tap in new[] { "Month", "01", "Year", "1990", "Continue" })
                Assert.True(EngineLoop.RunUntil(() => Jalnodor.Host.Player.Tap(tap), 5f));
            Assert.True(EngineLoop.RunUntil(() => Object.FindObjectOfType<LoginView>() != null && !Object.FindObjectOfType<LoginView>().IsTransitioning(), 30f));
            Assert.True(Jalnodor.Host.Player.Tap("GuestButton"));
            Assert.True(EngineLoop.RunUntil(() => AppHub.viewManager.GetViewOnLayer(Jalnodor.Squash.Services.ViewManager.Layer.Main) == Jalnodor.Squash.Services.ViewManager.View.MainMenu
                && !Object.FindObjectOfType<MenuView>().IsTransitioning(), 60f));
        }

        /// <summary>The start as StartTests takes it: age gate, guest login, main menu.</summary>
        public static StandInServers StartToTheMainMenu()
        {
            StandInServers servers = StartTheGame();
            ToTheMainMenu();
            return servers;
        }

        /// <summary>Whether the view is on screen and not moving in or out.</summary>
        public static bool Shown<T>() where T : SquashView
        {
            T view = Object.FindObjectOfType<T>();
            return view != null && view.isActiveAndEnabled && !view.IsTransitioning();
        }

        /// <summary>The main menu's quick match button (its action body names the button "quick_match").</summary>
        public static ButtonController QuickMatchButton()
        {
            var model = typeof(ButtonController).GetField("buttonModel", BindingFlags.Instance | BindingFlags.NonPublic);
            return Object.FindObjectsOfType<ButtonController>().FirstOrDefault(b => b.isActiveAndEnabled
                && (model.GetValue(b) as ButtonModel)?.buttonAction?.body is { } body && body.TryGetValue("buttonId", out object id) && (string)id == "quick_match");
        }

        /// <summary>Sets a private static back to its default, as a new process would have it.</summary>
        public static void ClearStatic(Type type, string field)
        {
            FieldInfo f = type.GetField(field, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
            f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
        }

        /// <summary>Starts coroutines on a scene object, as the host hands its StartCoroutine to the libraries.</summary>
        public static Func<System.Collections.IEnumerator, Coroutine> CoroutineRunner()
        {
            return new GameObject("Host").AddComponent<MonoBehaviour>().StartCoroutine;
        }

        /// <summary>Drops the assets Resources has loaded, so that the next load reads them anew, as in a new process.</summary>
        public static void ForgetLoadedAssets()
        {
            ((System.Collections.IDictionary)typeof(Resources).GetField("s_Loaded", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null)).Clear();
        }

        /// <summary>Loads the test Hive, which Magic reads the game version from.</summary>
        public static Nucleus.Hive.HiveManager LoadHive()
        {
            ForgetLoadedAssets();
            return Resources.Load<Nucleus.Hive.HiveManager>("Test/Hive");
        }
    }
}
