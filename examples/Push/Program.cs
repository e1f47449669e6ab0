// The push example: what an app that uses the push library (003) does, and no more. It starts the
// stand-in servers and points the hosts the libraries name at them, starts Magic, its manifest and
// analytics, asks for notification rights (the device stand-in hands back a token, which
// PushTokenReciever sends to analytics as "pntoken"), schedules two local notifications, deregisters
// one and an id never registered, clears and cancels them, and goes to the background, which makes
// analytics send what it holds. It prints what the device stand-in was asked and each analytics batch
// the stand-in server received.
using System;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using Jalnodor.Libraries.Magic;
using Jalnodor.Libraries.Magic.Analytics;
using Jalnodor.Libraries.Magic.Push;
using StandIn.Servers;
using UnityEngine;
using UnityEngine.iOS;

namespace Jalnodor.PushExample
{
    /// <summary>The app's scene object: it runs the libraries' coroutines and hands analytics the frame and pause callbacks.</summary>
    public class App : MonoBehaviour
    {
        public AnalyticsAPI analytics;

        void Update() { if (analytics != null) analytics.Update(); }
        void LateUpdate() { if (analytics != null) analytics.LateUpdate(); }
        void OnApplicationPause(bool paused) { if (analytics != null) analytics.OnApplicationPause(paused); }
    }

    public static class Program
    {
        public static void Main()
        {
            // The stand-in servers start empty, so by default each run is a new device as well.
            if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH")))
            {
                string device = Path.Combine(Path.GetTempPath(), "jalnodor-push", Guid.NewGuid().ToString("N"));
                Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", Path.Combine(device, "persistent"));
                Environment.SetEnvironmentVariable("UNITY_TEMPORARY_CACHE_PATH", Path.Combine(device, "cache"));
            }

            using StandInServers servers = StandInServers.Start();
            servers.Served += (request, status) =>
            {
                Console.WriteLine("[Server] " + request.Method + " " + request.Path + " -> " + status);
                if (request.Path == "/v2/magic.php" && request.Json?["events"] is JsonArray events)
                    foreach (JsonNode e in events)
                        Console.WriteLine("[Analytics]   received " + e["n"] + (e["v"] != null ? " v=" + e["v"] : "") + (e["st1"] != null ? " st1=" + e["st1"] : ""));
            };
            HostMap.Set("*", servers.BaseUrl);

            // The Hive asset (preloaded in Unity) gives the game version that every request carries.
            Resources.Load<Nucleus.Hive.HiveManager>("Hive");
            App app = new GameObject("App").AddComponent<App>();
            Magic.InitializeMagic("push-example", "dev-token", "prod-token");
            var manifest = new Manifest();
            manifest.PreInitialize();
            manifest.Initialize(app.StartCoroutine);
            Wait(() => manifest.hasManifest, "the manifest");
            app.analytics = new AnalyticsAPI();
            app.analytics.PreInitialize();
            app.analytics.Initialize(app.StartCoroutine);

            Push.VERBOSE = true;
            Push.RequestNotificationRights();
            var (types, remote) = NotificationServices.Registrations.Last();
            Console.WriteLine("[Device] asked to register for " + types + " notifications, remote: " + remote
                + "; token handed back: " + PushTokenReciever.ByteArrayToString(NotificationServices.deviceToken));
            Wait(() => Push.TokenReciever == null, "the token receiver to send the token");

            // Off an iPhone player the library hands local notifications to no native plugin; it logs them.
            Push.RegisterLocalNotification("daily-bonus", DateTime.Now.AddHours(20), "Play", "Daily bonus", "Your daily coins are waiting", 1);
            Push.RegisterLocalNotification("new-round", DateTime.Now.AddHours(2), "Play", "New round", "A new round has started");
            Push.DeregisterLocalNotification("new-round");
            Console.WriteLine("Deregistering an id that was never registered (not among the library's scheduled ones):");
            Push.DeregisterLocalNotification("never-registered");
            Push.ClearNotifications();
            Push.ClearAndCancelLocalNotifications();
            Push.CancelLocalNotifications();
            Console.WriteLine("[Device] local notifications left scheduled: " + NotificationServices.scheduledLocalNotifications.Length);

            // The app goes to the background: analytics ends the session and sends the events it holds.
            EngineLoop.SendApplicationPause(true);
            Wait(() => servers.Analytics.Events.Any(e => (string)e["n"] == "esess"), "the session end to reach the server");
            Console.WriteLine("The stand-in analytics service received: " + string.Join(", ", servers.Analytics.Events.Select(e => (string)e["n"])));
        }

        /// <summary>Runs the player loop until the condition holds, or says what it was waiting for.</summary>
        private static void Wait(Func<bool> condition, string what)
        {
            if (!EngineLoop.RunUntil(condition, 30f)) Console.WriteLine("Timed out waiting for " + what);
        }
    }
}
