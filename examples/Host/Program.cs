// The host example: it does what Unity's player and the game's scene do before the game's own code
// runs. It starts the stand-in servers (unless UNITY_STANDIN_HOSTS points at running ones), points the hosts the game names at them, preloads the Hive
// (a preloaded asset in Unity), creates the scene objects the start looks up ("Managers" with the MoreFunManager and
// UserVoice's set-up, the URLHandler, the view Canvas and the object carrying SquashInitializer), runs the after-scene-load initializers and then
// the player loop at about 60 frames a second. A line typed on standard input taps or types as the
// player (`tap`, `tap PATH`, `type TEXT`), delivers a message from the device (`send`) or goes to the debug console's command handler; what the
// game logs is printed.
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json.Nodes;
using System.Threading;
using Jalnodor.Squash;
using Jalnodor.UnfuddleSystem;
using StandIn.Servers;
using UnityEngine;

namespace Jalnodor.Host
{
    public static class Program
    {
        public static void Main()
        {
            // The stand-in servers start empty, so by default each run is a new device as well.
            if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH")))
            {
                string device = Path.Combine(Path.GetTempPath(), "jalnodor-host", Guid.NewGuid().ToString("N"));
                Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", Path.Combine(device, "persistent"));
                Environment.SetEnvironmentVariable("UNITY_TEMPORARY_CACHE_PATH", Path.Combine(device, "cache"));
            }

            // With UNITY_STANDIN_HOSTS set, the stand-in servers already run (`dotnet run --project stubs/Servers`), shared by several runs.
            string baseUrl = Environment.GetEnvironmentVariable("UNITY_STANDIN_HOSTS");
            if (string.IsNullOrEmpty(baseUrl))
            {
                StandInServers servers = StandInServers.Start();
                servers.Served += (request, status) => Console.WriteLine("[Server] " + request.Method + " " + request.Path + " -> " + status
                    + (request.Json?["events"] is JsonArray events ? ": " + string.Join(", ", events.Select(e => e.ToJsonString())) : ""));
                HostMap.Set("*", baseUrl = servers.BaseUrl);
            }
            Console.WriteLine("Stand-in servers at " + baseUrl + "; type `tap`, `tap PATH`, `type TEXT` or debug console commands (e.g. echo.hello).");

            // The push library logs what it schedules and cancels.
            Jalnodor.Libraries.Magic.Push.Push.VERBOSE = true;
            SetUpScene();

            var typed = new ConcurrentQueue<string>();
            new Thread(() =>
            {
                string line;
                while ((line = Console.ReadLine()) != null) typed.Enqueue(line);
            }) { IsBackground = true }.Start();

            var frame = Stopwatch.StartNew();
            while (true)
            {
                while (typed.TryDequeue(out string line))
                {
                    // As in the player, an exception thrown by what a line ran is logged and play goes on.
                    try { Handle(line.Trim()); }
                    catch (Exception e) { UnityEngine.Debug.LogException(e); }
                }
                EngineLoop.Step();
                int wait = 16 - (int)frame.ElapsedMilliseconds;
                if (wait > 0) Thread.Sleep(wait);
                frame.Restart();
            }
        }

        /// <summary>`look` lists the texts on screen, `tap` the buttons, `tap PATH` taps one, `type TEXT` types, `send` delivers a device message; the rest goes to the debug console.</summary>
        private static void Handle(string line)
        {
            string argument = line.Substring(line.IndexOf(' ') + 1), path = argument.Trim();
            if (line == "look") Console.WriteLine("[Host] reads:\n  " + string.Join("\n  ", Player.Texts()));
            else if (line == "tap") Console.WriteLine("[Host] on screen:\n  " + string.Join("\n  ", Player.Buttons()));
            else if (line.StartsWith("tap ")) Console.WriteLine(Player.Tap(path) ? "[Host] tapped " + path : "[Host] no button on screen ends in " + path);
            else if (line.StartsWith("type ")) Console.WriteLine(Player.Type(argument) ? "[Host] typed " + argument : "[Host] no field has focus and a key is missing for " + argument);
            else if (line.StartsWith("send ")) Send(argument.Split(' ', 3));
            else if (line.Length > 0) Unfuddle.CommandHandler(line);
        }

        /// <summary>`send OBJECT METHOD [ARGUMENT]`: the native side's UnitySendMessage, a string to the named scene object's method.</summary>
        private static void Send(string[] words)
        {
            GameObject target = words.Length > 1 ? GameObject.Find(words[0]) : null;
            if (target == null) Console.WriteLine("[Host] no object on the scene is named " + words[0] + ", or no method was given");
            else target.SendMessage(words[1], words.Length > 2 ? words[2] : "");
        }

        /// <summary>The scene: what Unity loads and wakes before the first frame.</summary>
        public static void SetUpScene()
        {
            Resources.Load<Nucleus.Hive.HiveManager>("Hive");

            // The cross-promo's listener sits under the managers object, on its own object, which it destroys off an iPhone; UserVoice's set-up beside it.
            var managers = new GameObject("Managers");
            new GameObject("MoreFunManager").AddComponent<MoreFunManager>().transform.SetParent(managers.transform);
            new GameObject("UserVoice").AddComponent<UserVoiceInit>().transform.SetParent(managers.transform);
            // The links that open the game reach it through this object's name.
            new GameObject("URLHandler").AddComponent<Jalnodor.Squash.Game.URLHandler>();
            Canvas canvas = new GameObject("Canvas").AddComponent<Canvas>();

            // Inactive until its serialized field is set, so Awake sees the field as it would in a scene.
            var initializerObject = new GameObject("SquashInitializer");
            initializerObject.SetActive(false);
            SquashInitializer initializer = initializerObject.AddComponent<SquashInitializer>();
            typeof(SquashInitializer).GetField("_viewCanvas", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(initializer, canvas);
            initializerObject.SetActive(true);

            EngineLoop.RunRuntimeInitializers();
        }
    }
}
