/*
 * Runs one timed round of the word game on screen. Start creates the sub-views and a localized
 * keyboard, then starts a countdown, after which OnNextQuestion shows each question. Keyboard
 * listeners are added when the answer field finishes sliding out and removed after each submit or
 * skip, so each question takes one answer. Update adds up the round's elapsed time, drives the
 * timer bar and beeps, and ends the round at the limit; CompleteRound can also be reached when the
 * answer limit is hit or no questions remain. Power-ups spend a charge or coins, lock the other
 * power-ups, and are unlocked again by EnableAllPowerups once their effect or the next answer
 * animation ends.
 */
using Jalnodor.EventSystem;
using Jalnodor.Squash.Services.CustomKeyboard;
using Jalnodor.Services.Localization;
using Jalnodor.Squash.Services.ViewManager;
using Jalnodor.Squash.Services.GameServer;
using Nucleus;
using UnityEngine;
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine.UI;

namespace Jalnodor.Squash.Game {

    /// <summary>
    /// Unity component whose Start, Update, OnDestroy and OnApplicationQuit are called by the
    /// engine; BeginTransitionIn/Out are invoked through the CompositeView base.
    /// </summary>
    public class InGameView : Jalnodor.Squash.Services.CompositeView.CompositeView {
        private Keyboard keyboard;
        private InputField inputField;
        private QuestionsPanel questionsPanel;
        private AnswerField answerField;
        /// <summary>
        /// Stays null when the model has power-ups turned off, because CreatePowerUpsToolBar then
        /// never runs.
        /// </summary>
        private PowerUpBar powerUpBar;

        private GameModel _gameModel;
        /// <summary>
        /// Created only when the model's time limit is above zero, so every use checks it for null
        /// first.
        /// </summary>
        private RoundTimerWidget _roundTimer;
        private PlayersPanel _playersPanel;

        /// <summary>
        /// Set by the help power-up and cleared in AnswerAnimationComplete; while set,
        /// EnableAllPowerups leaves the hint item disabled.
        /// </summary>
        private bool _suspendHint;
        /// <summary>
        /// Set once the help answer has been typed in, so the next keyboard change ends the answer
        /// field's "HelpActive" animation.
        /// </summary>
        private bool _helpActive;
        /// <summary>
        /// False until the first OnNextQuestion call finishes; later calls also disable all
        /// power-ups until the answer animation re-enables them.
        /// </summary>
        private bool _firstOnNextQuestonTransitionHasHappened;
        /// <summary>
        /// Seconds of play in this round, counted by Update only after the countdown; passed to
        /// RecordAnswer and used for the timer and the other players' progress.
        /// </summary>
        private float _timeSpentInRound;
        /// <summary>
        /// Zero means no frame has been timed yet, so Update falls back to Time.deltaTime on that
        /// first frame.
        /// </summary>
        private float _lastRealTimeSinceStartup;
        /// <summary>
        /// Latch so CompleteRound runs once; it also stops Update from timing the round.
        /// </summary>
        private bool _hasRoundCompleted;
        /// <summary>
        /// Set by OnResume so BeginCountdown does not spawn the countdown prefab afterwards.
        /// </summary>
        private bool didResume;
        /// <summary>
        /// Set either by BeginCountdown or by OnResume, whichever comes first; until then power-up
        /// presses are ignored and the timer shows a full bar.
        /// </summary>
        private bool _countDownCompleted;
        /// <summary>
        /// Set when the app resumes after the countdown and cleared on SESSION_RESUME; while set,
        /// running out of time does not end the round.
        /// </summary>
        private bool _midGamePause;
        /// <summary>
        /// Letters a valid answer may start with for the current question, taken from the model in
        /// OnNextQuestion; empty before the first question.
        /// </summary>
        private string _currentlyEnabledLetters = string.Empty;

        [SerializeField]
        private bool _fixInvalidLetters = true;
        [SerializeField]
        private bool _disableInvalidLetters = false;

        private bool _allKeysEnabled = true;

        /// <summary>
        /// Makes the first OnNextQuestion call fill the questions panel even if PrepareNextQuestion
        /// reports no change.
        /// </summary>
        private bool isFirstQuestionShown = true;
        /// <summary>
        /// False while PlayHelpAnimation is still typing; a submit then uses _helpPowerUpAnswer in
        /// full and finishes the animation at once.
        /// </summary>
        private bool _isHelpPowerUpAnimFinished = true;
        private string _helpPowerUpAnswer = string.Empty;

        /// <summary>
        /// Duration in seconds of the hint text sliding into the input field.
        /// </summary>
        public static float HINT_ANIMATION_TIME = 1.0f;
        /// <summary>
        /// Optional; when unassigned no countdown visual is shown, but the countdown still lasts
        /// the same time.
        /// </summary>
        public GameObject countdownTimerPrefab;
        private GameObject countdownTimerObject;
        /// <summary>
        /// Builds up scaled frame time in the last ten seconds; a beep plays each time it passes 1.
        /// </summary>
        private float beepTimer;

        public void Start() {
            // Must run before InitSubViews, which reads the player count, time limit and power-up
            // settings from _gameModel.
            SetGameModel(MatchManager.Instance.currentGameModel);
            InitSubViews();

            var topBarstates = new[] {
                                         TopBarButtonState.OFF,
                                         TopBarButtonState.OPTIONS
            };
            AppHub.eventDispatcher.Dispatch(TopBarEvents.CHANGE_TOP_BAR_STATE, topBarstates);
            AppHub.eventDispatcher.Dispatch(FreemiumEvents.SET_STATE, FreemiumBarState.OFF_SCREEN);

            // Both listeners are removed again in OnDestroy.
            AppHub.eventDispatcher.AddListener(BaseEvents.ON_RESUME, OnResume);
            AppHub.eventDispatcher.AddListener(BaseEvents.SESSION_RESUME, OnSessionResumed);

            //As a fallback for the game server errors, we should never get into this state by having the bind call in the constructor of SquashUIRoot.cs 
            if (AppHub.commandBinder.GetBinding(GameServerEvents.ERROR) != null) {
                AppHub.commandBinder.Unbind(GameServerEvents.ERROR);
            }

            // A bonus round is when the completed rounds equal the configured round count and a
            // bonus trigger is set; e.g. 3 of 3 rounds done with a trigger gives true.
            bool isBonusRound = _gameModel.numberOfCompletedRounds == _gameModel._gameConfigurationData.matchDetails.properties.numberOfRounds && _gameModel._gameConfigurationData.matchDetails.properties.bonusRoundTrigger != (int)BonusRoundConfiguration.NEVER;

            // Count reported to analytics: configured rounds plus one when a bonus round can
            // happen, e.g. 3 rounds with a trigger gives 4.
            int round = _gameModel._gameConfigurationData.matchDetails.rounds.Count;
            if(_gameModel._gameConfigurationData.matchDetails.properties.bonusRoundTrigger != (int)BonusRoundConfiguration.NEVER){
                round += 1;
            }
            // Writes 0 into PlayerPrefs under the game type's name, only when a game type is set.
            if (!string.IsNullOrEmpty(MatchManager.Instance.currentGameConfiguration.gameTypeConfig.gameType))
            {
                PlayerPrefs.SetInt(MatchManager.Instance.currentGameConfiguration.gameTypeConfig.gameType, 0);
            }

            AppHub.eventDispatcher.Dispatch(SquashAdEvents.MAIN_MENU_BLOCK, false);
            AppHub.eventDispatcher.Dispatch(SquashAdEvents.MAIN_MENU_INTERSTITIAL);
            // The list ID comes from the rounds entry at the model's current round index.
            AppHub.analyticsManager.RoundStart(round, isBonusRound,
                _gameModel._gameConfigurationData.matchDetails.rounds[_gameModel.GetCurrentRound()].listID, (BonusRoundConfiguration)_gameModel._gameConfigurationData.matchDetails.properties.bonusRoundTrigger);
        }

        /// <summary>
        /// Unity calls this when the view's object is destroyed; it tears down the model and every
        /// listener this view registered.
        /// </summary>
        void OnDestroy() {
            _gameModel.Cleanup();
            RemoveKeyboardListeners();
            AppHub.eventDispatcher.RemoveListener(BaseEvents.ON_RESUME, OnResume);
            AppHub.eventDispatcher.RemoveListener(BaseEvents.SESSION_RESUME, OnSessionResumed);
        }

        /// <summary>
        /// PrepareRound is called here, so the model is ready before any sub-view asks it for round
        /// data.
        /// </summary>
        public void SetGameModel(GameModel gameModel) {
            _gameModel = gameModel;
            _gameModel.PrepareRound();
        }

        #region GUI Event Handler
        /// <summary>
        /// Called when the answer field finishes sliding out, so typing only reaches the game once
        /// the next question is on screen.
        /// </summary>
        private void AddKeyboardListeners() {
            keyboard.onChanged.AddListener(GUI_KeyboardOnChanged);
            keyboard.onSubmit.AddListener(GUI_KeyboardOnSubmit);
        }

        private void RemoveKeyboardListeners() {
            keyboard.onChanged.RemoveListener(GUI_KeyboardOnChanged);
            keyboard.onSubmit.RemoveListener(GUI_KeyboardOnSubmit);
        }

        /// <summary>
        /// The back button opens the in-game settings on top of this view.
        /// </summary>
        private void AndroidBackButtonPressed(object obj) {
            AppHub.viewManager.AddView(View.InGameSettings);
        }

        /// <summary>
        /// Only the right top bar button acts; it opens the same settings view as the back button.
        /// </summary>
        public void TopBarButtonPressed(object obj) {
            var data = obj as TopBarButtonPressData;
            if (data != null) {

                if (data.rightButtonPressed) {
                    AppHub.viewManager.AddView(View.InGameSettings);
                }
            }
        }

        /// <summary>
        /// Adds one bar item per power-up in the model, each with its current charge count from
        /// inventory, and routes its activation to GUI_PowerUp.
        /// </summary>
        private void CreatePowerUpsToolBar() {
            powerUpBar = CreateSubView("InGame/InGamePowerupBar").GetComponent<PowerUpBar>();

            var playerCoins = (int)AppHub.playerStorage.Inventory.GetItemAmount(InventoryType.COINS);
            powerUpBar.SetCoins(playerCoins);

            int i = 0;
            foreach (var val in _gameModel.powerUps) {
                var model = val.Value;
                var type = model.GetChargesInventoryType();
                var charges = (int)AppHub.playerStorage.Inventory.GetItemAmount(type);

                var newBarItem = powerUpBar.AddBarItem(val.Key, val.Value, charges);
                newBarItem.OnActivated += (new PowerUpActivateHandler(GUI_PowerUp));
            }
        }

        /// <summary>
        /// Pays for a power-up with a stored charge if there is one, otherwise with coins; if
        /// neither is enough it shows a message and disables every power-up the player cannot pay
        /// for.
        /// </summary>
        private void GUI_PowerUp(PowerUpEnum index) {

            // Presses made during the opening countdown are dropped.
            if (_countDownCompleted == false) {
                return;
            }
            var powerUp = _gameModel.powerUps[index];
            // A used power-up is always refused. Any other power-up that is not AVAILABLE is still
            // allowed when the current round has data for it.
            if (powerUp.state == PowerUpStateEnum.USED || (powerUp.state != PowerUpStateEnum.AVAILABLE && _gameModel.HasPowerupDataForCurrentRound(index)==false)) {
                return;
            }
            // do we have charges of this powerup?
            var chargesType = powerUp.GetChargesInventoryType();
            var charges = (int)AppHub.playerStorage.Inventory.GetItemAmount(chargesType);
            // Charge path: use one charge, sync inventory, then show the new count; at zero
            // charges the item switches to showing its coin price.
            if (charges > 0) {
                AppHub.playerStorage.Inventory.AddToItem(chargesType, -1, AppHub.analyticsManager.INVENTORY_REASON_USE_INGAME,_gameModel.matchID);
                charges = (int)AppHub.playerStorage.Inventory.GetItemAmount(chargesType);

                AppHub.eventDispatcher.Dispatch(PlayerStorageEvents.SYNC_INVENTORY);

                ActivatePowerUp(powerUp);
                powerUpBar.barItems[index].SetCharges(charges);
                if (charges == 0) {
                    powerUpBar.barItems[index].ShowCoins(true);
                }


            } else {
                // do we have enough coins for this powerup?
                var playerCoins = (int)AppHub.playerStorage.Inventory.GetItemAmount(InventoryType.COINS);
                // Coin path: e.g. 50 coins for a cost of 20 leaves 30 and activates; had 30 coins
                // remained below the cost, the item's coin display would be switched off.
                if (playerCoins >= powerUp.cost) {
                    AppHub.playerStorage.Inventory.AddToItem(InventoryType.COINS, -powerUp.cost, AppHub.analyticsManager.INVENTORY_REASON_PURCHASE_POWER_UP, _gameModel.matchID, powerUp.cost.ToString());
                    playerCoins = (int)AppHub.playerStorage.Inventory.GetItemAmount(InventoryType.COINS);
                    AppHub.eventDispatcher.Dispatch(PlayerStorageEvents.SYNC_INVENTORY);
                    // The two analytics calls log buying one charge and at once using it, though
                    // inventory only changed coins.
                    AppHub.analyticsManager.InventoryUpdate(powerUp.GetChargesInventoryType(), 1, 1, AppHub.analyticsManager.INVENTORY_REASON_PURCHASE_POWER_UP, _gameModel.matchID, powerUp.cost.ToString());
                    AppHub.analyticsManager.InventoryUpdate(powerUp.GetChargesInventoryType(), 0, -1, AppHub.analyticsManager.INVENTORY_REASON_USE_INGAME, _gameModel.matchID, powerUp.cost.ToString());


                    
                    ActivatePowerUp(powerUp);
                    powerUpBar.SetCoins(playerCoins);
                    if (playerCoins < powerUp.cost) {
                        powerUpBar.barItems[index].ShowCoins(false);
                    }

                } else {
                    // No charge and too few coins: flag the flow and mark each power-up that has
                    // no charges and costs more than the current coins DISABLED, greying its item.
                    powerUpBar.ShowNotEnoughCoinsMessage();
                    WelcomeScreenConfig.necFlowActivated = true;

                    foreach (var kv in _gameModel.powerUps) {
                        chargesType = kv.Value.GetChargesInventoryType();
                        charges = (int)AppHub.playerStorage.Inventory.GetItemAmount(chargesType);
                        if (playerCoins < kv.Value.cost && charges <= 0) {
                            powerUpBar.barItems[kv.Key].SetEnabled(false);
                            kv.Value.state = PowerUpStateEnum.DISABLED;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Marks the power-up ACTIVE, locks the others, applies its effect, then marks it USED so
        /// GUI_PowerUp refuses it and EnableAllPowerups never re-enables it.
        /// </summary>
        private void ActivatePowerUp(PowerUpModel powerUp) {
            powerUp.state = PowerUpStateEnum.ACTIVE;
            DisableOtherPowerups(powerUp.name);
            // Remaining time given to the timer is limit plus extra minus elapsed, e.g. 60 + 0 -
            // 45 = 15 seconds; the other power-ups come back after one second.
            if (powerUp.name == PowerUpEnum.TIME) {
                StartCoroutine(TempPowerupsEndState());
                _roundTimer.StartPowerupAnimation(_gameModel.GetTimeLimit(), _gameModel.GetTimeLimit() + _roundTimer.getTotalExtraTime() - _timeSpentInRound, _gameModel.GetExtraTimeDuration());
                AppHub.soundManager.CreateSound(Sounds.PowerupExtraTime).Play();
            } else if (powerUp.name == PowerUpEnum.DOUBLE_TIME) {
                StartCoroutine(TempPowerupsEndState());
                // Same as TIME but adds twice the model's extra-time duration.
                _roundTimer.StartPowerupAnimation(_gameModel.GetTimeLimit(), _gameModel.GetTimeLimit() + _roundTimer.getTotalExtraTime() - _timeSpentInRound, _gameModel.GetExtraTimeDuration() * 2.0f);
                AppHub.soundManager.CreateSound(Sounds.PowerupExtraTime).Play();
            } else if (powerUp.name == PowerUpEnum.HINT) {
                StartHintAnimation();
                AppHub.soundManager.CreateSound(Sounds.PowerupHint).Play();
            } else if (powerUp.name == PowerUpEnum.IDEA) {
                // All keys are locked while the idea dialog animates in; OnIdeaAnimateInComplete
                // unlocks them.
                keyboard.DisableAllKeysExcept(string.Empty);
                _playersPanel.ShowIdeaDialog(_gameModel.GetPowerUpString(PowerUpEnum.IDEA));
                _playersPanel.SetIdeaAnimiateInCompleteDelegate(OnIdeaAnimateInComplete);
                AppHub.soundManager.CreateSound(Sounds.PowerupIdea).Play();
            } else if (powerUp.name == PowerUpEnum.HELP) {
                StartHelpAnimation();
                AppHub.soundManager.CreateSound(Sounds.PowerupHelp).Play();
            } else {
                // Error!
            }

            powerUpBar.barItems[powerUp.name].PlayActivationAnimation(true);

            powerUp.state = PowerUpStateEnum.USED;
        }

        /// <summary>
        /// Re-running the change handler on the current text puts the keys back: all keys if text
        /// exists, the letter restriction if empty.
        /// </summary>
        public void OnIdeaAnimateInComplete() {
            GUI_KeyboardOnChanged(inputField.text);
            EnableAllPowerups();
        }
        public void DisableOtherPowerups(PowerUpEnum index) {
            foreach (var val in _gameModel.powerUps) {
                if (val.Key != index) {
                    powerUpBar.barItems[val.Key].SetEnabled(false);
                }
            }
        }

        /// <summary>
        /// Greys every bar item; state values are left as they are, so EnableAllPowerups can bring
        /// AVAILABLE ones back.
        /// </summary>
        public void DisableAllPowerups() {
            foreach (var val in _gameModel.powerUps) {
                powerUpBar.barItems[val.Key].SetEnabled(false);
            }
        }

        /// <summary>
        /// Re-enables only AVAILABLE power-ups, checked against the round's power-up strings;
        /// nothing changes if the model returns no list.
        /// </summary>
        public void EnableAllPowerups() {
            List<string> availablePowerups = _gameModel.GetPowerupStringsForCurrentRound();
            if (availablePowerups != null) {
                int i = 0;
                foreach (var val in _gameModel.powerUps) {
                    if (val.Value.state == PowerUpStateEnum.AVAILABLE) {
                        // The index i only advances past non-empty entries, and from the fourth
                        // enabled power-up on the list is no longer read.
                        if (i < 3 && string.IsNullOrEmpty(availablePowerups[i])) {
                            powerUpBar.barItems[val.Key].SetEnabled(false);
                        } else {
                            i++;
                            // The hint still counts toward i while it is held back.
                            if (val.Value.name == PowerUpEnum.HINT && _suspendHint == true) {
                                continue;
                            }
                            powerUpBar.barItems[val.Key].SetEnabled(true);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Locks and clears the keyboard, then slides the hint into the input field from x = 800
        /// and hands control to OnEndHintAnimation when the tween ends.
        /// </summary>
        public void StartHintAnimation() {
            keyboard.DisableAllKeysExcept(string.Empty);
            keyboard.ClearKeyboard();
            inputField.MoveTextStart();
            string hintString = _gameModel.GetPowerUpString(PowerUpEnum.HINT);
            // Only hints longer than three characters are cut and uppercased, e.g. "banana"
            // becomes "BAN".
            if (hintString.Length > 3) {
                hintString = hintString.Substring(0, 3).ToUpperInvariant();
            }
            inputField.textComponent.gameObject.transform.localPosition = new Vector3(800, 0, 0);
            // The hint becomes the keyboard's own input, so the player keeps typing after it.
            keyboard.OverrideInputString(hintString);
            inputField.textComponent.gameObject.transform.DOLocalMoveX(0.0f, HINT_ANIMATION_TIME).OnComplete(OnEndHintAnimation);
            answerField.BeginPowerupAnimation("HintActive");
        }

        public void OnEndHintAnimation() {
            answerField.EndPowerupAnimation("HintActive");
            inputField.MoveTextEnd();
            keyboard.EnableAllKeys();
            EnableAllPowerups();
        }

        /// <summary>
        /// Holds back the hint and turns off skip while the help answer is typed in frame by frame.
        /// </summary>
        public void StartHelpAnimation() {
            _suspendHint = true;
            keyboard.DisableAllKeysExcept(string.Empty);
            questionsPanel.SetSkipActive(false);
            keyboard.ClearKeyboard();
            inputField.MoveTextStart();
            string helpString = _gameModel.GetPowerUpString(PowerUpEnum.HELP);
            answerField.BeginPowerupAnimation("HelpActive");
            // Started by name so that ResolveHelpPowerUpAnim can stop it by the same name.
            StartCoroutine("PlayHelpAnimation", helpString);
        }

        /// <summary>
        /// Ends the help animation early with the same final steps as the end of PlayHelpAnimation.
        /// </summary>
        private void ResolveHelpPowerUpAnim() {
            StopCoroutine("PlayHelpAnimation");

            inputField.MoveTextEnd();
            questionsPanel.SetSkipActive(true);
            keyboard.OverrideInputString(_helpPowerUpAnswer);
            keyboard.EnableAllKeys();
            EnableAllPowerups();

            _helpActive = true;
            _isHelpPowerUpAnimFinished = true;
        }

        /// <summary>
        /// Shows one more character each frame: "cat" shows "", "c", "ca", "cat", i.e. Length + 1
        /// frames, then hands the full answer to the keyboard.
        /// </summary>
        public System.Collections.IEnumerator PlayHelpAnimation(string answer) {
            _helpPowerUpAnswer = answer;
            _isHelpPowerUpAnimFinished = false;

            string subString = string.Empty;
            int i = 0;
            while (i <= answer.Length) {
                subString = answer.Substring(0, i);
                inputField.text = subString;
                yield return new WaitForEndOfFrame();
                i++;
            }

            inputField.MoveTextEnd();
            questionsPanel.SetSkipActive(true);
            keyboard.OverrideInputString(answer);
            keyboard.EnableAllKeys();
            EnableAllPowerups();

            _helpActive = true;
            _isHelpPowerUpAnimFinished = true;

        }
        /// <summary>
        /// Gives timer power-ups one second before the others can be used again.
        /// </summary>
        public System.Collections.IEnumerator TempPowerupsEndState() {
            yield return new WaitForSeconds(1.0f);
            EnableAllPowerups();
        }
        #endregion

        /// <summary>
        /// Cleans the text, shows it in uppercase with the caret at the end, and switches the
        /// keyboard between free typing and the letter restriction.
        /// </summary>
        private void GUI_KeyboardOnChanged(string val) {
            val = FixInvalidInput(val);

            inputField.text = val.ToUpperInvariant();
            inputField.MoveTextEnd();

            // The restriction only matters for the first character, so any text unlocks all keys
            // and clearing the field locks them again.
            if (val.Length > 0) {
                AppHub.soundManager.CreateSound(Sounds.KeyboardClicked).Play();
                keyboard.EnableAllKeys();
            } else {
                DisableInvalidLetters();
            }

            if (_helpActive) {
                answerField.EndPowerupAnimation("HelpActive");
                _helpActive = false;
            }
        }

        /// <summary>
        /// Blank input is ignored and the listeners stay attached; a real answer is recorded with
        /// the elapsed time, local player 0's progress is updated and the game moves on.
        /// </summary>
        private void GUI_KeyboardOnSubmit(string val) {
            if (!_isHelpPowerUpAnimFinished) {
                val = _helpPowerUpAnswer;
                ResolveHelpPowerUpAnim();
            }

            val = FixInvalidInput(val);

            string inputInLowerCase = val.ToLowerInvariant();
            if (!InputIsValid(inputInLowerCase)) {
                return;
            }

            _gameModel.RecordAnswer(val, _timeSpentInRound);
            _playersPanel.SetPlayerQuestionProgress(0, _gameModel.GetNumberOfRecordedAnswersForCurrentRound(), _gameModel.GetAnswerLimit());

            OnNextQuestion();
            // Listeners come back when the next answer slide-out finishes, so a second submit for
            // the same question is not heard.
            RemoveKeyboardListeners();
        }

        /// <summary>
        /// Used when the round ends: records pending text unless the category is already fully
        /// answered, and does not move to another question.
        /// </summary>
        private void GUI_KeyboardOnSubmitWithoutOnNextQuestion(string val) {
            if (!_isHelpPowerUpAnimFinished) {
                val = _helpPowerUpAnswer;
                ResolveHelpPowerUpAnim();
            }

            val = FixInvalidInput(val);

            string inputInLowerCase = val.ToLowerInvariant();
            if (!InputIsValid(inputInLowerCase)) {
                return;
            }
            //dont add the answer if we have already gotten all of them
            if (!_gameModel.IsThisCategoryFullyAnswered()) {
                _gameModel.RecordAnswer(val, _timeSpentInRound);
                _playersPanel.SetPlayerQuestionProgress(0, _gameModel.GetNumberOfRecordedAnswersForCurrentRound(), _gameModel.GetAnswerLimit());
            }
            RemoveKeyboardListeners();
        }

        /// <summary>
        /// Unity calls this on quit; both round and game analytics report the player quitting.
        /// </summary>
        public void OnApplicationQuit() {
            _gameModel.SendRoundCompleteAnalyticEvent("player quit");
            _gameModel.SendGameCompleteAnalyticEvent("player quit", false);
        }

        /// <summary>
        /// Called by the questions panel's skip button; text already in the field is recorded as an
        /// answer instead of counting as a skip.
        /// </summary>
        private void QuestionSkipped() {
            if (_playersPanel.ideaDialogBoxCreated) {
                _playersPanel.HideIdeaDialogNotVisible();
            }
            bool skipped = false;
            if (InputIsValid(inputField.text)) {
                _gameModel.RecordAnswer(inputField.text, _timeSpentInRound);
                _playersPanel.SetPlayerQuestionProgress(0, _gameModel.GetNumberOfRecordedAnswersForCurrentRound(), _gameModel.GetAnswerLimit());
            } else {
                AppHub.analyticsManager.QuestionSkipped();
                skipped = true;
            }
            OnNextQuestion(skipped);
            RemoveKeyboardListeners();
        }
        private void CompleteRound() {
            // There's a subtle bug here where if the last question is completed after the round timer has finished, the end of round transition looks a little off.
            // Answers animate in after the round is complete.
            // Let's fix this by submitting any unsubmitted answers when the round is about to end.
            if (_hasRoundCompleted) {
                return;
            }
            DisableAllPowerups();
            // Set before the submit below so the round cannot be completed twice.
            _hasRoundCompleted = true;
            if (_roundTimer != null) {
                // Remaining time is limit plus extra minus elapsed; e.g. 60 + 10 - 69.5 = 0.5,
                // which is at most 1, so the typed text is submitted.
                float timeLimit = (_gameModel.GetTimeLimit() + _roundTimer.getTotalExtraTime());
                if (timeLimit - _timeSpentInRound <= 1.0f) { // GetTexBoxString with anything less than 1 second remaining can result in more accurate results being entered.
                    GUI_KeyboardOnSubmitWithoutOnNextQuestion(inputField.text);
                }
            }
            _playersPanel.HideIdeaDialog();
            questionsPanel.AnimateOut();
            answerField.AnimateOut();

            _gameModel.RoundComplete();
        }
        /// <summary>
        /// Ends the round or shows the next question; didSkip is passed on so the model can record
        /// the skip.
        /// </summary>
        private void OnNextQuestion(bool didSkip = false) {
            // An answer limit of 0 means no limit; e.g. a limit of 5 with 5 recorded answers ends
            // the round.
            if (_gameModel.GetAnswerLimit() != 0 && _gameModel.GetNumberOfRecordedAnswersForCurrentRound() >= _gameModel.GetAnswerLimit()) {
                CompleteRound();
                return;
            }

            // Returns whether the current question changed; with no change and no unanswered
            // questions left, the round ends.
            bool isCurrentQuestionUpdated = _gameModel.PrepareNextQuestion(didSkip);

            if (!isCurrentQuestionUpdated && !_gameModel.IsThereAnyUnansweredQuestions()) {
                CompleteRound();
                return;
            }

            if (isCurrentQuestionUpdated || isFirstQuestionShown) {
                // Update the questions panel with the new question if the question has changed
                // Or if this is the first question
                if (questionsPanel != null) {
                    questionsPanel.ShowNextQuestion(_gameModel.GetCurrentCategory().title, _gameModel.GetCurrentCategory().description, _gameModel.GetCurrentLetter(), _gameModel.GetCurrentColourData());
                }
            }
            isFirstQuestionShown = false;

            if (answerField != null) {
                answerField.ShowNext(_gameModel.GetCurrentLetter());
            }

            // Skip stays off until AnswerAnimationComplete turns it back on.
            questionsPanel.skipButton.interactable = false;

            // New question, new allowed first letters; the keyboard is restricted to match.
            _currentlyEnabledLetters = _gameModel.GetEnabledLetters();
            DisableInvalidLetters();

            if (_firstOnNextQuestonTransitionHasHappened) {
                // This is so it doesn't happen every question.
                DisableAllPowerups();
            }
            _firstOnNextQuestonTransitionHasHappened = true;
            _playersPanel.HideIdeaDialog();
        }

        /// <summary>
        /// Any input with a non-whitespace character counts as valid.
        /// </summary>
        private bool InputIsValid(string answer) {
            return answer.Trim().Length > 0;
        }

        /// <summary>
        /// Appends a language suffix such as "-fr" for French; other languages get no suffix, and
        /// any path that does not load from Resources falls back to the English iPhone keyboard.
        /// </summary>
        private string GetLocalizedKeyboardPrefabPath() {
            string keyboardPath = "UI/Keyboard/Keyboard";
            //
            // Lets use the current language ID to append the correct keyboard layout path.
            // this will allow support for additional languages to be added by using a
            // simple naming convention for prefabs.
            //
            switch (LocalizationManager.GetDeviceLanguage())
            {
                case SystemLanguage.English:
                    keyboardPath += "-en";
                    break;
                case SystemLanguage.French:
                    keyboardPath += "-fr";
                    break;
                case SystemLanguage.German:
                    keyboardPath += "-gr";
                    break;
                case SystemLanguage.Spanish:
                    keyboardPath += "-sp";
                    break;
            }
            //
            // If new keyboard was not found - use default English keyboard.
            //
            if (Resources.Load(keyboardPath) == null)
            {
                keyboardPath = "UI/Keyboard/Keyboard-iphone-en";
            }
            return keyboardPath;
        }

        /// <summary>
        /// Builds the sub-views, measures their heights, lays out the players panel, starts the
        /// keyboard and power-up bar fly-in, hides the question widgets and starts the countdown.
        /// </summary>
        private void InitSubViews()
        {
            GameObject topBarBuffer = CreateSubView("Generic/TopBarBuffer");

            _playersPanel = CreateSubView("InGame/PlayersPanel").GetComponent<PlayersPanel>();
            _playersPanel.numAvatars = _gameModel.playerCount;

            if (_gameModel.GetTimeLimit() > 0)
            {
                _roundTimer = CreateSubView("InGame/InGameTimerBar").GetComponent<RoundTimerWidget>();

            }
            AppHub.soundManager.CreateSound(Sounds.GameStartTimerFill).Play();
            questionsPanel = CreateSubView("InGame/InGameQuestionPanel").GetComponent<QuestionsPanel>();
            questionsPanel.SetQuestionSkippedDelegate(QuestionSkipped);

            GameObject answerRoot = CreateSubView("InGame/AnswerPanel");
            
            inputField = answerRoot.GetComponentInChildren<InputField>(); // This is a hack for now. We need to add some abstractions.
            answerField = answerRoot.GetComponent<AnswerField>();
            // Must come before the keyboard is created so powerUpBar exists for the fly-in below.
            if (_gameModel.PowerUpEnabled()) {
                CreatePowerUpsToolBar();
            }

            keyboard = CreateSubView(GetLocalizedKeyboardPrefabPath()).GetComponent<Keyboard>();

            // Slide-out completion turns input on; the answer animation completion turns skip and
            // power-ups on.
            answerField.SetShowNextCompleteDelegate(AnswerSlideOutAnimationComplete);
            answerField.SetAnimationCompleteDelegate(AnswerAnimationComplete);            

            // Forces a layout pass so SaveChildViewHeights reads real sizes.
            Canvas.ForceUpdateCanvases();

            SaveChildViewHeights();

            //CompositeView doesn't support layout groups, so disable vertical layout.
            subViewsRoot.GetComponent<VerticalLayoutGroup>().enabled = false;

            _playersPanel.SetFinalHeight(GetHeight("PlayersPanel"));
            _playersPanel.ComputeLayout();

            // Ties each avatar slot to the user ID at the same player index.
            for (int i = 0; i < _gameModel.playerCount; i++) {
                AvatarView avatar = _playersPanel.GetAvatarView(i);
                if (avatar != null) {
                    avatar.SetPlayerIdentifier(_gameModel.GetPlayerUserIDByIndex(i));
                }
            }

            //
            //Animate keyboard flying up
            //
            Vector2 originalPos = keyboard.GetComponent<RectTransform>().anchoredPosition;
            // Starts the keyboard half the layer height lower and tweens it back over 0.6 seconds.
            keyboard.GetComponent<RectTransform>().anchoredPosition = new Vector2(originalPos.x, originalPos.y - GetHeightOfLayer() / 2);
            var tw = DOTween.Sequence().Append(keyboard.GetComponent<RectTransform>().DOAnchorPos(originalPos, 0.6f));

            //
            //Animate power-up bar flying up
            //
            if (powerUpBar) {
                Vector2 powerUpPos = powerUpBar.GetComponent<RectTransform>().anchoredPosition;
                powerUpBar.GetComponent<RectTransform>().anchoredPosition = new Vector2(powerUpPos.x, powerUpPos.y - GetHeightOfLayer() / 2);
                // Appended to the same sequence, so the bar moves after the keyboard and then
                // shows its items.
                tw.Append(powerUpBar.GetComponent<RectTransform>().DOAnchorPos(powerUpPos, 0.3f).OnComplete(ShowPowerups));

            }

            questionsPanel.Hide();
            answerField.Hide();
            if (_roundTimer != null) {
                _roundTimer.Hide();
            }

            // Letters are still empty here, so all keys are enabled unless _disableInvalidLetters
            // is set.
            DisableInvalidLetters();

            StartCoroutine(BeginCountdown());
        }

        /// <summary>
        /// Every power-up that is not USED is shown.
        /// </summary>
        private void ShowPowerups() {
            var states = new Dictionary<PowerUpEnum, bool>();
            int i = 0;
            foreach (var val in _gameModel.powerUps) {
                states[val.Key] = (val.Value.state != PowerUpStateEnum.USED);
            }
            powerUpBar.ShowPowerups(states);
        }

        /// <summary>
        /// Waits 1 second, stacks the timer, question and answer panels, shows the countdown
        /// prefab, then after 3.5 more seconds starts play unless OnResume already did.
        /// </summary>
        private System.Collections.IEnumerator BeginCountdown() {
            yield return new WaitForSeconds(1.0f);

            if (_roundTimer != null) {
                // The round timer should not be visible when the game is first started.
                _roundTimer.transform.SetAsFirstSibling();
            }
            
            // The Question Panel slides onto screen at the beginning of the round. There is currently no way to get it onto the screen in any other way.
            // Let's move it to the beginning and keep it hidden until it slides onto screen.
            questionsPanel.transform.SetAsFirstSibling();

            answerField.transform.SetAsFirstSibling();

            // Skipped when the app resumed during the first second.
            if (!didResume && countdownTimerPrefab) {
                countdownTimerObject = Instantiate(countdownTimerPrefab);
                countdownTimerObject.transform.SetParent(gameObject.transform);
                countdownTimerObject.transform.localPosition = new Vector3(0, 0, 0);
                countdownTimerObject.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
            }

            yield return new WaitForSeconds(3.5f);
            if (_countDownCompleted == false)
            {
                AppHub.soundManager.CreateSound(Sounds.Go).Play();
                _countDownCompleted = true;
                OnNextQuestion();
            }

        }

        private void AnswerSlideOutAnimationComplete() {
            AddKeyboardListeners();
            keyboard.ClearKeyboard();
        }

        private void AnswerAnimationComplete() {
            questionsPanel.skipButton.interactable = true;
            _suspendHint = false;
            EnableAllPowerups();
        }

        /// <summary>
        /// Counts round time from real time between frames, drives the timer bar and beeps, checks
        /// for time-up, and updates the other players' progress.
        /// </summary>
        void Update() {

            // This is for when the Mac freezes when the Editor is paused and then set to play again
            // Time.deltaTime becomes a very large number when this happens
            float deltaTime = 0;
            // After the first frame the delta comes from real time.
            if (_lastRealTimeSinceStartup != 0)
            {
            	deltaTime = Time.realtimeSinceStartup - _lastRealTimeSinceStartup;
            }
            else
            {
            	deltaTime = Time.deltaTime;
            }
            _lastRealTimeSinceStartup = Time.realtimeSinceStartup;

            // Before the countdown ends the timer shows a full bar and no time is counted.
            if(_countDownCompleted == false) {
                if(_roundTimer != null)
                {
                    _roundTimer.UpdateRoundTimer(_gameModel.GetTimeLimit(), _gameModel.GetTimeLimit());
                }
                return;
            }
            
            if(_hasRoundCompleted) {
                return;
            }

            // A time limit of 0 means an untimed round; time is still counted for opponent
            // progress below.
            if(_gameModel.GetTimeLimit() != 0) {

                // No time is added while the timer is paused.
                if (_roundTimer != null && _roundTimer.isPaused() == false) {
                    _timeSpentInRound = _timeSpentInRound + deltaTime;
                    // Add timeextra
                    float gameModelTimelimit = _gameModel.GetTimeLimit() + _roundTimer.getTotalExtraTime();
                    // Under 10 seconds left beeps come about once a second; under 5 the rate is
                    // 1.5, e.g. about every 0.67 seconds, with the urgent sound.
                    if (gameModelTimelimit - _timeSpentInRound < 10.0f) {
                        float beepRate = 1.0f;
                        if (gameModelTimelimit - _timeSpentInRound < 5.0f) {
                            beepRate = 1.5f;
                        }
                        beepTimer += deltaTime * beepRate;
                        if (beepTimer > 1.0f) {
                            if (beepRate > 1.0f) {
                                AppHub.soundManager.CreateSound(Sounds.TimerBeepUrgent).Play();
                            } else {
                                AppHub.soundManager.CreateSound(Sounds.TimerBeep).Play();
                            }
                            beepTimer = 0.0f;
                        }
                    }

                    // Timesup (otherwise the game does not end if we exceed the time allocated)
                    if (!_hasRoundCompleted && _timeSpentInRound >= gameModelTimelimit) {
                        // During a mid-game pause the round stays open until SESSION_RESUME clears
                        // the flag.
                        if (!_midGamePause) {
                            _timeSpentInRound = gameModelTimelimit;
                            AppHub.soundManager.CreateSound(Sounds.TimerComplete).Play();
                            CompleteRound();
                        }
                    } else {

                        // The display depends on whether the timer is on extra time and whether
                        // that exceeded its maximum.
                        if (_roundTimer.isOnExtraTime()) {
                            if (_roundTimer.didTimeExceedMax()) {
                                _roundTimer.UpdateRoundTimer(_gameModel.GetTimeLimit() + _roundTimer.getExtraBleedTime(), _gameModel.GetTimeLimit() + _roundTimer.getTotalExtraTime() - _timeSpentInRound);
                            } else {
                                _roundTimer.UpdateRoundTimer(_gameModel.GetTimeLimit(), (_gameModel.GetTimeLimit() - _timeSpentInRound) + _roundTimer.getTotalExtraTime());
                            }

                        } else {
                            _roundTimer.UpdateRoundTimer(_gameModel.GetTimeLimit(), _gameModel.GetTimeLimit() - _timeSpentInRound);
                        }
                    }

                }
            } else {
                _timeSpentInRound = _timeSpentInRound + deltaTime;
            }

            // The model reveals other players' answer counts as time passes; each is shown against
            // the same answer limit.
            Dictionary<int, int> answersToDisplayByPlayerIndex = _gameModel.GetNumberOfAnswersToDisplayForTime(_timeSpentInRound);
            foreach (var kvp in answersToDisplayByPlayerIndex) {
                _playersPanel.SetPlayerQuestionProgress(kvp.Key, kvp.Value, _gameModel.GetAnswerLimit());
            }
        }

        /// <summary>
        /// A resume after the countdown marks a mid-game pause; a resume during it skips the rest
        /// of the countdown and shows the first question at once.
        /// </summary>
        void OnResume(object obj)
        {
            if(_countDownCompleted) {
                _midGamePause = true;
            } else {
                _countDownCompleted = true;
                Destroy(countdownTimerObject);
                OnNextQuestion(false);
            }
            didResume = true;
        }

        void OnSessionResumed(object obj) {
            _midGamePause = false;
        }

        /// <summary>
        /// Registers the top bar and back button handlers, shows the top bar, and finishes the
        /// transition straight away.
        /// </summary>
        protected override void BeginTransitionIn()
        {
            AppHub.soundManager.CreateSound(Sounds.MenuTransition).Play();

            AppHub.eventDispatcher.AddListener(TopBarEvents.BUTTON_PRESSED, TopBarButtonPressed);
            AppHub.eventDispatcher.AddListener(BaseEvents.ANDROID_BACK_BUTTON_PRESSED, AndroidBackButtonPressed);

            AppHub.eventDispatcher.Dispatch(TopBarEvents.SHOW);

            OnTransitionComplete();

        }

        /// <summary>
        /// Closes any open settings view and removes the handlers added in BeginTransitionIn.
        /// </summary>
        protected override void BeginTransitionOut()
        {
            AppHub.viewManager.RemoveView(View.InGameSettings);

            AppHub.soundManager.CreateSound(Sounds.MenuTransition).Play();

            AppHub.eventDispatcher.RemoveListener(TopBarEvents.BUTTON_PRESSED, TopBarButtonPressed);
            AppHub.eventDispatcher.RemoveListener(BaseEvents.ANDROID_BACK_BUTTON_PRESSED, AndroidBackButtonPressed);

            OnTransitionComplete();
        }

        /// <summary>
        /// e.g. "ABC" leaves only A, B and C enabled; a single letter leaves all keys on, and
        /// FixInvalidInput corrects the first letter instead.
        /// </summary>
        private void DisableInvalidLetters() {
            if (_disableInvalidLetters || _currentlyEnabledLetters.Length > 1) {
                keyboard.DisableAllKeysExcept(_currentlyEnabledLetters);
            } else {
                keyboard.EnableAllKeys();
            }
        }
        // We need to have these functions here as a backup to the keyboard text restriction
        // since if restricting the text via the keyboard does not work, the game will freeze.
        private string FixInvalidInput(string val) {
            // If the first character is not an allowed letter, the first allowed letter is put in
            // front, e.g. allowed "b" and "ANANA" gives "BANANA"; with no allowed letters the text
            // is only uppercased.
            if (_fixInvalidLetters) {
                string currentLettersUppercase = _currentlyEnabledLetters.ToUpperInvariant();
                val = val.ToUpperInvariant();
                if (val.Length > 0) {
                    bool letterWrong = false;
                    for (int i = 0; i < currentLettersUppercase.Length; i++)
                    {
                        if (val[0] == currentLettersUppercase[i])
                        {
                            letterWrong = false;
                            break;
                        }
                        else
                        {
                            letterWrong = true;
                        }
                    }
                    if (letterWrong && _currentlyEnabledLetters.Length > 0) {
                        val = currentLettersUppercase[0] + val;
                    }
                }
            }
            return val;
        }
    }
}
