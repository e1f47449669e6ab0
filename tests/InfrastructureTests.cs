using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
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
        /// <summary>
        /// Static, so it outlives each test; the chain test clears it before use.
        /// </summary>
        public static readonly List<string> Log = new List<string>();
        public override void Execute(object param) { Log.Add("first " + param); }
    }

    public class NoteLastCommand : Command
    {
        /// <summary>
        /// Writes to NoteFirstCommand's log so one list shows the order of both steps; the param is
        /// not recorded.
        /// </summary>
        public override void Execute(object param) { NoteFirstCommand.Log.Add("last"); }
    }

    /// <summary>006's infrastructure: the command chains, the game-server client and the localization download.</summary>
    public class InfrastructureTests
    {
        public InfrastructureTests()
        {
            TestDevice.Reset();
            // A new dispatcher for each test, so the listeners counted here come only from this
            // test.
            AppHub.SetEventDispatcher(new EventDispatcher());
        }

        [Fact]
        public void ChainRunsInOrderWaitsForTheDelayedCommandAndDispatchesWhenCompletedUnlessCancelled()
        {
            NoteFirstCommand.Log.Clear();
            // Starts false so the chain stops at the waiting step, after the first command and
            // before the last.
            WaitForLoadingScreenAnimatedIn.IsLoadingScreenAnimatedIn = false;
            var binder = new CommandBinder(AppHub.eventDispatcher);
            binder.Bind("begin").To<NoteFirstCommand>().Then<WaitForLoadingScreenAnimatedIn>().Then<NoteLastCommand>().WhenCompleted("complete");
            int completed = 0;
            AppHub.eventDispatcher.AddListener("complete", p => completed++);

            AppHub.eventDispatcher.Dispatch("begin", "p");
            // Three frames pass with the flag still false: only the first step has run, and it got
            // the dispatched param.
            EngineLoop.Run(3);
            Assert.Equal(new[] { "first p" }, NoteFirstCommand.Log);
            WaitForLoadingScreenAnimatedIn.IsLoadingScreenAnimatedIn = true;
            // Setting the flag alone completes nothing; the waiting step only sees it on the next
            // frame, which the Step below runs.
            Assert.Equal(0, completed);
            EngineLoop.Step();
            Assert.Equal(new[] { "first p", "last" }, NoteFirstCommand.Log);
            Assert.Equal(1, completed);

            // Cancelled while it waits (as a forced update stops the loading chain): nothing after it runs.
            WaitForLoadingScreenAnimatedIn.IsLoadingScreenAnimatedIn = false;
            AppHub.eventDispatcher.Dispatch("begin", "q");
            // Cancelled right after the dispatch, once the first step has logged "first q" and the
            // chain waits; completed stays 1 below, so "complete" is not dispatched for this run
            // either.
            binder.GetBinding("begin").CancelCommandExecuters();
            WaitForLoadingScreenAnimatedIn.IsLoadingScreenAnimatedIn = true;
            EngineLoop.Run(3);
            Assert.Equal(new[] { "first p", "last", "first q" }, NoteFirstCommand.Log);
            Assert.Equal(1, completed);
        }

        private static string Hmac(string message)
        {
            // Keyed with the same secret given to GameServerConfig below, and hex-encoded in
            // lowercase, the form the signature header is compared in.
            using var hmac = new HMACSHA256(Encoding.ASCII.GetBytes("standin-secret"));
            return Convert.ToHexStringLower(hmac.ComputeHash(Encoding.ASCII.GetBytes(message)));
        }

        [Fact]
        public void GameServerRequestsAreSignedAndParsedAndA404ReachesTheCommandsEventAsAFailure()
        {
            using StandInServers servers = StandInServers.Start();
            var received = new List<Request>();
            servers.Served += (request, status) => { lock (received) received.Add(request); };
            // What WaitForManifestCommand builds from the manifest's active gameServerConfig.
            GameServerService.RequireReinitialize();
            GameServerService.Initialize(new GameServerConfig(servers.BaseUrl, "standin-key", "standin-secret", 3, 15f, "0", "standin"));

            LoginResponse login = null;
            GameServerService.RegisterGuest(r => login = r);
            Assert.True(EngineLoop.RunUntil(() => login != null, 20f));

            Assert.True(login.success);
            Assert.True(GameServerService.IsLoggedIn());
            Request sent = received[0];
            Assert.Equal("standin-key", sent.Header("MCS-KEY"));
            // The login request is signed over timestamp, nonce and body joined with nothing
            // between: timestamp T, nonce N and body B are signed as the string TNB.
            Assert.Equal(Hmac(sent.Header("MCS-TIMESTAMP") + sent.Header("MCS-NONCE") + sent.Body), sent.Header("MCS-SIGNATURE"));
            Assert.False(string.IsNullOrEmpty(login.userToken));
            Assert.False(string.IsNullOrEmpty(login.installId));

            // An unknown user: the server answers 404 with success false, and the command hands the response on.
            var binder = new CommandBinder(AppHub.eventDispatcher);
            binder.Bind(GameServerEvents.GET_PLAYER_PROFILE).To<GetPlayerProfileCommand>();
            BulkStorageResponse profile = null;
            AppHub.eventDispatcher.AddListener(GameServerEvents.GET_PLAYER_PROFILE_COMPLETE, p => profile = (BulkStorageResponse)p);
            // The user id goes as the event param; the 404 still reaches
            // GET_PLAYER_PROFILE_COMPLETE, so the listener gets a response instead of waiting out
            // the 20 seconds.
            AppHub.eventDispatcher.Dispatch(GameServerEvents.GET_PLAYER_PROFILE, "no-such-user");
            Assert.True(EngineLoop.RunUntil(() => profile != null, 20f));

            Assert.False(profile.success);
            Assert.Equal(404, profile.httpErrorCode);
            Request get = received.Last();
            // The profile request is signed over its timestamp alone.
            Assert.Equal(Hmac(get.Header("MCS-TIMESTAMP")), get.Header("MCS-SIGNATURE"));
        }

        [Fact]
        public void LocalizationDownloadsTheDeviceLanguageAndFallsBackToTheDefaultWhenItsPackageIsMissing()
        {
            using StandInServers servers = StandInServers.Start();
            HostMap.Set("*", servers.BaseUrl);
            LibrariesTests.StartManifestFromCache(servers.Manifest.Text);
            // Builds SquashManifest from the "squash" section of the manifest just cached.
            SquashManifest.UpdateManifestInstance(Manifest.Instance.GetValue<SquashManifest>(new SquashManifest(), "squash"), false, null, true);
            var binder = new CommandBinder(AppHub.eventDispatcher);
            // The same binding and listeners serve all three runs below, so completed counts up 1,
            // 2, 3 and errors counts over all runs.
            binder.Bind("begin").To<WaitForLocalizationCommand>().WhenCompleted("complete");
            int completed = 0, errors = 0;
            AppHub.eventDispatcher.AddListener("complete", p => completed++);
            AppHub.eventDispatcher.AddListener(GameServerEvents.ERROR, p => errors++);

            // The package list the game ships, as SquashInitializer loads it.
            LocalizationManager.Initialize(((TextAsset)Resources.Load("Localization/localization")).text);
            // Reset before each dispatch so each run starts with nothing loaded; the third run's
            // hasLoadedALanguage check relies on it.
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
            // Completes even though nothing loaded, so whatever is bound after this step is not
            // left waiting.
            Assert.True(EngineLoop.RunUntil(() => completed == 3, 20f));
            Assert.False(LocalizationManager.hasLoadedALanguage);
            Assert.Equal(1, errors);
        }
    }
}
