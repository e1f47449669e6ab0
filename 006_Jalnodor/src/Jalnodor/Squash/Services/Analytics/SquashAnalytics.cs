/*
 * Records player and game activity as analytics events, sending each one down two channels: once
 * through AnalyticsAPI as a short event code with positional string slots, and once to the
 * Facebook SDK as a named app event with a key-value dictionary. Almost every public method first
 * checks Magic.analytics and returns before doing anything when it is null. A small amount of
 * per-game state links the calls together. GameStart stores the game id, name, mode and type and
 * zeroes the game counters. Each RoundStart advances the round number and zeroes the round
 * counters, while AnswerSent and QuestionSkipped increment the counters that GameQuit, RoundQuit
 * and OpponentAnswered later report. FacebookEvent is the shared path for the second channel: it
 * drops empty values, turns the rest into strings and appends the user id.
 */
using Jalnodor.Libraries.Magic.Analytics;
using Jalnodor.Squash.Game;
using Jalnodor.Squash.Services.ViewManager;
using System.Collections.Generic;
using UnityEngine;


namespace Jalnodor.Squash.Services.Analytics
{
    /// <summary>
    /// Holds mutable per-game state, so GameStart, RoundStart and the in-game calls must all reach
    /// the same instance for their reports to agree on game id and round number.
    /// </summary>
    public class SquashAnalytics
    {
        /// <summary>
        /// Invite source labels; being const strings, their values are copied into any calling code
        /// when that code compiles.
        /// </summary>
        public const string INVITE_SOURCE_MAINMENU = "main menu";
        public const string INVITE_SOURCE_CHALLENGEFRIEND = "challenge friend";
        public const string INVITE_SOURCE_INBOX = "inbox";

        /// <summary>
        /// Unlike the const invite labels above, these are static and writable, so any code can
        /// reassign them at run time and every later reader sees the change.
        /// </summary>
        public static string CHALLENGE_SOURCE_CHALLENGE = "challenge";
        public static string CHALLENGE_SOURCE_SEND_TO_FRIEND = "send_to_friend";
        public static string CHALLENGE_SOURCE_PLAY_AGAIN = "play_again";

        /// <summary>
        /// Inventory reason labels are instance fields, so reading one needs an instance of this
        /// class; INVENTORY_REASON_TOURNAMENT_COMPLETE is the only static one among them.
        /// </summary>
        public string INVENTORY_REASON_COINS_SPENT = "coins_spent";
        public string INVENTORY_REASON_IAP = "IAP";
        public string INVENTORY_REASON_PLAY_GAME = "play_game";
        public string INVENTORY_REASON_LEVEL_UP = "level_up";
        public string INVENTORY_REASON_USE_INGAME = "use_ingame";
        public string INVENTORY_REASON_PURCHASE_POWER_UP = "purchase_power_up";
        public string INVENTORY_REASON_RESTORE_PURCHASES = "restore_purchases";
        public string INVENTORY_REASON_DEBUG = "debug";
        public string INVENTORY_REASON_TIME = "time";
        public string INVENTORY_REASON_END_OF_GAME = "game_end";
        public static string INVENTORY_REASON_TOURNAMENT_COMPLETE = "tournament_complete";
        public string INVENTORY_REASON_PLAYER = "player";
        public string INVENTORY_REASON_PURCHASE = "purchase";
        public string INVENTORY_REASON_ADS = "ads";
        public string INVENTORY_REASON_SEND_TO_FRIENDS = "send_to_friends";
        public string INVENTORY_REASON_PERSONAL_GOAL = "personal_goal";

        /// <summary>
        /// Set from outside before GameStart, which copies both into the last two slots of the
        /// game-start array and into its Facebook payload. GameStart never clears them, so a value
        /// stays attached to every later game start until a caller overwrites it.
        /// </summary>
        public string gameStartSource = string.Empty;
        public string gameStartSourceUniqueId = string.Empty;

        /// <summary>
        /// Answer and skip counters. GameStart zeroes the game pair and RoundStart zeroes the round
        /// pair, while AnswerSent and QuestionSkipped each increment one of each pair. Because the
        /// analytics guard returns first, these counters never change while Magic.analytics is
        /// null.
        /// </summary>
        private int _numberOfPlayerAnswersThisGame;
        private int _numberOfPlayerAnswersThisRound;
        private int _numberOfSkipsThisGame;
        private int _numberOfSkipsThisRound;

        /// <summary>
        /// Context of the current game, filled by GameStart and read by most in-game events instead
        /// of being passed as arguments, so those events always describe the game GameStart last
        /// set.
        /// </summary>
        private string _gameId;
        private string _gameName;
        /// <summary>
        /// GameStart zeroes this and RoundStart increments it before use, so the first round
        /// reports 1. ScoreUpdate relies on that to index the round list with _roundNumber - 1.
        /// </summary>
        private int _roundNumber;
        /// <summary>
        /// These start as empty strings rather than null, so SkillUpdate substitutes 'new_player'
        /// only when GameStart was handed a null mode.
        /// </summary>
        private string _gameType = string.Empty;
        private string _gameMode = string.Empty;
        private bool _isBonusRound;
        /// <summary>
        /// Nullable so the first LocationEnter can report that there was no previous view; it is
        /// the only field that is updated even while analytics is off.
        /// </summary>
        private View? _previousView = null;

        /// <summary>
        /// Sends the chosen option under the code 'rate', plus a Facebook 'rate_me' event with no
        /// parameters of its own; FacebookEvent still adds the user id.
        /// </summary>
        public void RateMeInteraction(string selectedOption)
        {
            // The same null check opens nearly every method. When Magic.analytics is null, nothing
            // goes to either channel and no stored state changes, even though the sending itself
            // goes through AnalyticsAPI.Instance.
            if (Jalnodor.Libraries.Magic.Magic.analytics == null)
            {
                return;
            }

            AnalyticsAPI.Instance.SendAnalyticsEvent("rate", selectedOption, null, null, null);
            FacebookEvent("rate_me");
        }

        /// <summary>
        /// Records where the feedback screen was opened from, passing the same source text to both
        /// channels.
        /// </summary>
        public void UserVoiceOpened(string source)
        {
            if (Jalnodor.Libraries.Magic.Magic.analytics == null)
            {
                return;
            }

            AnalyticsAPI.Instance.SendAnalyticsEvent("usvo", source, null, null, null);
            FacebookEvent("user_voice_opened", null, new Dictionary<string, object> { { "source", source } });
        }

        /// <summary>
        /// Must run before any round or in-game event, because it resets the round number and the
        /// game counters that those events read. It stores its context arguments first, then
        /// reports them from the fields.
        /// </summary>
        public void GameStart(string gameId, string gameMode, string gameType, string nameOfGame, string numberOfFriends, string numberOfStrangers, InventoryType costType, int costValue)
        {
            if (Jalnodor.Libraries.Magic.Magic.analytics == null)
            {
                return;
            }

            _gameId = gameId;
            _gameName = nameOfGame;
            _roundNumber = 0;
            _gameType = gameType;
            _gameMode = gameMode;

            _numberOfPlayerAnswersThisGame = 0;
            _numberOfSkipsThisGame = 0;

            // The eight-slot array keeps nulls at positions five and six, so the start source
            // values land in slots seven and eight. costValue becomes text here (50 becomes "50"),
            // while Facebook receives the int, which FacebookEvent turns into the same text.
            AnalyticsAPI.Instance.SendAnalyticsEvent("gs", _gameMode, _gameType, _gameId, _gameName, new string[] { numberOfFriends, numberOfStrangers, costType.Value, costValue.ToString(), null, null, gameStartSource, gameStartSourceUniqueId });
            FacebookEvent("game_start", null, new Dictionary<string, object> {
                { "game_mode", _gameMode },
                { "game_type", _gameType },
                { "game_id", _gameId },
                { "game_name", _gameName },
                { "number_of_friends", numberOfFriends },
                { "number_of_strangers", numberOfStrangers },
                { "cost_type", costType.Value },
                { "cost_value", costValue },
                { "game_start_source", gameStartSource },
                { "game_start_source_unique_id", gameStartSourceUniqueId }
            }
            );
        }

        /// <summary>
        /// Reports a quit together with the answer and skip totals gathered since GameStart. It
        /// resets nothing, so only the next GameStart clears those totals. The name slot is null
        /// here, unlike in the game-start event.
        /// </summary>
        public void GameQuit(string reasonForQuit, int totalQuestions, string playerPosition)
        {
            if (Jalnodor.Libraries.Magic.Magic.analytics == null)
            {
                return;
            }

            AnalyticsAPI.Instance.SendAnalyticsEvent("gq", _gameMode, _gameType, _gameId, null, new string[] { reasonForQuit, totalQuestions.ToString(), _numberOfPlayerAnswersThisGame.ToString(), _numberOfSkipsThisGame.ToString(), null, null, playerPosition });
            FacebookEvent("game_quit", null, new Dictionary<string, object> {
                { "game_mode", _gameMode },
                { "game_type", _gameType },
                { "game_id", _gameId },
                { "reason_for_quit", reasonForQuit },
                { "total_questions", totalQuestions },
                { "number_of_player_answers", _numberOfPlayerAnswersThisGame },
                { "number_of_player_skips", _numberOfSkipsThisGame },
                { "player_position", playerPosition }
            }
            );
        }

        /// <summary>
        /// Begins a round by zeroing the round counters and advancing _roundNumber, so GameStart
        /// followed by three calls yields rounds 1, 2 and 3. Bonus and regular rounds share the
        /// code 'rs' and differ in the first slot.
        /// </summary>
        public void RoundStart(int totalRounds, bool isBonusRound, string listIdOfRound, Game.BonusRoundConfiguration bonusRoundReason = Game.BonusRoundConfiguration.NEVER)
        {
            if (Jalnodor.Libraries.Magic.Magic.analytics == null)
            {
                return;
            }

            _numberOfPlayerAnswersThisRound = 0;
            _numberOfSkipsThisRound = 0;
            _roundNumber++;
            _isBonusRound = isBonusRound;

            // Built before the branch so both round types share the common keys; each branch then
            // adds only its own round type entries.
            var dataObject = new Dictionary<string, object> {
                { "game_mode", _gameMode },
                { "game_type", _gameType },
                { "game_id", _gameId },
                { "round_number", _roundNumber },
                { "total_rounds", totalRounds },
                { "list_id_of_round", listIdOfRound },
            };

            if (isBonusRound)
            {
                // Any configuration other than AD or TIE, including the default NEVER, is
                // described as 'automatic'. For example, a bonus round started with TIE reports
                // 'tie breaker', and one started with no reason argument reports 'automatic'.
                string bonusRoundReasonDescription = "automatic";

                if (bonusRoundReason == Game.BonusRoundConfiguration.AD)
                {
                    bonusRoundReasonDescription = "watch ad";
                }
                else if (bonusRoundReason == Game.BonusRoundConfiguration.TIE)
                {
                    bonusRoundReasonDescription = "tie breaker";
                }

                AnalyticsAPI.Instance.SendAnalyticsEvent("rs", "bonus", null, _gameId, _roundNumber.ToString(), new string[] { totalRounds.ToString(), bonusRoundReasonDescription, listIdOfRound });

                dataObject.Add("round_type", "bonus");
                dataObject.Add("bonus_round_reason", bonusRoundReasonDescription);
            }
            else
            {
                // The null in the second array slot keeps the list id in third position, matching
                // the layout of the bonus event.
                AnalyticsAPI.Instance.SendAnalyticsEvent("rs", "regular", null, _gameId, _roundNumber.ToString(), new string[] { totalRounds.ToString(), null, listIdOfRound });
                dataObject.Add("round_type", "regular");
            }

            FacebookEvent("round_start", null, dataObject);
        }

        /// <summary>
        /// Takes the round type from the flag saved by the latest RoundStart rather than from an
        /// argument, so it must follow the RoundStart of the round being quit.
        /// </summary>
        public void RoundQuit(string reasonForQuit, int totalQuestions)
        {
            if (Jalnodor.Libraries.Magic.Magic.analytics == null)
            {
                return;
            }

            string roundType = "regular";

            if (_isBonusRound)
            {
                roundType = "bonus";
            }

            AnalyticsAPI.Instance.SendAnalyticsEvent("rq", roundType, null, _gameId, _roundNumber.ToString(), new string[] { reasonForQuit, totalQuestions.ToString(), _numberOfPlayerAnswersThisRound.ToString(), _numberOfSkipsThisRound.ToString(), null, null });
            FacebookEvent("round_quit", null, new Dictionary<string, object> {
                { "game_mode", _gameMode },
                { "game_type", _gameType },
                { "game_id", _gameId },
                { "round_number", _roundNumber },
                { "reason_for_quit", reasonForQuit },
                { "total_questions", totalQuestions },
                { "number_of_player_answers", _numberOfPlayerAnswersThisGame },
                { "number_of_player_skips", _numberOfSkipsThisGame }
            });
        }

        /// <summary>
        /// Counts the answer for both the round and the game before sending, so the stored totals
        /// already include it when GameQuit, RoundQuit or OpponentAnswered next read them. The
        /// current round number travels as the only array element.
        /// </summary>
        public void AnswerSent(string answer, string categoryID, string letter)
        {
            if (Jalnodor.Libraries.Magic.Magic.analytics == null)
            {
                return;
            }

            _numberOfPlayerAnswersThisRound++;
            _numberOfPlayerAnswersThisGame++;

            AnalyticsAPI.Instance.SendAnalyticsEvent("ans", categoryID, letter, _gameId, answer, new string[] { _roundNumber.ToString() });
            FacebookEvent("answer_sent", null, new Dictionary<string, object> {
                { "game_mode", _gameMode },
                { "game_type", _gameType },
                { "game_id", _gameId },
                { "category_id", categoryID },
                { "letter", letter },
                { "answer", answer },
                { "round_number", _roundNumber }
            });
        }

        /// <summary>
        /// Only updates the two skip counters and sends nothing; the skips appear later in the quit
        /// events.
        /// </summary>
        public void QuestionSkipped()
        {
            if (Jalnodor.Libraries.Magic.Magic.analytics == null)
            {
                return;
            }

            _numberOfSkipsThisGame++;
            _numberOfSkipsThisRound++;
        }

        /// <summary>
        /// Looks up the opponent's user id in the current match model by opponentIndex, which must
        /// be a valid index into opponentRecordings or the lookup throws before anything is sent.
        /// </summary>
        public void OpponentAnswered(int opponentIndex, int numberOfAnswersThisRound, bool isFriend)
        {
            if (Jalnodor.Libraries.Magic.Magic.analytics == null)
            {
                return;
            }

            var opponentUserId = Game.MatchManager.Instance.currentGameModel._gameConfigurationData.opponentRecordings[opponentIndex].userID;
            // Positive when the opponent is ahead: an opponent with 5 answers against a player
            // with 3 gives 2, and 3 against 5 gives -2. Only the player's count for the current
            // round is compared.
            var differenceWithPlayerAnswer = numberOfAnswersThisRound - _numberOfPlayerAnswersThisRound;

            // Passing false for isFriend labels the opponent 'stranger'; every other call reports
            // 'friend'.
            var oppontType = "friend";

            if (isFriend == false)
            {
                oppontType = "stranger";
            }

            AnalyticsAPI.Instance.SendAnalyticsEvent("oiu", null, null, _gameId, numberOfAnswersThisRound.ToString(), new string[] { _roundNumber.ToString(), oppontType, opponentUserId, differenceWithPlayerAnswer.ToString() });
            FacebookEvent("opponent_answers", null, new Dictionary<string, object> {
                { "game_mode", _gameMode },
                { "game_type", _gameType },
                { "game_id", _gameId },
                { "number_of_answers_this_round", numberOfAnswersThisRound },
                { "round_number", _roundNumber },
                { "opponent_type", oppontType },
                { "opponent_id", opponentUserId },
                { "differece_with_player_answer", differenceWithPlayerAnswer }
            });
        }

        /// <summary>
        /// Sends total experience in the value slot and the amount added plus level progress in the
        /// array. The Facebook value is xpAdded cast to float, which represents whole numbers
        /// exactly only up to 16,777,216; the exact long still travels as text in the parameters.
        /// </summary>
        public void XPUpdate(long xpAdded, long totalExperienceGained, float percentageToNextLevel)
        {
            if (Jalnodor.Libraries.Magic.Magic.analytics == null)
            {
                return;
            }

            AnalyticsAPI.Instance.SendAnalyticsEvent("xp", null, null, _gameId, totalExperienceGained.ToString(), new string[] { xpAdded.ToString(), percentageToNextLevel.ToString() });

            FacebookEvent("xp", (float)xpAdded, new Dictionary<string, object>
            {
                { "game_mode", _gameMode },
                { "game_type", _gameType },
                { "game_id", _gameId },
                { "total_xp", totalExperienceGained },
                { "xp_earned", xpAdded },
                { "percent_to_next_level", percentageToNextLevel }
            });
        }

        /// <summary>
        /// Independent of game state: neither event carries a game id. The Facebook side uses an
        /// fb_ prefixed event name and a single 'fb_level' parameter.
        /// </summary>
        public void LeveledUp(int newLevel)
        {
            if (Jalnodor.Libraries.Magic.Magic.analytics == null)
            {
                return;
            }

            AnalyticsAPI.Instance.SendAnalyticsEvent("lvl", null, null, null, newLevel.ToString(), new string[] { });
            FacebookEvent("fb_mobile_level_achieved", null, new Dictionary<string, object> {
                { "fb_level", newLevel }
            });
        }

        /// <summary>
        /// Unlike the other methods, this one has no early return. The send is wrapped in the check
        /// and _previousView is updated afterward in every case. So the previous view is tracked
        /// even while analytics is off, and the first event after analytics returns names the real
        /// prior view.
        /// </summary>
        public void LocationEnter(View view)
        {
            if (Jalnodor.Libraries.Magic.Magic.analytics != null)
            {
                // Stays null on the first call, and FacebookEvent then leaves 'previous_view' out
                // of the payload.
                string prevViewString = null;

                if (_previousView != null)
                {
                    prevViewString = _previousView.ToString();
                }

                AnalyticsAPI.Instance.SendAnalyticsEvent("locen", null, null, null, view.ToString(), new string[] { prevViewString });
                FacebookEvent("location_entered", null, new Dictionary<string, object> {
                    { "view", view.ToString() },
                    { "previous_view", prevViewString }
                });
            }
            _previousView = view;
        }

        /// <summary>
        /// Reports only the view being left; it does not touch _previousView, which LocationEnter
        /// alone maintains.
        /// </summary>
        public void LocationExit(View view)
        {
            if (Jalnodor.Libraries.Magic.Magic.analytics == null)
            {
                return;
            }

            AnalyticsAPI.Instance.SendAnalyticsEvent("locex", null, null, null, view.ToString(), new string[] { });
            FacebookEvent("location_exited", null, new Dictionary<string, object> {
                { "view", view.ToString() }
            });
        }

        /// <summary>
        /// Splits the data over two AnalyticsAPI events, 'dbs' for placement and appearance and
        /// 'dbset' for cost and award, both carrying buttonId in the second slot. The Facebook side
        /// receives everything in one event.
        /// </summary>
        public void DynamicButtonSeen(string buttonId, View location, string discount, string cost, string label, string backgroundColor, string award, string action, string timer, string iconId, string status, int index, string costType, string defaultCost, string currentCost, string awardType, string awardValue, string gameId, string gameModeTitle)
        {
            if (Jalnodor.Libraries.Magic.Magic.analytics == null)
            {
                return;
            }

            AnalyticsAPI.Instance.SendAnalyticsEvent("dbs", location.ToString(), buttonId, status, index.ToString(), new string[] { discount, backgroundColor, action, timer, label, iconId });
            AnalyticsAPI.Instance.SendAnalyticsEvent("dbset", null, buttonId, gameId, null, new string[] { costType, defaultCost, currentCost, awardType, awardValue, gameModeTitle });

            FacebookEvent("dynamic_button_seen", null, new Dictionary<string, object>
            {
                { "location", location.ToString() },
                { "button_id", buttonId },
                { "status", status },
                { "index", index },
                { "discount", discount },
                { "background_color", backgroundColor },
                { "action", action },
                { "timer", timer },
                { "label", label },
                { "icon_id", iconId },
                { "game_id", gameId },
                { "cost_type", costType },
                { "default_cost", defaultCost },
                { "current_cost", currentCost },
                { "award_type", awardType },
                { "award_value", awardValue },
                { "game_mode_title", gameModeTitle }
            });
        }

        /// <summary>
        /// Sends a single event whose nine-element array follows a fixed order: discount,
        /// background colour, item type, default and current quantity, icon, flag, and default and
        /// current price. Reordering the array changes what each position means to the receiver.
        /// </summary>
        public void DynamicStoreButtonSeen(string buttonId, View location, string status, int visualIndex, string discount, string backgroundColor, string itemType, string defaultQuantity, string currentQuantity, string iconId, string flagType, string defaultPrice, string currentPrice)
        {
            if (Jalnodor.Libraries.Magic.Magic.analytics == null)
            {
                return;
            }

            AnalyticsAPI.Instance.SendAnalyticsEvent("dbst", location.ToString(), buttonId, status, visualIndex.ToString(), new string[] { discount, backgroundColor, itemType, defaultQuantity, currentQuantity, iconId, flagType, defaultPrice, currentPrice });

            FacebookEvent("dynamic_store_button_seen", null, new Dictionary<string, object>
            {
                { "location", location.ToString() },
                { "button_id", buttonId },
                { "status", status },
                { "index", visualIndex },
                { "discount", discount },
                { "background_color", backgroundColor },
                { "item_type", itemType },
                { "default_quantity", defaultQuantity },
                { "current_quantity", currentQuantity },
                { "icon_id", iconId },
                { "flag_type", flagType },
                { "default_price", defaultPrice },
                { "current_price", currentPrice }
            });
        }

        /// <summary>
        /// Records the press by button id alone; placement details were already sent when the
        /// button was seen.
        /// </summary>
        public void DynamicButtonPressed(string buttonId)
        {
            if (Jalnodor.Libraries.Magic.Magic.analytics == null)
            {
                return;
            }

            AnalyticsAPI.Instance.SendAnalyticsEvent("dbc", null, buttonId, null, null, new string[] { });
            FacebookEvent("dynamic_store_pressed", null, new Dictionary<string, object> {
                { "button_id", buttonId }
            });
        }

        /// <summary>
        /// Marks the start of an ad view with its type and the view it was opened from.
        /// </summary>
        public void StartWatchAd(string adType, View location)
        {
            if (Jalnodor.Libraries.Magic.Magic.analytics == null)
            {
                return;
            }

            AnalyticsAPI.Instance.SendAnalyticsEvent("stad", location.ToString(), adType, null, null, new string[] { });
            FacebookEvent("start_watching_ad", null, new Dictionary<string, object> {
                { "location", location.ToString() },
                { "ad_type", adType }
            });
        }

        /// <summary>
        /// rewardType and amount default to null for outcomes without a reward. They still go to
        /// AnalyticsAPI as null slots, but FacebookEvent drops them from the payload.
        /// </summary>
        public void FinishWatchAd(string adType, string status, string rewardType = null, string amount = null)
        {
            if (Jalnodor.Libraries.Magic.Magic.analytics == null)
            {
                return;
            }

            AnalyticsAPI.Instance.SendAnalyticsEvent("fad", status, adType, null, amount, new string[] { rewardType });
            FacebookEvent("finish_watching_ad", null, new Dictionary<string, object> {
                { "status", status },
                { "ad_type", adType },
                { "amount", amount },
                { "reward_type", rewardType }
            });
        }

        /// <summary>
        /// delta is sent both as a parameter and as the Facebook value, widened from int to float?.
        /// sourceUniqueIdentifier and coinsSpent default to null, in which case they are sent as
        /// null slots to AnalyticsAPI and omitted from the Facebook payload.
        /// </summary>
        public void InventoryUpdate(InventoryType type, int newAmount, int delta, string source, string sourceUniqueIdentifier = null, string coinsSpent = null)
        {
            if (Jalnodor.Libraries.Magic.Magic.analytics == null)
            {
                return;
            }

            AnalyticsAPI.Instance.SendAnalyticsEvent("iu", source, sourceUniqueIdentifier, null, newAmount.ToString(), new string[] { delta.ToString(), type.Value, coinsSpent });
            FacebookEvent("inventory_update", delta, new Dictionary<string, object> {
                { "source", source },
                { "source_unique_identifier", sourceUniqueIdentifier },
                { "new_amount", newAmount },
                { "delta", delta },
                { "type", type.Value },
                { "coins_spent", coinsSpent }
            });
        }

        /// <summary>
        /// Prices arrive as strings and pass through unchanged. The default price occupies the
        /// third slot, which game events fill with the game id.
        /// </summary>
        public void IAPUpdate(string price, string defaultPrice, string source, string sku, string attemptStatus, string saleState)
        {
            if (Jalnodor.Libraries.Magic.Magic.analytics == null)
            {
                return;
            }

            AnalyticsAPI.Instance.SendAnalyticsEvent("iapu", source, sku, defaultPrice, price, new string[] { attemptStatus, saleState });
            FacebookEvent("iap_update", null, new Dictionary<string, object> {
                { "source", source },
                { "sku", sku },
                { "default_price", defaultPrice },
                { "price", price },
                { "attempt_status", attemptStatus },
                { "sale_state", saleState }
            }
            );
        }

        /// <summary>
        /// Finds the category's letter in the current match model instead of taking it as an
        /// argument. It indexes rounds with _roundNumber - 1, so RoundStart must have run in this
        /// game; with _roundNumber at 0 the index would be -1 and the lookup would throw.
        /// </summary>
        public void ScoreUpdate(string categoryId, string scoreAmount, string region, string answerType, string rarity)
        {
            if (Jalnodor.Libraries.Magic.Magic.analytics == null)
            {
                return;
            }

            List<CategoryData> catListForThisRound = Game.MatchManager.Instance.currentGameModel._gameConfigurationData.matchDetails.rounds[_roundNumber - 1].categories;
            string letter = string.Empty;

            // Every category is checked without stopping, so if two share the question id the
            // later one's letter wins. With no match, letter stays empty and FacebookEvent drops
            // it.
            for (int i = 0; i < catListForThisRound.Count; i++)
            {
                if (catListForThisRound[i].questionID == categoryId)
                {
                    letter = catListForThisRound[i].letterRanges;
                }
            }

            AnalyticsAPI.Instance.SendAnalyticsEvent("scu", categoryId, letter, _gameId, scoreAmount, new string[] { _roundNumber.ToString(), region, answerType, rarity });
            FacebookEvent("score_update", null, new Dictionary<string, object> {
                { "game_mode", _gameMode },
                { "game_type", _gameType },
                { "game_id", _gameId },
                { "category_id", categoryId },
                { "letter", letter },
                { "score", scoreAmount },
                { "answer_type", answerType },
                { "region", region },
                { "rarity", rarity },
                { "round_number", _roundNumber }
            });
        }

        /// <summary>
        /// Tags the dispute with the stored game id and round; the letter appears only in the
        /// AnalyticsAPI event.
        /// </summary>
        public void DisputeSent(string categoryId, string letter, int roundNumber, string disputedAnswer, string disputeReasoning)
        {
            if (Jalnodor.Libraries.Magic.Magic.analytics == null)
            {
                return;
            }

            AnalyticsAPI.Instance.SendAnalyticsEvent("dis", categoryId, letter, _gameId, null, new string[] { _roundNumber.ToString(), disputedAnswer, disputeReasoning });
            FacebookEvent("dispute_sent", null, new Dictionary<string, object> {
                { "game_mode", _gameMode },
                { "game_type", _gameType },
                { "game_id", _gameId },
                { "category_id", categoryId },
                { "disputed_answer", disputedAnswer },
                { "dispute_reasoning", disputeReasoning },
                { "round_number", _roundNumber }
            });
        }

        /// <summary>
        /// Records a change of list and match by sending the old and new ids side by side in both
        /// channels.
        /// </summary>
        public void ListUpdate(string gameMode, string gameType, string oldMatchId, string matchID, string newListId, string oldListId)
        {
            if (Jalnodor.Libraries.Magic.Magic.analytics == null)
            {
                return;
            }

            AnalyticsAPI.Instance.SendAnalyticsEvent("list", gameMode, gameType, matchID, newListId, new string[] { oldListId, oldMatchId });
            FacebookEvent("list_update", null, new Dictionary<string, object> {
                { "game_mode",  _gameMode},
                { "game_type",  _gameType},
                { "new_match_id", matchID},
                { "new_list_id", newListId},
                { "old_match_id", oldMatchId },
                { "old_list_id", oldListId }
            });
        }

        /// <summary>
        /// The array orders the friend counts as lower, higher, equal, while the Facebook map lists
        /// them as higher, lower, same under named keys, so the two orders need not match.
        /// </summary>
        public void SocialNetworkConnectionUpdate(string networkName, int numberOfFriends, string connectionStatus, int numberOfFriendsAtHigherLevel, int numberOfFriendsAtLowerLevel, int numberOfFriendsAtEqualLevel)
        {
            if (Jalnodor.Libraries.Magic.Magic.analytics == null)
            {
                return;
            }

            AnalyticsAPI.Instance.SendAnalyticsEvent("connect", null, null, null, numberOfFriends.ToString(), new string[] { networkName, connectionStatus, numberOfFriendsAtLowerLevel.ToString(), numberOfFriendsAtHigherLevel.ToString(), numberOfFriendsAtEqualLevel.ToString() });
            FacebookEvent("connect", null, new Dictionary<string, object> {
                { "network", networkName },
                { "number_of_friends", numberOfFriends },
                { "connection_status", connectionStatus },
                { "number_of_higher_level_friends", numberOfFriendsAtHigherLevel },
                { "number_of_lower_level_friends", numberOfFriendsAtLowerLevel },
                { "number_of_same_level_friends", numberOfFriendsAtEqualLevel }
            });
        }

        /// <summary>
        /// The flag goes to AnalyticsAPI as 'True' or 'False' through bool.ToString, but to
        /// Facebook as 1 or 0, which FacebookEvent then sends as '1' or '0'.
        /// </summary>
        public void InviteFriendUpdate(string inviteSource, int totalFriends, bool didSendFriendInvitation)
        {
            if (Jalnodor.Libraries.Magic.Magic.analytics == null)
            {
                return;
            }

            AnalyticsAPI.Instance.SendAnalyticsEvent("invfr", inviteSource, null, null, totalFriends.ToString(), new string[] { didSendFriendInvitation.ToString() });
            FacebookEvent("invite_friend", null, new Dictionary<string, object> {
                { "invite_source", inviteSource },
                { "total_friends", totalFriends },
                { "did_send_invite", didSendFriendInvitation ? 1 : 0 }
            });
        }

        /// <summary>
        /// Adds a connection label read at send time: 'facebook' when the Facebook service reports
        /// a login, otherwise 'guest'.
        /// </summary>
        public void VanityItemUpdate(string source, string status, string vanityItemId, string previousItemId, string itemType, int totalNumberUnlocked, string uniqueIdentifier = null)
        {
            if (Jalnodor.Libraries.Magic.Magic.analytics == null)
            {
                return;
            }

            string connection = "guest";

            if (AppHub.facebookService.isLoggedIn)
            {
                connection = "facebook";
            }

            AnalyticsAPI.Instance.SendAnalyticsEvent("vi", source, uniqueIdentifier, status, vanityItemId, new string[] { connection, totalNumberUnlocked.ToString(), previousItemId, itemType });
            FacebookEvent("vanity_item_update", null, new Dictionary<string, object> {
                { "source", source },
                { "unique_identifier", uniqueIdentifier },
                { "status", status },
                { "vanity_item_id", vanityItemId },
                { "connection", connection },
                { "total_number_unlocked", totalNumberUnlocked },
                { "previous_item_id", previousItemId },
                { "item_type", itemType }
            });
        }

        /// <summary>
        /// The status goes into the value slot of the AnalyticsAPI event and into a named key on
        /// the Facebook side.
        /// </summary>
        public void MenuOptionInteraction(string selectedOption, string status)
        {
            if (Jalnodor.Libraries.Magic.Magic.analytics == null)
            {
                return;
            }

            AnalyticsAPI.Instance.SendAnalyticsEvent("mo", selectedOption, null, null, status, new string[] { });
            FacebookEvent("menu_option_interaction", null, new Dictionary<string, object> {
                { "selected_option", selectedOption },
                { "status", status }
            });
        }

        /// <summary>
        /// Tags the option with the stored game context, so it describes the game GameStart last
        /// set.
        /// </summary>
        public void IngameOptionInteraction(string selectedOption)
        {
            if (Jalnodor.Libraries.Magic.Magic.analytics == null)
            {
                return;
            }

            AnalyticsAPI.Instance.SendAnalyticsEvent("oi", selectedOption, null, _gameId, null, new string[] { });
            FacebookEvent("game_option_interaction", null, new Dictionary<string, object> {
                { "selected_option", selectedOption },
                { "game_mode", _gameMode },
                { "game_type", _gameType },
                { "game_id", _gameId }
            });
        }

        /// <summary>
        /// The image URL is the last array element, placed after the action name, while the banner
        /// id takes the value slot.
        /// </summary>
        public void BannerSeen(View location, string bannerId, string imageUrl, string actionName)
        {
            if (Jalnodor.Libraries.Magic.Magic.analytics == null)
            {
                return;
            }

            AnalyticsAPI.Instance.SendAnalyticsEvent("bans", location.ToString(), null, null, bannerId, new string[] { actionName, imageUrl });
            FacebookEvent("banner_viewed", null, new Dictionary<string, object> {
                { "location", location.ToString() },
                { "banner_id", bannerId },
                { "action_name", actionName },
                { "image_url", imageUrl }
            });
        }

        /// <summary>
        /// Reports a click with only the banner id and action; the location was already sent by
        /// BannerSeen.
        /// </summary>
        public void BannerClicked(string bannerId, string actionName)
        {
            if (Jalnodor.Libraries.Magic.Magic.analytics == null)
            {
                return;
            }

            AnalyticsAPI.Instance.SendAnalyticsEvent("banc", null, null, null, bannerId, new string[] { actionName });
            FacebookEvent("banner_clicked", null, new Dictionary<string, object> {
                { "banner_id", bannerId },
                { "action_name", actionName }
            });
        }

        /// <summary>
        /// The new name takes the value slot, with the type and old name following in the array.
        /// </summary>
        public void UsernameUpdate(string oldUsername, string newUsername, string newUsernameType)
        {
            if (Jalnodor.Libraries.Magic.Magic.analytics == null)
            {
                return;
            }

            AnalyticsAPI.Instance.SendAnalyticsEvent("usna", null, null, null, newUsername, new string[] { newUsernameType, oldUsername });
            FacebookEvent("username_update", null, new Dictionary<string, object> {
                { "new_username", newUsername },
                { "new_username_type", newUsernameType },
                { "old_username", oldUsername }
            });
        }

        /// <summary>
        /// userID is sent only to AnalyticsAPI. The Facebook event still carries a user id, because
        /// FacebookEvent appends the current player's id to every payload.
        /// </summary>
        public void FindMatchFailed(string userID, string configurationID)
        {
            if (Jalnodor.Libraries.Magic.Magic.analytics == null)
            {
                return;
            }

            AnalyticsAPI.Instance.SendAnalyticsEvent("ffm", userID, configurationID, null, null);
            FacebookEvent("find_match_failed", null, new Dictionary<string, object> {
                { "configuration_id", configurationID }
            });
        }

        /// <summary>
        /// Follows the same pattern as FindMatchFailed, adding the match id to both channels.
        /// </summary>
        public void GetMatchDetailsFailed(string userID, string configurationID, string matchID)
        {
            if (Jalnodor.Libraries.Magic.Magic.analytics == null)
            {
                return;
            }

            AnalyticsAPI.Instance.SendAnalyticsEvent("fgm", userID, configurationID, matchID, null);
            FacebookEvent("get_match_failed", null, new Dictionary<string, object> {
                { "match_id", matchID },
                { "configuration_id", configurationID }
            });
        }

        /// <summary>
        /// The player count becomes text for the array and stays an int in the Facebook map until
        /// FacebookEvent converts it.
        /// </summary>
        public void ChallengeSent(string source, string gameID, int totalPlayers, string oppUserID)
        {
            if (Jalnodor.Libraries.Magic.Magic.analytics == null)
            {
                return;
            }

            AnalyticsAPI.Instance.SendAnalyticsEvent("cs", source, null, gameID, null, new string[] { totalPlayers.ToString(), oppUserID });
            FacebookEvent("challenge_sent", null, new Dictionary<string, object> {
                { "source", source },
                { "total_players", totalPlayers },
                { "opponent_user_id", oppUserID },
                { "game_id", gameID }
            });
        }

        public void ChallengePlayed(string source, string gameID)
        {
            if (Jalnodor.Libraries.Magic.Magic.analytics == null)
            {
                return;
            }

            AnalyticsAPI.Instance.SendAnalyticsEvent("cp", source, null, gameID, null, new string[] { });
            FacebookEvent("challenge_played", null, new Dictionary<string, object> {
                { "source", source },
                { "game_id", _gameId }
            });
        }

        /// <summary>
        /// Records the source and type of a sent message, with no count attached.
        /// </summary>
        public void MessageSent(string source, string messageType)
        {
            if (Jalnodor.Libraries.Magic.Magic.analytics == null)
            {
                return;
            }

            AnalyticsAPI.Instance.SendAnalyticsEvent("ms", source, messageType, null, null, new string[] { });
            FacebookEvent("message_sent", null, new Dictionary<string, object> {
                { "source", source },
                { "message_type", messageType }
            });
        }

        /// <summary>
        /// The total count fills the value slot and the count of new messages follows in the array.
        /// </summary>
        public void MessageRequest(string source, int totalMessages, int newMessages)
        {
            if (Jalnodor.Libraries.Magic.Magic.analytics == null)
            {
                return;
            }

            AnalyticsAPI.Instance.SendAnalyticsEvent("mes", source, null, null, totalMessages.ToString(), new string[] { newMessages.ToString() });
            FacebookEvent("message_request", null, new Dictionary<string, object> {
                { "source", source },
                { "total_messages", totalMessages },
                { "new_messages", newMessages }
            });
        }

        /// <summary>
        /// The tournament position is passed as text and may be null, in which case Facebook omits
        /// it.
        /// </summary>
        public void MessageClicked(string messageId, string tournamentFinalPosition)
        {
            if (Jalnodor.Libraries.Magic.Magic.analytics == null)
            {
                return;
            }

            AnalyticsAPI.Instance.SendAnalyticsEvent("mc", null, null, messageId, null, new string[] { tournamentFinalPosition });
            FacebookEvent("message_clicked", null, new Dictionary<string, object> {
                { "message_id", messageId },
                { "tournament_final_position", tournamentFinalPosition }
            });
        }

        /// <summary>
        /// The tournament id takes the value slot and the game id the third slot, the same slot
        /// game events use.
        /// </summary>
        public void TournamentScreenEnter(string tournamentId, string gameId, string personalGoalType, string currentLeaderboardRank, string tournamentName)
        {
            if (Jalnodor.Libraries.Magic.Magic.analytics == null)
            {
                return;
            }

            AnalyticsAPI.Instance.SendAnalyticsEvent("tse", null, null, gameId, tournamentId, new string[] { personalGoalType, currentLeaderboardRank, tournamentName });
            FacebookEvent("tournament_screen_enter", null, new Dictionary<string, object> {
                { "game_id", gameId },
                { "tournament_id", tournamentId },
                { "personal_goal_type", personalGoalType },
                { "current_leaderboard_rank", currentLeaderboardRank },
                { "tournament_name", tournamentName }
            });
        }

        /// <summary>
        /// Each total is paired with its delta, and all seven numbers go to the array as text in
        /// the same order as the parameters.
        /// </summary>
        public void TournamentStatusUpdate(string tournamentId, int personalGoalTotal, int personalGoalDelta, int eventPointTotal, int eventPointDelta, int tierTotal, int tierDelta, int winsRequired)
        {
            if (Jalnodor.Libraries.Magic.Magic.analytics == null)
            {
                return;
            }

            AnalyticsAPI.Instance.SendAnalyticsEvent("tsu", null, null, null, tournamentId, new string[] { personalGoalTotal.ToString(), personalGoalDelta.ToString(), eventPointTotal.ToString(), eventPointDelta.ToString(), tierTotal.ToString(), tierDelta.ToString(), winsRequired.ToString() });
            FacebookEvent("tournament_status_update", null, new Dictionary<string, object> {
                { "tournament_id", tournamentId },
                { "personal_goal_type", personalGoalTotal },
                { "personal_goal_delta", personalGoalDelta },
                { "event_point_total", eventPointTotal },
                { "event_point_delta", eventPointDelta },
                { "tier_total", tierTotal },
                { "tier_delta", tierDelta },
                { "wins_required", winsRequired }
            });
        }

        /// <summary>
        /// Reports the rank and the reward item id that could not be granted.
        /// </summary>
        public void TournamentRewardError(string tournamentId, int rank, string invalidRewardItemId)
        {
            if (Jalnodor.Libraries.Magic.Magic.analytics == null)
            {
                return;
            }

            AnalyticsAPI.Instance.SendAnalyticsEvent("tre", null, null, null, tournamentId, new string[] { rank.ToString(), invalidRewardItemId });
            FacebookEvent("tournament_reward_error", null, new Dictionary<string, object> {
                { "tournament_id", tournamentId },
                { "rank", rank },
                { "invalid_reward_item_id", invalidRewardItemId }
            });
        }

        //Error Analytics
        public void ErrorInvolvingBonusRoundGameDetails()
        {
            // Carries no details beyond the error code and event name; FacebookEvent still adds
            // the user id.
            if (Jalnodor.Libraries.Magic.Magic.analytics == null)
            {
                return;
            }

            AnalyticsAPI.Instance.SendAnalyticsEvent("err_brgb", null, null, null, null);
            FacebookEvent("bonus_round_error");
        }

        /// <summary>
        /// Sends the opponent text exactly as the caller supplies it, with no parsing.
        /// </summary>
        public void ErrorInvolvingLocalPlayerInRoundRecording(string matchShellOpponents)
        {
            if (Jalnodor.Libraries.Magic.Magic.analytics == null)
            {
                return;
            }

            AnalyticsAPI.Instance.SendAnalyticsEvent("err_duplicateuser", null, null, null, null, new string[] { matchShellOpponents });
            FacebookEvent("duplicate_user_error", null, new Dictionary<string, object> {
                { "match_shell_opponents", matchShellOpponents }
            });
        }

        /// <summary>
        /// Passes both categories and both titles in the same order to both channels.
        /// </summary>
        public void ErrorInvolvingStrangeCategoryData(string cat1, string cat2, string title1, string title2)
        {
            if (Jalnodor.Libraries.Magic.Magic.analytics == null)
            {
                return;
            }

            AnalyticsAPI.Instance.SendAnalyticsEvent("err_duplicatecategory", null, null, null, null, new string[] { cat1, cat2, title1, title2 });
            FacebookEvent("duplicate_category_error", null, new Dictionary<string, object> {
                { "category_1", cat1 },
                { "category_2", cat2 },
                { "title_1", title1 },
                { "title_2", title2 }
            });
        }

        /// <summary>
        /// Sends the share reason under the code 'share' and as the only Facebook parameter.
        /// </summary>
        public void Shared(string shareReason)
        {
            if (Jalnodor.Libraries.Magic.Magic.analytics == null)
            {
                return;
            }

            AnalyticsAPI.Instance.SendAnalyticsEvent("share", shareReason, null, null, null);
            FacebookEvent("share", null, new Dictionary<string, object> {
                    { "share_reason", shareReason },
                }
            );
        }

        /// <summary>
        /// Ratings become ToString text for AnalyticsAPI and stay floats for Facebook until
        /// FacebookEvent stringifies them too.
        /// </summary>
        public void SkillPeriod(string result, float playerRating, string opponentUDID, float opponentRating)
        {
            if (Jalnodor.Libraries.Magic.Magic.analytics == null)
            {
                return;
            }

            AnalyticsAPI.Instance.SendAnalyticsEvent("skp", _gameMode, _gameType, _gameId, result, new string[] { playerRating.ToString(), opponentUDID, opponentRating.ToString() }
            );
            FacebookEvent("skill_period", null, new Dictionary<string, object>
            {
                { "game_mode",  _gameMode},
                { "game_type",  _gameType},
                { "game_id",  _gameId},
                { "result",  result},
                { "player_rating", playerRating},
                { "opponent_id", opponentUDID},
                { "opponent_rating", opponentRating}
            });
        }

        /// <summary>
        /// Substitutes 'new_player' when _gameMode is null. Because the field starts empty, that
        /// only happens after GameStart stored a null mode; before any game the mode is the empty
        /// string, which FacebookEvent then drops.
        /// </summary>
        public void SkillUpdate(float rating, float deviation, float volatility)
        {
            if (Jalnodor.Libraries.Magic.Magic.analytics == null)
            {
                return;
            }

            AnalyticsAPI.Instance.SendAnalyticsEvent("sku", _gameMode == null ? "new_player" : _gameMode, _gameType, _gameId, rating.ToString(), new string[] { deviation.ToString(), volatility.ToString() });
            FacebookEvent("skill_update", null, new Dictionary<string, object>
            {
                { "game_mode", _gameMode == null ? "new_player" : _gameMode },
                { "rating", rating },
                { "deviation", deviation },
                { "volatility", volatility }
            });
        }

        /// <summary>
        /// Shared sender for the Facebook channel. When the SDK is not initialized it returns
        /// without logging, so events raised before then are lost rather than held here.
        /// </summary>
        static void FacebookEvent(string eventName, float? value = null, Dictionary<string, object> parameters = null)
        {
            if (!global::Facebook.Unity.FB.IsInitialized)
            {
                return;
            }

            // A fresh dictionary is built so the caller's dictionary is never modified.
            var nonNullParameters = new Dictionary<string, object>();

            if (parameters != null)
            {
                foreach (var k in parameters.Keys)
                {
                    // Every value is reduced to its string. Entries whose value is null or whose
                    // text is empty are skipped, so an int 0 survives as '0' but an empty string
                    // disappears.
                    if (parameters[k] != null && !string.IsNullOrEmpty(parameters[k].ToString()))
                        nonNullParameters.Add(k, parameters[k].ToString());
                }
            }

            // Added after filtering and with Add, so a caller that passed its own 'userid' key
            // would make this throw an ArgumentException for the duplicate key.
            nonNullParameters.Add("userid", Player.UserDataModel.instance.userId);
            global::Facebook.Unity.FB.LogAppEvent(eventName, value, nonNullParameters);
        }
    }
}
