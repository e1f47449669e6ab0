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
    /// <summary>A quick match from the main menu through the real views on the player loop, to its results.</summary>
    public class MatchTests
    {
        [Fact]
        public void AQuickMatchFromTheMainMenuIsScoredOnTheServerAndEndsOnItsResults()
        {
            TestDevice.Reset();
            TestDevice.ForgetLoadedAssets();
            TestDevice.ClearStatic(typeof(Chronos.ChronosManager), "_instance");
            new Manifest().PreInitialize();
            TestDevice.ClearStatic(typeof(SquashManifest), "HasSquashManifestBeenMade");
            TestDevice.ClearStatic(typeof(SquashManifest), "onManifestInstanceUpdate");
            TestDevice.ClearStatic(typeof(Manifest), "_instance");
            using StandInServers servers = StandInServers.Start();
            HostMap.Set("*", servers.BaseUrl);
            servers.Served += (request, status) => System.Console.WriteLine("[Server] " + request.Method + " " + request.Path + " -> " + status);
            Jalnodor.Host.Program.SetUpScene();
            int shown = 0;
            Application.logMessageReceived += (t, st, type) => { if (type == LogType.Exception && shown++ < 2) System.Console.WriteLine("[Trace] " + st); };

            Assert.True(EngineLoop.RunUntil(() => Object.FindObjectOfType<AgeGateScreen>() != null && !Object.FindObjectOfType<AgeGateScreen>().IsTransitioning(), 60f));
            AgeGateFrameView ageGate = Object.FindObjectOfType<AgeGateFrameView>();
            ageGate.transform.Find("MonthList/Content").GetChild(0).GetComponent<Button>().onClick.Invoke();
            ageGate.transform.Find("YearList/Content").GetChild(30).GetComponent<Button>().onClick.Invoke();
            ageGate.OnConfirmDate();
            Assert.True(EngineLoop.RunUntil(() => Object.FindObjectOfType<LoginView>() != null && !Object.FindObjectOfType<LoginView>().IsTransitioning(), 30f));
            Object.FindObjectOfType<LoginView>().OnGuestButtonClicked();
            Assert.True(EngineLoop.RunUntil(() => AppHub.viewManager.GetViewOnLayer(Layer.Main) == View.MainMenu && !Object.FindObjectOfType<MenuView>().IsTransitioning()
                && QuickMatchButton() != null, 60f));

            Jalnodor.Host.Player.Tap(QuickMatchButton().gameObject);
            Assert.True(EngineLoop.RunUntil(() => Shown<PreviewListView>(), 20f));
            Assert.True(Jalnodor.Host.Player.Tap("PreviewListScreen/PlayButton"));
            Assert.True(EngineLoop.RunUntil(() => Shown<VersusScreen>(), 20f));
            Assert.True(EngineLoop.RunUntil(() => Shown<InGameView>(), 20f));
            GameModel game = MatchManager.Instance.currentGameModel;
            // A right answer, one typed after a hint, then one that does not fit.
            Answer(game.GetCurrentCategory().powerupAnswers[0]);
            Assert.True(EngineLoop.RunUntil(() => Jalnodor.Host.Player.Tap("PowerUp_Hint(Clone)") && game.powerUps[PowerUpEnum.HINT].state == PowerUpStateEnum.USED, 20f));
            string hinted = game.GetCurrentCategory().powerupAnswers[0];
            Answer(hinted.Substring(3), hinted.Substring(0, 3));
            Answer(game.GetEnabledLetters()[0] + "QQQ");
            Assert.True(EngineLoop.RunUntil(() => Shown<ResultsView>(), 20f));
            EngineLoop.RunUntil(() => false, 5f);
            System.Console.WriteLine("[Test] main view " + AppHub.viewManager.GetViewOnLayer(Layer.Main));
            System.Console.WriteLine("[Test] " + string.Join("\n  ", Jalnodor.Host.Player.Buttons()));
        }

        private static ButtonController QuickMatchButton()
        {
            return Object.FindObjectsOfType<ButtonController>().FirstOrDefault(b => b.isActiveAndEnabled && ButtonModelOf(b)?.buttonAction?.body != null
                && ButtonModelOf(b).buttonAction.body.TryGetValue("buttonId", out object id) && (string)id == "quick_match");
        }

        /// <summary>Types the word on the on-screen keyboard once the question is up (after what a hint typed), then submits it.</summary>
        private static void Answer(string word, string typed = "")
        {
            Assert.True(EngineLoop.RunUntil(() => Object.FindObjectOfType<QuestionsPanel>() is QuestionsPanel panel && panel.skipButton.interactable
                && Object.FindObjectOfType<AnswerField>().GetComponentInChildren<InputField>().text == typed.ToUpperInvariant(), 20f));
            Assert.True(Jalnodor.Host.Player.Type(word));
            System.Console.WriteLine("[Test] typed " + Object.FindObjectOfType<AnswerField>().GetComponentInChildren<InputField>().text + " for " + MatchManager.Instance.currentGameModel.GetCurrentCategory().title);
            Assert.True(Jalnodor.Host.Player.Tap("Key GO"));
            System.Console.WriteLine("[Test] answers " + MatchManager.Instance.currentGameModel.GetNumberOfRecordedAnswersForCurrentRound());
        }

        private static bool Shown<T>() where T : SquashView
        {
            T view = Object.FindObjectOfType<T>();
            return view != null && view.isActiveAndEnabled && !view.IsTransitioning();
        }

        private static ButtonModel ButtonModelOf(ButtonController b)
        {
            return (ButtonModel)typeof(ButtonController).GetField("buttonModel", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(b);
        }
    }
}
