/*
 * Shows a confirmation screen after a challenge is sent: it names the one friend, or shows a
 * generic waiting message when there are several. Start sets the top bar to OFF and FORWARD states
 * and moves the freemium bar off screen. UpdateView receives the list of friend ids; for a single
 * id it requests that user's profile, and UserInfoCollected fills the label later. The slide-in
 * registers ReturnToMenu for top bar presses and the slide-out removes it, so the forward button
 * only works while the view is on screen.
 */
#region

using System.Collections.Generic;
using DG.Tweening;
using Jalnodor.EventSystem;
using Jalnodor.Services.Localization;
using Jalnodor.Squash.Services;
using Jalnodor.Squash.Services.GameServer;
using Jalnodor.Squash.Services.ViewManager;
using UnityEngine;

#endregion

namespace Jalnodor.Squash.Game
{
    public class ChallengeSentView : SquashView
    {
        /// <summary>
        /// Seconds that each vertical slide takes, in and out.
        /// </summary>
        private const float TRANSITION_TIME = 0.4f;

        #region Public Fields

        /// <summary>
        /// Must be assigned before UpdateView runs, since both of its branches write to it.
        /// </summary>
        public TMPro.TextMeshProUGUI friendText = null;

        #endregion

        public ChallengeSentView()
        {
        }

        public void Start()
        {
            TopBarButtonState[] buttonStateData = new TopBarButtonState[]
            {
                TopBarButtonState.OFF,
                TopBarButtonState.FORWARD,
            };
            AppHub.eventDispatcher.Dispatch(TopBarEvents.CHANGE_TOP_BAR_STATE, buttonStateData);
            AppHub.eventDispatcher.Dispatch(FreemiumEvents.SET_STATE, FreemiumBarState.OFF_SCREEN);            
        }

        public override void UpdateView(object data)
        {
            base.UpdateView(data);
            // A payload that is not a List<string> is ignored and leaves the label unchanged; an
            // empty list falls into the plural-message branch.
            List<string> friendIds = data as List<string>;
            if (friendIds != null)
            {
                if (friendIds.Count == 1)
                {
                    string friendId = friendIds[0];
                    // The result arrives later through UserInfoCollected, so the label keeps its
                    // old text until the profile is ready.
                    AppHub.userInfoManager.GetUserInfo(friendId, UserInfoCollected);
                }
                else
                {
                    friendText.text = LocalizationManager.GetStringForKey(StringEnums.CHALLENGE_WAITING_FOR_FRIENDS);
                }
            }
        }

        private void UserInfoCollected(UserProfileInfo userProfile)
        {
            // Detaches this handler from the profile's load event before it reads the result.
            userProfile.userInfoLoaded -= UserInfoCollected;

            // A profile that failed to load leaves the label unchanged.
            if (userProfile.isLoaded)
            {
                string friendName = userProfile.playerProfileData.playerName;
                // The friend's name fills the {0} slot of the localized format string.
                friendText.text = string.Format(LocalizationManager.GetStringForKey(StringEnums.CHALLENGE_WAITING_FOR_FRIEND), friendName);
            }
        }        

        #region View Transitions

        protected override void BeginTransitionIn()
        {
            AppHub.soundManager.CreateSound(Sounds.MenuTransition, true).Play(false);

            // Starts one layer height below its rest position, so the tween slides it up to y = 0.
            gameObject.transform.localPosition = new Vector3(0, -GetHeightOfLayer(), 0);

            gameObject.transform.DOLocalMoveY(0, TRANSITION_TIME).OnComplete(OnTransitionComplete);
            // Listening starts here and stops in BeginTransitionOut, so top bar presses reach this
            // view only between those calls.
            AppHub.eventDispatcher.AddListener(TopBarEvents.BUTTON_PRESSED, ReturnToMenu);
        }

        protected override void BeginTransitionOut()
        {
            AppHub.soundManager.CreateSound(Sounds.MenuTransition, true).Play(false);

            // Slides back down by the same layer height it came up from.
            gameObject.transform.DOLocalMoveY(-GetHeightOfLayer(), TRANSITION_TIME).OnComplete(OnTransitionComplete);
            AppHub.eventDispatcher.RemoveListener(TopBarEvents.BUTTON_PRESSED, ReturnToMenu);
        }

        #endregion

        #region Control

        public void ReturnToMenu(object obj)
        {
            // Expects the payload to be a TopBarButtonPressData; presses on the left button are
            // ignored.
            var data = obj as TopBarButtonPressData;
            if (data.rightButtonPressed)
            {
                GUI_ReturnToMenu();
            }
        }

        /// <summary>
        /// Called by ReturnToMenu, and public so it can also run without a top bar event.
        /// </summary>
        public void GUI_ReturnToMenu()
        {
            AppHub.soundManager.CreateSound(Sounds.ButtonClicked, true).Play(false);
            AppHub.viewManager.AddView(View.MainMenu);
        }

        #endregion

    }
}
