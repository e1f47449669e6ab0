/*
 * Tracks a countdown or count-up between two epoch-second times without reading the system clock
 * each frame. InitTimer stores the start and end and sets currentTime to the start. Update adds
 * each frame's duration to a float accumulator and offsets currentTime by the accumulator's whole
 * seconds. Each evaluation classifies the time as WAITING, ACTIVE or ELAPSED and fires the
 * state-change delegate on a transition. While ACTIVE, Update splits the remaining or elapsed
 * seconds into days, hours, minutes and seconds for a view to read, and once ELAPSED it does
 * nothing more.
 */
using Jalnodor.EventSystem;
using Jalnodor.Utilities;
using UnityEngine;

namespace Jalnodor.Squash.Game
{
    public class TimerModel
    {
        #region Constructor + Member Variables
        public long startTime;
        public long endTime;

        /// <summary>
        /// Keeps the value InitTimer gave it. Update derives the moving time as currentTime plus
        /// the whole seconds held in currentAppTimeHelper.
        /// </summary>
        public long currentTime;                    //current Epoch time

        private float currentAppTimeHelper = 0;     //remainder of app time, measured in seconds, used to help keep track of current epoch time

        public bool countDown = true;
        public bool visibleWhenActive = true;
        public bool visibleWhenElapsed = false;

        /// <summary>
        /// Refreshed only during ACTIVE updates. After the breakdown, minutes and hours stay below
        /// one hour and one day respectively.
        /// </summary>
        public long seconds;
        public long minutes;
        public long hours;
        public long days;

        public TimerState timerState;

        #endregion

        #region Public Methods
        public delegate void TimerStateChangeDelegate();
        private TimerStateChangeDelegate _timerStateChangeDelegate;

        /// <summary>
        /// True adds the handler and false removes it. Several handlers can be chained.
        /// </summary>
        public void SetTimerStateChangeDelegate(TimerStateChangeDelegate chageDelegate, bool setDelegate)
        {
            if (setDelegate)
            {
                _timerStateChangeDelegate += chageDelegate;
            }
            else
            {
                _timerStateChangeDelegate -= chageDelegate;
            }
        }

        /// <summary> Uses epoch start and end Times, to break down time </summary> 
        public bool InitTimer()
        {
            return InitTimer(startTime, endTime);
        }

        /// <summary>
        /// Resetting the accumulator makes the new timer count from sTime. The state is evaluated
        /// immediately, so the delegate fires if the state differs from the previous one. Because
        /// currentTime equals the start, the timer begins ACTIVE, or ELAPSED when eTime is not
        /// after sTime.
        /// </summary>
        public bool InitTimer(long sTime,long eTime)
        {
            currentTime = startTime = sTime;
            endTime = eTime;
            currentAppTimeHelper = 0;   //reset sub second helper

            if (AreTimeValuesValid())
            {
                return true;
            }

            return false;
        }
        #endregion

        #region Private Methods
        private bool AreTimeValuesValid()
        {
            bool isValid = false;

            UpdateTimeState(currentTime);

            return isValid;
        }

        /// <summary>
        /// The start is inclusive and the end is exclusive. Example: with start 100 and end 160,
        /// time 99 is WAITING, 100 is ACTIVE, and 160 is ELAPSED.
        /// </summary>
        private void UpdateTimeState(long curTime)
        {
            TimerState oldState = timerState;
            if (curTime < startTime)
            {
                timerState = TimerState.WAITING;
            }
            else if (curTime >= endTime)
            {
                timerState = TimerState.ELAPSED;
            }
            else
            {
                timerState = TimerState.ACTIVE;
            }

            if(oldState != timerState && _timerStateChangeDelegate != null)
            {
                // dispatch deletage
                _timerStateChangeDelegate();
            }
        }

        public void Update()
        {
	        if (timerState != TimerState.ELAPSED)
	        {
	            currentAppTimeHelper += Time.deltaTime;

	            // Whole seconds only. Example: 2.7 accumulated seconds add 2 to currentTime.
	            long newCurrentTime = currentTime + (long)currentAppTimeHelper;

	            UpdateTimeState(newCurrentTime);

	            switch (timerState)
	            {
	                case TimerState.WAITING:
	                    break;

	                case TimerState.ACTIVE:
	                    // Example, taking SECONDSPERMINUTE and MINUTESPERHOUR as 60 and
	                    // HOURSPERDAY as 24: counting down 93784 seconds gives seconds 4 and
	                    // minutes 1563. That becomes hours 26 and minutes 3, and finally days 1
	                    // and hours 2.
	                    long curTime = countDown ? endTime - newCurrentTime : newCurrentTime - startTime;
	                    // Mathf.Clamp works on floats, so the value passes through float. It is
	                    // exact only up to 16777216 seconds.
	                    curTime = (long)Mathf.Clamp(curTime, 0, endTime - startTime);

	                    seconds = curTime % MathUtilities.SECONDSPERMINUTE;
	                    minutes = curTime / MathUtilities.SECONDSPERMINUTE;
	                    hours = 0;
	                    days = 0;

	                    if (minutes >= MathUtilities.MINUTESPERHOUR)
	                    {
	                        hours = minutes / MathUtilities.MINUTESPERHOUR;
	                        minutes -= (hours * MathUtilities.MINUTESPERHOUR);
	                    }

	                    if (hours >= MathUtilities.HOURSPERDAY)
	                    {
	                        days = hours / MathUtilities.HOURSPERDAY;
	                        hours -= (days * MathUtilities.HOURSPERDAY);
	                    }
	                    break;

	                case TimerState.ELAPSED:
	                default:
	                    break;
	            }
	        }
        }
        #endregion
    }
}
