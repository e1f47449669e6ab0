using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Jalnodor.EventSystem;
using Jalnodor.GameServer.Responses;
using Jalnodor.GameServer.Services;
using Jalnodor.Libraries.Magic;
using Jalnodor.Services.Localization;
using Jalnodor.Squash.Configurations;
using Jalnodor.Squash.Game;
using Jalnodor.Squash.Services.GameServer;
using StandIn.Servers;
using UnityEngine;
using Xunit;

namespace Jalnodor.Tests
{
    /// <summary>A chain step that notes that it ran, with the event's param.</summary>
    public class NoteFirstCommand : Command
    {
        public static readonly List<string> Log = new List<string>();
        public override void Execute(object param) { Log.Add("first " + param); }
    }

    public class NoteLastCommand : Command
    {
        public override void Execute(object param) { NoteFirstCommand.Log.Add("last"); }
    }

    /// <summary>006's infrastructure: the command chains, the game-server client and the localization download.</summary>
    public class InfrastructureTests
    {
        public InfrastructureTests()
        {
            TestDevice.Reset();
            AppHub.SetEventDispatcher(new EventDispatcher());
        }

        [Fact]
        public void ChainRunsInOrderWaitsForTheDelayedCommandAndDispatchesWhenCompletedUnlessCancelled()
        {
            NoteFirstCommand.Log.Clear();
            WaitForLoadingScreenAnimatedIn.IsLoadingScreenAnimatedIn = false;
            var binder = new CommandBinder(AppHub.eventDispatcher);
            binder.Bind("begin").To<NoteFirstCommand>().Then<WaitForLoadingScreenAnimatedIn>().Then<NoteLastCommand>().WhenCompleted("complete");
            int completed = 0;
            AppHub.eventDispatcher.AddListener("complete", p => completed++);

            AppHub.eventDispatcher.Dispatch("begin", "p");
            EngineLoop.Run(3);
            Assert.Equal(new[] { "first p" }, NoteFirstCommand.Log);
            WaitForLoadingScreenAnimatedIn.IsLoadingScreenAnimatedIn = true;
            Assert.Equal(0, completed);
            EngineLoop.Step();
            Assert.Equal(new[] { "first p", "last" }, NoteFirstCommand.Log);
            Assert.Equal(1, completed);

            // Cancelled while it waits (as a forced update stops the loading chain): nothing after it runs.
            WaitForLoadingScreenAnimatedIn.IsLoadingScreenAnimatedIn = false;
            AppHub.eventDispatcher.Dispatch("begin", "q");
            binder.GetBinding("begin").CancelCommandExecuters();
            WaitForLoadingScreenAnimatedIn.IsLoadingScreenAnimatedIn = true;
            EngineLoop.Run(3);
            Assert.Equal(new[] { "first p", "last", "first q" }, NoteFirstCommand.Log);
            Assert.Equal(1, completed);
        }

        /// <summary>Passes each request on to the stand-in servers and keeps its headers and body as they arrived.</summary>
        private sealed class RecordingProxy : IDisposable
        {
            private static readonly HttpClient Client = new HttpClient();
            private readonly HttpListener _listener = new HttpListener();
            public readonly List<(NameValueCollection Headers, string Body)> Requests = new List<(NameValueCollection, string)>();
            public string BaseUrl { get; }

            public RecordingProxy(string target)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                BaseUrl = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                _listener.Prefixes.Add(BaseUrl + "/");
                _listener.Start();
                Task.Run(async () =>
                {
                    while (_listener.IsListening)
                    {
                        HttpListenerContext c;
                        try { c = await _listener.GetContextAsync(); } catch (Exception) { return; }
                        string body = new StreamReader(c.Request.InputStream).ReadToEnd();
                        lock (Requests) Requests.Add((c.Request.Headers, body));
                        var forward = new HttpRequestMessage(new HttpMethod(c.Request.HttpMethod), target + c.Request.RawUrl);
                        if (c.Request.HttpMethod == "POST") forward.Content = new StringContent(body);
                        foreach (string name in c.Request.Headers.AllKeys.Where(n => n.StartsWith("MCS-"))) forward.Headers.TryAddWithoutValidation(name, c.Request.Headers[name]);
                        using HttpResponseMessage answer = await Client.SendAsync(forward);
                        c.Response.StatusCode = (int)answer.StatusCode;
                        foreach (var h in answer.Headers.Where(h => h.Key.StartsWith("MCS-"))) c.Response.Headers[h.Key] = string.Join(",", h.Value);
                        byte[] bytes = await answer.Content.ReadAsByteArrayAsync();
                        c.Response.OutputStream.Write(bytes, 0, bytes.Length);
                        c.Response.Close();
                    }
                });
            }

            public void Dispose() { _listener.Close(); }
        }

        private static string Hmac(string message)
        {
            using var hmac = new HMACSHA256(Encoding.ASCII.GetBytes("standin-secret"));
            return Convert.ToHexStringLower(hmac.ComputeHash(Encoding.ASCII.GetBytes(message)));
        }

        [Fact]
        public void GameServerRequestsAreSignedAndParsedAndA404ReachesTheCommandsEventAsAFailure()
        {
            using StandInServers servers = StandInServers.Start();
            using var proxy = new RecordingProxy(servers.BaseUrl);
            // What WaitForManifestCommand builds from the manifest's active gameServerConfig, its base URL on the recorder.
            GameServerService.RequireReinitialize();
            GameServerService.Initialize(new GameServerConfig(proxy.BaseUrl, "standin-key", "standin-secret", 3, 15f, "0", "standin"));

            LoginResponse login = null;
            GameServerService.RegisterGuest(r => login = r);
            Assert.True(EngineLoop.RunUntil(() => login != null, 20f));

            Assert.True(login.success);
            Assert.True(GameServerService.IsLoggedIn());
            (NameValueCollection sent, string body) = proxy.Requests[0];
            Assert.Equal("standin-key", sent["MCS-KEY"]);
            Assert.Equal(Hmac(sent["MCS-TIMESTAMP"] + sent["MCS-NONCE"] + body), sent["MCS-SIGNATURE"]);
            Assert.StartsWith("u", login.userId);
            Assert.False(string.IsNullOrEmpty(login.userToken));
            Assert.False(string.IsNullOrEmpty(login.installId));

            // An unknown user: the server answers 404 with success false, and the command hands the response on.
            var binder = new CommandBinder(AppHub.eventDispatcher);
            binder.Bind(GameServerEvents.GET_PLAYER_PROFILE).To<GetPlayerProfileCommand>();
            BulkStorageResponse profile = null;
            AppHub.eventDispatcher.AddListener(GameServerEvents.GET_PLAYER_PROFILE_COMPLETE, p => profile = (BulkStorageResponse)p);
            AppHub.eventDispatcher.Dispatch(GameServerEvents.GET_PLAYER_PROFILE, "no-such-user");
            Assert.True(EngineLoop.RunUntil(() => profile != null, 20f));

            Assert.False(profile.success);
            Assert.Equal(404, profile.httpErrorCode);
            NameValueCollection get = proxy.Requests.Last().Headers;
            Assert.Equal(Hmac(get["MCS-TIMESTAMP"]), get["MCS-SIGNATURE"]);
        }

        [Fact]
        public void LocalizationDownloadsTheDeviceLanguageAndFallsBackToTheDefaultWhenItsPackageIsMissing()
        {
            using StandInServers servers = StandInServers.Start();
            HostMap.Set("*", servers.BaseUrl);
            LibrariesTests.StartManifestFromCache(servers.Manifest.Text);
            SquashManifest.UpdateManifestInstance(Manifest.Instance.GetValue<SquashManifest>(new SquashManifest(), "squash"), false, null, true);
            var binder = new CommandBinder(AppHub.eventDispatcher);
            binder.Bind("begin").To<WaitForLocalizationCommand>().WhenCompleted("complete");
            int completed = 0, errors = 0;
            AppHub.eventDispatcher.AddListener("complete", p => completed++);
            AppHub.eventDispatcher.AddListener(GameServerEvents.ERROR, p => errors++);

            // The package list the game ships, as SquashInitializer loads it.
            LocalizationManager.Initialize(((TextAsset)Resources.Load("Localization/localization")).text);
            LocalizationManager.Reset();
            AppHub.eventDispatcher.Dispatch("begin");
            Assert.True(EngineLoop.RunUntil(() => completed == 1, 20f));
            Assert.Equal("Connecting", LocalizationManager.GetStringForKey(StringEnums.LOADING_CONNECTING));

            // The player's language is listed but its file is not on the CDN: English is loaded instead.
            LocalizationManager.Initialize("{\"defaultLanguage\": \"English\", \"languagePackages\": {\"English\": {\"path\": \"localization/English.json\"}, \"French\": {\"path\": \"localization/French.json\"}}}");
            LocalizationManager.Reset();
            PlayerPrefs.SetInt("LocalizationEditorScripts.systemLanguage", (int)SystemLanguage.French);
            AppHub.eventDispatcher.Dispatch("begin");
            Assert.True(EngineLoop.RunUntil(() => completed == 2, 20f));
            Assert.True(LocalizationManager.hasLoadedALanguage);
            Assert.Equal("Updating", LocalizationManager.GetStringForKey(StringEnums.LOADING_UPDATING));
            Assert.Equal(0, errors);

            // When the default's file is missing too, the step still ends, with the error raised.
            LocalizationManager.Initialize("{\"defaultLanguage\": \"English\", \"languagePackages\": {\"English\": {\"path\": \"localization/Missing.json\"}}}");
            LocalizationManager.Reset();
            AppHub.eventDispatcher.Dispatch("begin");
            Assert.True(EngineLoop.RunUntil(() => completed == 3, 20f));
            Assert.False(LocalizationManager.hasLoadedALanguage);
            Assert.Equal(1, errors);
        }
    }
}
