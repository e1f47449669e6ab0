/*
 * Rate prompt view. UpdateView stores the display queue's close callback, and each button handler
 * plays its sound, records the choice and calls that callback. Rating and declining both save the
 * rated state with the app version, which RateMeResetCommand later compares against. Remind-later
 * and the top bar only flag the prompt as opened this session.
 */
using UnityEngine;
using UnityEngine.UI;
using Jalnodor.Squash.Services.ViewManager;
using Jalnodor.Squash.Util;
using Jalnodor.Squash.Configurations;

namespace Jalnodor.Squash.Game
{
    public class RateMeView : SquashView
    {
        [SerializeField] private RectTransform _rateButton;
        [SerializeField] private RectTransform _remindMeLaterButton;
        [SerializeField] private RectTransform _noThanksButton;
        [SerializeField] private DG.Tweening.Ease _entryAnimationEase = DG.Tweening.Ease.OutQuad;
        [SerializeField] private Image _starBackgroundImage;
        [SerializeField] private float _entryTransitionTime;

        [SerializeField] private float _perTopBarEntryDuration = 0.7f;
        [SerializeField] private float _perButtonEntryDuration = 0.7f;
        [SerializeField] private float _perButtonEntryDurationOffset = 0.2f;

        [SerializeField] private DG.Tweening.Ease _exitAnimationEase = DG.Tweening.Ease.InQuad;
        [SerializeField] private float _perTopBarExitDuration = 0.7f;
        [SerializeField] private float _perButtonExitDuration = 0.7f;


        private DisplayQueueDelegate _onClosed;

        /// <summary>
        /// Expects a ViewDisplayQueueItem; its onClosed is kept for every button handler to call.
        /// </summary>
        public override void UpdateView(object data)
        {
            base.UpdateView(data);
            ViewDisplayQueueItem queueItem = data as ViewDisplayQueueItem;
            _onClosed = queueItem.onClosed;
        }

        /// <summary>
        /// Turns on the Button components of all three buttons when the slide-in ends.
        /// </summary>
        public void OnButtonSlideInComplete()
        {
            _rateButton.gameObject.GetComponent<Button>().enabled = true;
            _remindMeLaterButton.gameObject.GetComponent<Button>().enabled = true;
            _noThanksButton.gameObject.GetComponent<Button>().enabled = true;
        }

        /// <summary>
        /// Saves the rated state before running the configured rate action, then logs "rate" and
        /// closes.
        /// </summary>
        public void GUI_RateMePressed()
        {
            AppHub.soundManager.CreateSound(Sounds.ButtonClicked).Play();
            SaveRatedData();
            AppHub.actionConstructor.PerformAction(SquashManifest.Instance.welcomeConfig.rateDialogButtonAction);
            AppHub.analyticsManager.RateMeInteraction("rate");
            _onClosed();

        }

        /// <summary>
        /// Closes without a sound or analytics, but marks the prompt as opened this session, like
        /// remind-later.
        /// </summary>
        public void OnTopBarButtonClicked(object data)
        {
            WelcomeScreenConfig.RATE_ME_OPENED_THIS_SESSION = true;
            _onClosed();
        }

        public void GUI_RemindMeLater()
        {
            AppHub.soundManager.CreateSound(Sounds.ButtonClicked).Play();
            WelcomeScreenConfig.RATE_ME_OPENED_THIS_SESSION = true;
            AppHub.analyticsManager.RateMeInteraction("later");
            _onClosed();

        }

        /// <summary>
        /// Saves the rated state just as rating does, so declining is also tied to the current app
        /// version.
        /// </summary>
        public void GUI_NoThanks()
        {
            AppHub.soundManager.CreateSound(Sounds.ButtonClicked).Play();
            SaveRatedData();
            AppHub.analyticsManager.RateMeInteraction("never");
            _onClosed();
        }

        /// <summary>
        /// Stores Application.version as the rate version, sets hasRated, saves the profile, and
        /// sets the device flag if it is not already set.
        /// </summary>
        public static void SaveRatedData()
        {
            AppHub.playerStorage.Profile.data.versionOfRate = Application.version;
            AppHub.playerStorage.Profile.data.hasRated = true;
            AppHub.playerStorage.Profile.SaveBulkStorage();
            if (!UtilFunctions.HasRatedOnThisDevice())
            {
                UtilFunctions.SetRatedOnThisDevice(true);  
            }
        }
    }
}
