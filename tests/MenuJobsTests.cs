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
            servers.Served += (r, status) => { if (r.Method == "POST" && r.Path.EndsWith("/storage/playerProfile")) System.Threading.Interlocked.Increment(ref saves); };

            Assert.True(Jalnodor.Host.Player.Tap("ProfileButton"));
            Assert.True(EngineLoop.RunUntil(() => Object.FindObjectOfType<ProfileView>() != null && !Object.FindObjectOfType<ProfileView>().IsTransitioning(), 10f));
            int before = saves;
            Assert.True(Jalnodor.Host.Player.Tap("EditButton"));
            Assert.True(Jalnodor.Host.Player.Type("Alice"));
            Assert.True(EngineLoop.RunUntil(() => saves > before, 10f));
            Assert.Equal("Alice", ServerPlayerName(servers));

            Assert.True(Jalnodor.Host.Player.Tap("EditButton"));
            Assert.True(Jalnodor.Host.Player.Type("heck"));
            GameObject invalidName = Object.FindObjectOfType<ProfileView>().transform.Find("Name/InvalidName").gameObject;
            Assert.True(invalidName.activeSelf);
            EngineLoop.RunUntil(() => false, 1f);
            Assert.Equal("Alice", ServerPlayerName(servers));
            Assert.Equal("Alice", AppHub.playerStorage.Profile.data.playerName);
        }

        [Fact]
        public void TheOptionsSoundAndMusicTogglesAreSavedAndAppliedAndCloseReturnsToTheMainMenu()
        {
            using StandInServers servers = TestDevice.StartToTheMainMenu();

            Assert.True(Jalnodor.Host.Player.Tap("TopBar/RightButton"));
            Assert.True(EngineLoop.RunUntil(() => Jalnodor.Host.Player.Buttons().Any(b => b.EndsWith("OptionsPanel/SoundToggle")), 10f));
            AudioSource music = Object.FindObjectOfType<SoundManager>().GetComponents<AudioSource>().Single(a => a.loop);

            Assert.True(Jalnodor.Host.Player.Tap("SoundToggle"));
            Assert.Equal(1, PlayerPrefs.GetInt("MuteSoundEffects"));
            AppHub.soundManager.CreateSound(Sounds.ButtonClicked).Play(false);
            Assert.All(Object.FindObjectOfType<SoundManager>().GetComponents<AudioSource>(), a => Assert.Equal(a != music, a.mute));

            Assert.True(Jalnodor.Host.Player.Tap("MusicToggle"));
            Assert.Equal(1, PlayerPrefs.GetInt("MuteMusic"));
            Assert.True(music.mute);

            Assert.True(EngineLoop.RunUntil(() => !Object.FindObjectOfType<MenuOptionsView>().IsTransitioning(), 10f));
            Assert.True(Jalnodor.Host.Player.Tap("TopBar/RightButton"));
            Assert.True(EngineLoop.RunUntil(() => AppHub.viewManager.GetViewOnLayer(Layer.Main) == View.MainMenu, 10f));
        }

        private static string ServerPlayerName(StandInServers servers)
        {
            string body = new System.Net.Http.HttpClient().GetStringAsync(servers.BaseUrl + "/users/" + UserDataModel.instance.userId + "/storage/playerProfile").Result;
            JsonNode data = JsonNode.Parse(body)["storage_data"];
            return (string)(data is JsonValue ? JsonNode.Parse((string)data) : data)["playerName"];
        }
    }
}
