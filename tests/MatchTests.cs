using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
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
using static Jalnodor.Tests.TestDevice;

namespace Jalnodor.Tests
{
    /// <summary>A quick match from the main menu through the real views on the player loop, to its results.</summary>
    public class MatchTests
    {
        [Fact]
        public void AQuickMatchFromTheMainMenuIsScoredOnTheServerAndEndsOnItsResults()
        {
            using StandInServers servers = StartToTheMainMenu();
            Assert.True(EngineLoop.RunUntil(() => QuickMatchButton() != null, 60f));

            // The quick match's button, then play on the category preview; the versus screen leads into the round.
            Jalnodor.Host.Player.Tap(QuickMatchButton().gameObject);
            Assert.True(EngineLoop.RunUntil(() => Shown<PreviewListView>(), 20f));
            Assert.True(Jalnodor.Host.Player.Tap("PreviewListScreen/PlayButton"));
            Assert.True(EngineLoop.RunUntil(() => Shown<VersusScreen>(), 20f));
            Assert.True(EngineLoop.RunUntil(() => Shown<InGameView>(), 20f));
            GameModel game = MatchManager.Instance.currentGameModel;
            // The rounds before the last: a word that fits no category answers each category; the versus screen leads into the next round.
            int last = game._gameConfigurationData.matchDetails.properties.numberOfRounds - 1;
            for (int round = 0; round < last; round++)
            {
                Assert.True(EngineLoop.RunUntil(() => game.numberOfCompletedRounds == round && Shown<InGameView>(), 30f));
                foreach (var category in game._gameConfigurationData.matchDetails.rounds[round].categories) Answer(game.GetEnabledLetters()[0] + "QQQ");
            }
            Assert.True(EngineLoop.RunUntil(() => game.numberOfCompletedRounds == last && Shown<InGameView>(), 30f));
            // The last round, which the results show: a right answer no opponent gave, one typed after a hint (a repeat if an opponent gave it too), then one that does not fit.
            string right = game.GetCurrentCategory().powerupAnswers.First(a => !OpponentAnswers(game).Contains(a.ToUpperInvariant()));
            Answer(right);
            Assert.True(EngineLoop.RunUntil(() => Jalnodor.Host.Player.Tap("PowerUp_Hint(Clone)") && game.powerUps[PowerUpEnum.HINT].state == PowerUpStateEnum.USED, 20f));
            string hinted = game.GetCurrentCategory().powerupAnswers[0];
            bool hintedRepeats = OpponentAnswers(game).Contains(hinted.ToUpperInvariant());
            Answer(hinted.Substring(3), hinted.Substring(0, 3));
            string wrong = game.GetEnabledLetters()[0] + "QQQ";
            Answer(wrong);
            Assert.True(EngineLoop.RunUntil(() => Shown<ResultsView>(), 30f));

            // The scores on the results rows: the right answer scores, the wrong one and a repeat do not, and they add up to the player's total.
            int Scored(string answer) => int.Parse(Object.FindObjectsOfType<GameResultsAnswerElement>().First(e => e.answerLabel.text == answer.ToUpperInvariant())
                .GetComponentInChildren<GameResultsScoreBubble>().scoreLabel.text);
            Assert.True(Scored(right) > 0);
            Assert.Equal(0, Scored(wrong));
            Assert.Equal(hintedRepeats, Scored(hinted) == 0);
            int total = Scored(right) + Scored(hinted);
            Assert.Equal(total, game.GetPlayerScores(last)[0]);
            Assert.Equal(total.ToString(), GameObject.Find("VersusScoreBubble_0").GetComponentInChildren<TMPro.TextMeshProUGUI>().text);

            // The recording posted holds what was typed; the XP earned, the entry paid, the hint charge spent and the place's reward are saved on the server.
            var client = new System.Net.Http.HttpClient();
            string me = UserDataModel.instance.userId;
            JsonNode match = JsonNode.Parse(client.GetStringAsync(servers.BaseUrl + "/custom/standin-key/match?id=" + game.matchID + "&opponentIds=" + me).Result);
            var recorded = match["opponentRecordings"][0]["roundRecordings"][last]["answerData"].AsObject().SelectMany(q => q.Value.AsArray()).Select(a => (string)a["answer"]);
            Assert.Equal(new[] { right, hinted, wrong }.Select(a => a.ToUpperInvariant()), recorded);
            RegularMatchConfig quickMatch = SquashManifest.Instance.regularMatchDictionary["quick_match"];
            int rank = game.GetPlayerRanksForAllCompletedRounds().FindIndex(r => r.playerID == me);
            int xp = quickMatch.gameTypeConfig.multiplayerRankXp[rank];
            Assert.True(EngineLoop.RunUntil(() => (string)JsonNode.Parse(client.GetStringAsync(servers.BaseUrl + "/users/" + me + "/xp").Result)["xp"]["xp"] == xp.ToString(), 10f));
            GameSettingsConfig settings = SquashManifest.Instance.gameSettings;
            long coins = settings.newUserCoins - quickMatch.costToEnter.standard[0].quantity + quickMatch.rewardsForPosition[rank].items.Where(i => i.rewardType == "coins").Sum(i => i.amount);
            JsonNode Bank() => JsonNode.Parse(client.GetStringAsync(servers.BaseUrl + "/users/" + me + "/bank/").Result)["bank"];
            Assert.True(EngineLoop.RunUntil(() => (string)Bank()["coins"] == coins.ToString(), 10f));
            JsonNode bank = Bank();
            Assert.Equal((settings.newUserHintCharges - 1).ToString(), (string)bank["power_hint_charges"]);
        }

        private static HashSet<string> OpponentAnswers(GameModel game)
        {
            string question = game.GetCurrentCategory().questionID;
            return new HashSet<string>(game._gameConfigurationData.opponentRecordings.Skip(1).SelectMany(r => r.roundRecordings[game.numberOfCompletedRounds].answerData
                .TryGetValue(question, out var answers) ? answers.Select(a => a.answer.ToUpperInvariant()) : Enumerable.Empty<string>()));
        }

        /// <summary>Types the word on the on-screen keyboard once the question is up (after what a hint typed), then submits it.</summary>
        private static void Answer(string word, string typed = "")
        {
            Assert.True(EngineLoop.RunUntil(() => Object.FindObjectOfType<QuestionsPanel>() is QuestionsPanel panel && panel.skipButton.interactable
                && Object.FindObjectOfType<AnswerField>().GetComponentInChildren<InputField>().text == typed.ToUpperInvariant(), 20f));
            Assert.True(Jalnodor.Host.Player.Type(word));
            Assert.True(Jalnodor.Host.Player.Tap("Key GO"));
        }
    }
}
