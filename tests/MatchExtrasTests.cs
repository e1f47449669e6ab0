/*
 * Plays quick matches through the real views and checks what hangs off a match: disputing a
 * rejected answer, the bonus round after a tie, the enjoy and rate prompts after a win, and
 * quitting from the pause menu. Each test starts with StartQuickMatchRound, which returns the
 * servers at the first question. The using declaration disposes the servers when the test ends.
 * Answers are typed on the on-screen keyboard only once the skip button works and the answer field
 * is empty. Results are then checked in the views, in the inventory, and in the match and dispute
 * records read back from the servers over HTTP.
 */
using System.Linq;
using Jalnodor.Libraries.Magic;
using Jalnodor.Libraries.StoreFront;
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
    /// <summary>What hangs off a match: the bonus round, disputing a rejected answer and the in-game pause menu.</summary>
    public class MatchExtrasTests
    {
        [Fact]
        public void ARejectedAnswerIsDisputedWithItsTypedReasonWhileABlankReasonCannotBeSentAndCancelSendsNothing()
        {
            using StandInServers servers = StartQuickMatchRound();
            GameModel game = MatchManager.Instance.currentGameModel;
            string wrong = "";
            // Three questions are answered with the first enabled letter followed by "QQQ", which
            // fits no category, so each answer is rejected. Only the first word is kept as the one
            // to dispute, and the letters are read again for every question.
            for (int i = 0; i < 3; i++)
            {
                // Waiting for an empty field as well as a working skip button keeps the next word
                // from being typed before the previous answer is cleared.
                Assert.True(EngineLoop.RunUntil(() => Object.FindObjectOfType<QuestionsPanel>().skipButton.interactable
                    && Object.FindObjectOfType<AnswerField>().GetComponentInChildren<InputField>().text == "", 20f));
                if (i == 0) wrong = game.GetEnabledLetters()[0] + "QQQ";
                Assert.True(Host.Player.Type(i == 0 ? wrong : game.GetEnabledLetters()[0] + "QQQ"));
                Assert.True(Host.Player.Tap("Key GO"));
            }
            // The results must show at least one row whose dispute button can be tapped.
            Assert.True(EngineLoop.RunUntil(() => Shown<ResultsView>() && Host.Player.Buttons().Any(b => b.EndsWith("AnswerDisputeButton(Clone)")), 30f));

            // Cancel: the top bar's button closes the dialog, the row keeps its dispute button.
            Assert.True(Host.Player.Tap("AnswerDisputeButton(Clone)"));
            Assert.True(EngineLoop.RunUntil(() => Shown<DisputeDialogView>(), 10f));
            // Submit starts disabled, and typing only spaces leaves it disabled, so a blank reason
            // cannot be sent.
            Button submit = Object.FindObjectOfType<DisputeDialogView>().transform.Find("Submit").GetComponent<Button>();
            Assert.False(submit.interactable);
            Assert.True(Host.Player.Type("   "));
            Assert.False(submit.interactable);
            // The top bar's left button cancels; the dialog must close back to the results, and
            // the server must hold no dispute.
            Assert.True(Host.Player.Tap("TopBar/LeftButton"));
            Assert.True(EngineLoop.RunUntil(() => Object.FindObjectOfType<DisputeDialogView>() == null && Shown<ResultsView>(), 10f));
            Assert.Empty(servers.Game.Disputes);

            Assert.True(Host.Player.Tap("AnswerDisputeButton(Clone)"));
            Assert.True(EngineLoop.RunUntil(() => Shown<DisputeDialogView>(), 10f));
            Assert.True(Host.Player.Type("It is a real word"));
            Assert.True(Host.Player.Tap("Submit"));
            // After a dispute is sent, the row's button becomes the submitted variant, so the same
            // answer is not offered for dispute again.
            Assert.True(EngineLoop.RunUntil(() => Host.Player.Buttons().Any(b => b.EndsWith("AnswerDisputeSubmittedButton(Clone)")), 10f));
            // Single() fails unless exactly one dispute arrived. That dispute carries the typed
            // reason, the first wrong word, the first category of round 0 and the player's id.
            var dispute = servers.Game.Disputes.Single();
            Assert.Equal("It is a real word", (string)dispute["description"]);
            Assert.Equal(wrong, (string)dispute["word"]);
            Assert.Equal(game._gameConfigurationData.matchDetails.rounds[0].categories[0].questionID, (string)dispute["category"]);
            Assert.Equal(UserDataModel.instance.userId, (string)dispute["userID"]);
        }

        [Fact]
        public void ATieInTheQuickMatchBringsTheBonusRoundWhichIsPlayedAndCountsTowardsTheResult()
        {
            using StandInServers servers = StartQuickMatchRound();
            GameModel game = MatchManager.Instance.currentGameModel;
            // Coins are read before the match so that the bonus reward can be checked as a
            // difference.
            long coins = AppHub.playerStorage.Inventory.GetItemAmount(InventoryType.COINS);
            // The AI's own answers: the same words score the same (nothing, as repeats), a tie.
            RecordingDataModel.RecordingData ai = game._gameConfigurationData.opponentRecordings.Single(r => r.isAI);
            // Each question of round 0 is answered with the AI's first recorded answer for that
            // category.
            for (int i = 0; i < 3; i++)
                AnswerWhenAsked(ai.roundRecordings[0].answerData[game.GetCurrentCategory().questionID][0].answer);
            Assert.True(EngineLoop.RunUntil(() => Shown<BonusRoundView>(), 30f));
            // The Decline button is hidden, so in this case the bonus round must be played.
            Assert.False(Object.FindObjectOfType<BonusRoundView>().transform.Find("Decline").gameObject.activeSelf);

            Assert.True(Host.Player.Tap("BonusRoundView/Play"));
            Assert.True(EngineLoop.RunUntil(() => Shown<InGameView>() && Object.FindObjectOfType<QuestionsPanel>() is QuestionsPanel panel && panel.skipButton.interactable, 30f));
            // Round index 1 is the bonus round that follows round 0. Its time limit comes from
            // quick_match's end conditions for the bonus round.
            Assert.Equal(1, game.GetCurrentRound());
            Assert.Equal(SquashManifest.Instance.regularMatchDictionary["quick_match"].gameTypeConfig.endConditionsBonusRound.timeLimit, game.GetTimeLimit());
            for (int i = 0; i < 3; i++)
                AnswerWhenAsked(game.GetCurrentCategory().powerupAnswers.Last(a => a.Length > 0 && !a.Contains(' ')));

            Assert.True(EngineLoop.RunUntil(() => Shown<ResultsView>(), 30f));
            // Two completed rounds means the bonus round counted as a round. Coins rise by 20 only
            // on a win: for example, 100 becomes 120 on a win and stays 100 otherwise.
            Assert.Equal(2, game.numberOfCompletedRounds);
            bool won = game.GetIndexOfWinnerForGame() == game.GetLocalPlayerIndex();
            Assert.Equal(coins + (won ? 20 : 0), AppHub.playerStorage.Inventory.GetItemAmount(InventoryType.COINS));
            string me = UserDataModel.instance.userId;
            string match = new System.Net.Http.HttpClient().GetStringAsync(servers.BaseUrl + "/custom/standin-key/match?id="
                + game._gameConfigurationData.matchDetails.properties.matchID + "&opponentIds=" + me).Result;
            // The server's match holds two round recordings for this player, so the bonus round
            // was recorded as well.
            Assert.Equal(2, System.Text.Json.Nodes.JsonNode.Parse(match)["opponentRecordings"][0]["roundRecordings"].AsArray().Count);
        }

        [Fact]
        public void AWinThatMeetsTheWelcomeConfigsLevelAndWinsShowsTheEnjoyPromptAfterTheRewardAndYesThenRateMarksTheProfileRated()
        {
            using StandInServers servers = StartQuickMatchRound();
            // These debug commands set level 3 and 2 wins, which meet the welcome config before
            // the match begins.
            Jalnodor.UnfuddleSystem.Unfuddle.CommandHandler("Add Exp.level.3");
            Jalnodor.UnfuddleSystem.Unfuddle.CommandHandler("Set Wins.2");
            GameModel game = MatchManager.Instance.currentGameModel;
            // The seed lists go from common to rare, and the rarest answer outscores the AI's.
            var lists = System.Text.Json.Nodes.JsonNode.Parse(System.IO.File.ReadAllText(System.IO.Path.Combine(servers.ContentRoot, "data", "rounds.json")))["lists"].AsArray();
            for (int i = 0; i < 3; i++)
                AnswerWhenAsked(lists.SelectMany(l => l["categories"].AsArray()).Single(c => (string)c["questionID"] == game.GetCurrentCategory().questionID)["answers"].AsArray().Last().ToString());
            Assert.True(EngineLoop.RunUntil(() => Shown<ResultsView>(), 30f));
            Assert.Equal(game.GetLocalPlayerIndex(), game.GetIndexOfWinnerForGame());

            // Back to the menu: the match's reward first, then the prompt (the age gate was passed).
            Assert.True(Host.Player.Tap("TopBar/RightButton"));
            Assert.True(EngineLoop.RunUntil(() => Host.Player.Buttons().Any(b => b.EndsWith("RewardView/Share")), 10f));
            Assert.True(Host.Player.Tap("TopBar/RightButton"));
            Assert.True(EngineLoop.RunUntil(() => Shown<EnjoyGameView>(), 10f));
            // 3 is the 2 wins set above plus this win.
            Assert.Equal(3, PlayerPrefs.GetInt(PlayerPrefKeys.RATE_ME_WINS_TALLY));
            Assert.True(Host.Player.Tap("FunButton"));
            Assert.True(EngineLoop.RunUntil(() => Shown<RateMeView>(), 10f));
            Assert.True(Host.Player.Tap("RateButton"));
            Assert.True(EngineLoop.RunUntil(() => Shown<MenuView>(), 10f));
            // Choosing Rate after Fun must end on the main menu with the profile marked as rated.
            Assert.True(AppHub.playerStorage.Profile.data.hasRated);
        }

        /// <summary>Types the word on the on-screen keyboard once the next question is up, then submits it.</summary>
        private static void AnswerWhenAsked(string word)
        {
            // Checking for an empty field keeps the word from being typed before the previous
            // answer is cleared.
            Assert.True(EngineLoop.RunUntil(() => Object.FindObjectOfType<QuestionsPanel>() is QuestionsPanel panel && panel.skipButton.interactable
                && Object.FindObjectOfType<AnswerField>().GetComponentInChildren<InputField>().text == "", 20f));
            Assert.True(Host.Player.Type(word));
            Assert.True(Host.Player.Tap("Key GO"));
        }

        [Fact]
        public void ExitFromThePauseMenuQuitsTheMatchUnscoredAndReturnsToTheMainMenu()
        {
            using StandInServers servers = StartQuickMatchRound();
            // The match id is read now, while the match is still current, and is used later to
            // query the server.
            string matchId = MatchManager.Instance.currentGameModel._gameConfigurationData.matchDetails.properties.matchID;

            // The top bar's options button pauses; keep playing returns to the round.
            Assert.True(Host.Player.Tap("TopBar/RightButton"));
            Assert.True(EngineLoop.RunUntil(() => Shown<InGameSettingsView>(), 10f));
            // Return to game must close the pause menu and leave the in-game view on the main
            // layer.
            Assert.True(Host.Player.Tap("InGameSettings/ReturnToGame"));
            Assert.True(EngineLoop.RunUntil(() => Object.FindObjectOfType<InGameSettingsView>() == null, 10f));
            Assert.Equal(View.InGameView, AppHub.viewManager.GetViewOnLayer(Layer.Main));
            // The back key does the same.
            Assert.True(Host.Player.Tap("TopBar/RightButton"));
            Assert.True(EngineLoop.RunUntil(() => Shown<InGameSettingsView>(), 10f));
            // The Android back event closes the pause menu in the same way as Return to game.
            AppHub.eventDispatcher.Dispatch(BaseEvents.ANDROID_BACK_BUTTON_PRESSED);
            Assert.True(EngineLoop.RunUntil(() => Object.FindObjectOfType<InGameSettingsView>() == null, 10f));

            Assert.True(Host.Player.Tap("TopBar/RightButton"));
            Assert.True(EngineLoop.RunUntil(() => Shown<InGameSettingsView>(), 10f));
            Assert.True(Host.Player.Tap("InGameSettings/Exit"));
            // Exit must reach the main menu with the in-game view and the pause menu both gone.
            Assert.True(EngineLoop.RunUntil(() => Shown<MenuView>() && Object.FindObjectOfType<InGameView>() == null, 20f));
            Assert.Null(Object.FindObjectOfType<InGameSettingsView>());

            // Quit as such: the entry cost stays paid, nothing was scored or recorded on the server.
            Assert.True(EngineLoop.RunUntil(() => servers.Analytics.Events.Any(e => (string)e["n"] == "gq" && e.ToJsonString().Contains("player quit")), 60f));
            // Only the entry cost is taken: for example, 100 new-user coins become 90. The server
            // holds no round recordings for this player.
            Assert.Equal(SquashManifest.Instance.gameSettings.newUserCoins - 10, AppHub.playerStorage.Inventory.GetItemAmount(InventoryType.COINS));
            string me = UserDataModel.instance.userId;
            string match = new System.Net.Http.HttpClient().GetStringAsync(servers.BaseUrl + "/custom/standin-key/match?id=" + matchId + "&opponentIds=" + me).Result;
            Assert.Empty(System.Text.Json.Nodes.JsonNode.Parse(match)["opponentRecordings"][0]["roundRecordings"].AsArray());
        }

        /// <summary>From the start to the first question of a quick match, through the main menu's button and the category preview.</summary>
        private static StandInServers StartQuickMatchRound()
        {
            StandInServers servers = StartToTheMainMenu();
            Assert.True(EngineLoop.RunUntil(() => QuickMatchButton() != null, 30f));
            Host.Player.Tap(QuickMatchButton().gameObject);
            // Tap returns false until the preview's Play button can be tapped, so RunUntil keeps
            // retrying it for up to 20 seconds.
            Assert.True(EngineLoop.RunUntil(() => Host.Player.Tap("PreviewListScreen/PlayButton"), 20f));
            // Returns only once the first question is up and the skip button can be tapped.
            Assert.True(EngineLoop.RunUntil(() => Shown<InGameView>() && Object.FindObjectOfType<QuestionsPanel>() is QuestionsPanel panel && panel.skipButton.interactable, 30f));
            return servers;
        }
    }
}
