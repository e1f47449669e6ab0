using System.Linq;
using Jalnodor.Libraries.Magic;
using Jalnodor.Player;
using Jalnodor.Squash;
using Jalnodor.Squash.Configurations;
using Jalnodor.Squash.Game;
using Jalnodor.Squash.Services.ViewManager;
using StandIn.Servers;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Jalnodor.Tests
{
    /// <summary>What hangs off a match: disputing a rejected answer and the in-game pause menu.</summary>
    public class MatchExtrasTests
    {
        [Fact]
        public void ADisputeIsSentWithTheTypedReasonAndABlankReasonCannotBeSent()
        {
            using StandInServers servers = StartToMainMenu();

            // As the results view hands a rejected answer's row to the dialog.
            AppHub.viewManager.AddView(View.DisputeView);
            AppHub.viewManager.UpdateView(View.DisputeView, new DisputeDialogInformation("q1", "Fruits", "", "KIWO", "", "K", 0, false));
            Assert.True(EngineLoop.RunUntil(() => !Object.FindObjectOfType<DisputeDialogView>().IsTransitioning(), 10f));
            Button submit = Object.FindObjectOfType<DisputeDialogView>().transform.Find("Submit").GetComponent<Button>();

            Assert.True(Host.Player.Type("   "));
            Assert.False(submit.interactable);
            Object.FindObjectOfType<InputField>().ActivateInputField();
            Assert.True(Host.Player.Type("A kiwo is a fruit"));
            Assert.True(Host.Player.Tap("Submit"));

            Assert.True(EngineLoop.RunUntil(() => servers.Game.Disputes.Count == 1, 10f));
            var dispute = servers.Game.Disputes[0];
            Assert.Equal("A kiwo is a fruit", (string)dispute["description"]);
            Assert.Equal("KIWO", (string)dispute["word"]);
            Assert.Equal("q1", (string)dispute["category"]);
            Assert.Equal(UserDataModel.instance.userId, (string)dispute["userID"]);
            Assert.False(submit.interactable);
        }

        /// <summary>The start, as StartTests takes it: age gate, guest login, main menu.</summary>
        private static StandInServers StartToMainMenu()
        {
            TestDevice.Reset();
            TestDevice.ForgetLoadedAssets();
            TestDevice.ClearStatic(typeof(Chronos.ChronosManager), "_instance");
            // An earlier test may have set BELTEZA up without its bundle loader, which the portraits need.
            TestDevice.ClearStatic(typeof(BELTEZA.BELTEZAHub), "m_WasInit");
            new Manifest().PreInitialize();
            TestDevice.ClearStatic(typeof(SquashManifest), "HasSquashManifestBeenMade");
            TestDevice.ClearStatic(typeof(SquashManifest), "onManifestInstanceUpdate");
            TestDevice.ClearStatic(typeof(Manifest), "_instance");
            StandInServers servers = StandInServers.Start();
            HostMap.Set("*", servers.BaseUrl);
            Host.Program.SetUpScene();

            Assert.True(EngineLoop.RunUntil(() => Object.FindObjectOfType<AgeGateScreen>() != null && !Object.FindObjectOfType<AgeGateScreen>().IsTransitioning(), 60f));
            AgeGateFrameView ageGate = Object.FindObjectOfType<AgeGateFrameView>();
            ageGate.transform.Find("MonthList/Content").GetChild(0).GetComponent<Button>().onClick.Invoke();
            ageGate.transform.Find("YearList/Content").GetChild(30).GetComponent<Button>().onClick.Invoke();
            ageGate.OnConfirmDate();
            Assert.True(EngineLoop.RunUntil(() => Object.FindObjectOfType<LoginView>() != null && !Object.FindObjectOfType<LoginView>().IsTransitioning(), 30f));
            Object.FindObjectOfType<LoginView>().OnGuestButtonClicked();
            Assert.True(EngineLoop.RunUntil(() => AppHub.viewManager.GetViewOnLayer(Layer.Main) == View.MainMenu && !Object.FindObjectOfType<MenuView>().IsTransitioning(), 60f));
            return servers;
        }
    }
}
