/*
 * In-game settings modal that either ends the current match and returns to the main menu, or
 * closes itself to resume play. Start subscribes to the Android back button and OnDestroy
 * unsubscribes, so the dispatcher keeps no handler for a destroyed view. Each choice plays a click
 * sound and logs an analytics option.
 */
using System.Collections.Generic;
using UnityEngine;
using Jalnodor.EventSystem;
using Jalnodor.Squash.Services.ViewManager;
using UnityEngine.UI;

namespace Jalnodor.Squash.Game
{
    public class InGameSettingsView : ModalView
    {
        protected void OnDestroy()
        {
            AppHub.eventDispatcher.RemoveListener(BaseEvents.ANDROID_BACK_BUTTON_PRESSED, this.AndroidBackButtonPressed);
        }

        protected void Start()
        {
            if (backgroundImage != null)
            {
                // Keeps the image's RGB and replaces only alpha, mapping the 0–255 inspector value
                // to Unity's 0–1 range; the default 190 gives about 0.745.
                backgroundImage.color = new Color(backgroundImage.color.r, backgroundImage.color.g, backgroundImage.color.b, backgroundAlpha / 255f);
            }

            AppHub.eventDispatcher.AddListener(BaseEvents.ANDROID_BACK_BUTTON_PRESSED, this.AndroidBackButtonPressed);
        }


        public void GUI_ExitPressed()
        {
            AppHub.soundManager.CreateSound(Sounds.ButtonClicked, true).Play(false);
            AppHub.analyticsManager.IngameOptionInteraction("exit");
            // A set flag triggers the ShowNEC action and is cleared first, so a later exit does
            // not trigger it again.
            if (WelcomeScreenConfig.necFlowActivated)
            {
                WelcomeScreenConfig.necFlowActivated = false;
                ActionData action = new ActionData();
                action.actionName = "Jalnodor.Squash.Game.ShowNECActionCommand";
                action.body = new Dictionary<string, object>();
                AppHub.actionConstructor.PerformAction(action);
            }

			// Marks the player's exit on the current game model, then reports both round and game
			// as ended with reason "player quit" before swapping views.
			MatchManager.Instance.currentGameModel.PlayerExitedGame();
            MatchManager.Instance.currentGameModel.SendRoundCompleteAnalyticEvent("player quit");
            MatchManager.Instance.currentGameModel.SendGameCompleteAnalyticEvent("player quit");

            AppHub.viewManager.RemoveView(View.InGameSettings);
            AppHub.viewManager.AddView(View.MainMenu);
        }
        public void GUI_ReturnToGamePressed()
        {
            AppHub.soundManager.CreateSound(Sounds.ButtonClicked, true).Play(false);
            AppHub.analyticsManager.IngameOptionInteraction("keep_playing");
            AppHub.viewManager.RemoveView(View.InGameSettings);
        }
        /// <summary>
        /// Mirrors GUI_ReturnToGamePressed by logging keep_playing and closing only this modal; the
        /// event argument is ignored.
        /// </summary>
        private void AndroidBackButtonPressed(object obj)
        {
            AppHub.soundManager.CreateSound(Sounds.ButtonClicked, true).Play(false);
            AppHub.analyticsManager.IngameOptionInteraction("keep_playing");
            AppHub.viewManager.RemoveView(View.InGameSettings);
        }

        public GameObject animationNode;

        public Image backgroundImage;
        /// <summary>
        /// Alpha on a 0–255 scale, applied once in Start.
        /// </summary>
        public float backgroundAlpha = 190f;
    }
}
