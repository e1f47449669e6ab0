/*
 * Shows a TimerModel in a TextMeshPro label. Each SetupTimer overload initialises the view's own
 * model, either by copying another model's settings, by using its current times, or by taking
 * explicit times. It then sets the label's visibility from the resulting state. Unity's per-frame
 * Update advances the model, refreshes visibility when the state changes, and writes the two
 * largest units as text. Once the model is ELAPSED, the label text stops changing.
 */
using UnityEngine;
using TMPro;
using Jalnodor.EventSystem;
using Jalnodor.Services;
using Jalnodor.Squash.Services.ViewManager;
using Jalnodor.Utilities;
using Jalnodor.Services.Localization;

namespace Jalnodor.Squash.Game
{
    public class TimerView : MonoBehaviour
    {
        #region Constructor + Member Variables
        [SerializeField]
        public TextMeshProUGUI _TimerLabel;

        /// <summary>
        /// The view owns this model. SetupTimer(TimerModel) copies fields into it rather than
        /// keeping the passed instance, so later changes to that instance have no effect here.
        /// </summary>
        public TimerModel timerModel = new TimerModel();

        #endregion

        #region Public Methods

        private void OnAwake()
        {
        }

        /// <summary> Uses a pre-defined timer model </summary>
        public bool SetupTimer(TimerModel tm)
        {
            // A null model leaves the timer unchanged and returns false, but visibility is still
            // refreshed.
            bool isSuccess = false;
            if (tm != null)
            {
                timerModel.startTime = tm.startTime;
                timerModel.endTime = tm.endTime;
                timerModel.countDown = tm.countDown;
                timerModel.visibleWhenElapsed = tm.visibleWhenElapsed;
                timerModel.visibleWhenActive = tm.visibleWhenActive;
                isSuccess = timerModel.InitTimer();
            }
            UpdateTimerStateVisual();
            return isSuccess;
        }

        /// <summary> Uses epoch start and end Time, to break down time </summary>
        public bool SetupTimer()
        {
            bool isSuccess = timerModel.InitTimer();
            UpdateTimerStateVisual();
            return isSuccess;
        }

        /// <summary> Uses epoch start and end Time, to break down time </summary>
        public bool SetupTimer(long startTime, long endTime)
        {
            bool isSuccess = timerModel.InitTimer(startTime, endTime);
            UpdateTimerStateVisual();
            return isSuccess;
        }
        #endregion

        private void UpdateTimerStateVisual()
        {
            // WAITING always hides the label. Unknown states are handled like ELAPSED.
            switch (timerModel.timerState)
            {
                case TimerState.WAITING:
                    _TimerLabel.enabled = false;
                    break;

                case TimerState.ACTIVE:
                    _TimerLabel.enabled = timerModel.visibleWhenActive;
                    break;

                case TimerState.ELAPSED:
                default:
                    _TimerLabel.enabled = timerModel.visibleWhenElapsed;
                    break;
            }
        }

        public void Update()
        {
            // The frame on which the model becomes ELAPSED skips the breakdown, so the label keeps
            // its previous text. Only its visibility switches to visibleWhenElapsed.
            if (timerModel.timerState != TimerState.ELAPSED)
            {
                TimerState lastState = timerModel.timerState;
                timerModel.Update();

                if (timerModel.timerState != lastState)
                {
                    UpdateTimerStateVisual();
                }

                // Shows the largest non-zero unit and the next one down. Example: 1d 2h 3m 4s
                // shows "1d 2h", 2h 0m shows "2h 0m", and 9 seconds shows "9s".
                if (timerModel.days > 0)
                {
                    _TimerLabel.text = timerModel.days + "d " + timerModel.hours + "h";
                }
                else if (timerModel.hours > 0)
                {
                    _TimerLabel.text = timerModel.hours + "h " + timerModel.minutes + "m";
                }
                else if (timerModel.minutes > 0)
                {
                    _TimerLabel.text = timerModel.minutes + "m " + timerModel.seconds + "s";
                }
                else
                {
                    _TimerLabel.text = timerModel.seconds + "s";
                }
            }
        }
    }
}
