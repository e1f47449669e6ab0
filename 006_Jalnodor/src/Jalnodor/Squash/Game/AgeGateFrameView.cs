/*
 * Lets the player pick a birth month and year from two scrolling button lists, then records
 * whether that pick passes an age threshold. Start fills both lists once, and each button's click
 * handler stores the pick, updates the label, toggles the lists and rechecks whether the continue
 * button may be pressed. _monthTime and _yearTime start at unset sentinels and are shared by the
 * pick handlers, ValidDateCheck and VerifyAge. OnConfirmDate needs both picks made first; it saves
 * the result to PlayerPrefs and starts the login flow.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using System;
using TMPro;

using Jalnodor;
using Jalnodor.Squash.Configurations;

namespace Jalnodor.Squash.Game
{
    public class AgeGateFrameView : MonoBehaviour
    {
        /// <summary>
        /// VerifyAge returns true only when the days since the latest possible birth date exceed
        /// this.
        /// </summary>
        private const int THIRTEEN_YEARS_IN_DAYS = 4749;
        
        [SerializeField]
        private GameObject _buttonPrefab;
        [SerializeField]
        private Button _continueButton;
        
        [SerializeField]
        private TextMeshProUGUI _monthText;
        [SerializeField]
        private ScrollRect _monthScroll;
        [SerializeField]
        private Transform _monthContentTransform;
        [SerializeField]
        private Animator _monthAnimator;

        [SerializeField]
        private TextMeshProUGUI _yearText;
        [SerializeField]
        private ScrollRect _yearScroll;
        [SerializeField]
        private Transform _yearContentTransform;
        [SerializeField]
        private Animator _yearAnimator;

        /// <summary>
        /// NUL and -1 mean "not yet chosen"; ValidDateCheck does nothing until a pick has replaced
        /// both.
        /// </summary>
        private MonthEnums _monthTime = MonthEnums.NUL;
        private int _yearTime = -1;

        /// <summary>
        /// JAN starts at 1 so that casting to int gives the calendar month number that DaysInMonth,
        /// the DateTime constructor and the "00" labels expect.
        /// </summary>
        private enum MonthEnums
        {
            NUL = -1,
            JAN = 1,
            FEB,
            MAR,
            APR,
            MAY,
            JUN,
            JUL,
            AUG,
            SEP,
            OCT,
            NOV,
            DEC
        }

        private void Start()
        {
            for( MonthEnums i = MonthEnums.JAN; i <= MonthEnums.DEC; i++ )
            {
                // Copied into a per-iteration local because a for-loop variable is one variable
                // shared by all iterations; capturing i directly would make every listener see its
                // value after the loop ends.
                MonthEnums index = i;
                GameObject newMonthButton = Instantiate( _buttonPrefab );
                // "00" pads to two digits, so March is labelled 03.
                newMonthButton.GetComponentInChildren<TextMeshProUGUI>().text = ((int)index).ToString( "00" );
                newMonthButton.GetComponent<Button>().onClick.AddListener( () => { MonthChosen( index ); } );
                newMonthButton.transform.SetParent( _monthContentTransform );
                newMonthButton.transform.position = Vector3.one;
                newMonthButton.transform.localScale = Vector3.one;
            }
            // A blank entry with no click listener is appended after the last real month.
            GameObject buffButton = Instantiate( _buttonPrefab );
            buffButton.GetComponentInChildren<TextMeshProUGUI>().text = string.Empty;
            buffButton.transform.SetParent( _monthContentTransform );
            buffButton.transform.position = Vector3.one;
            buffButton.transform.localScale = Vector3.one;

            // One button per year, counting down from the current year; the count is the current
            // year minus 1900, so the lowest label is 1901.
            int yearCount = DateTime.Today.Year - 1900;
            for( int i = 0; i < yearCount; i ++ )
            {
                // Declared inside the loop body, so each listener captures its own year.
                int year = DateTime.Today.Year - i;
                GameObject newYearButton = Instantiate( _buttonPrefab );
                newYearButton.GetComponentInChildren<TextMeshProUGUI>().text = year.ToString();
                newYearButton.GetComponent<Button>().onClick.AddListener( () => { YearChosen( year ); } );
                newYearButton.transform.SetParent( _yearContentTransform );
                newYearButton.transform.position = Vector3.one;
                newYearButton.transform.localScale = Vector3.one;
            }
            buffButton = Instantiate( _buttonPrefab );
            buffButton.GetComponentInChildren<TextMeshProUGUI>().text = string.Empty;
            buffButton.transform.SetParent( _yearContentTransform );
            buffButton.transform.position = Vector3.one;
            buffButton.transform.localScale = Vector3.one;

            // 1 is the top of a vertical ScrollRect, so both lists open at their first entry: 01
            // and the current year.
            _monthScroll.verticalNormalizedPosition = 1f;
            _yearScroll.verticalNormalizedPosition = 1f;
        }

        /// <summary>
        /// Confirms with the selected fields if they DONT make the user a child.
        /// </summary>
        private bool VerifyAge()
        {
            // Takes the last day of the chosen month as the birth date, the latest date the pick
            // allows, so the age is never overstated; for example, month 02 in a leap year gives
            // day 29. With the unset year of -1, DaysInMonth throws ArgumentOutOfRangeException,
            // so both picks must exist before this runs.
            int days = DateTime.DaysInMonth( _yearTime, (int)_monthTime );
            DateTime dob = new DateTime( _yearTime, (int)_monthTime, days );
            return ( ( DateTime.Today.Subtract( dob ).Days ) > THIRTEEN_YEARS_IN_DAYS );
        }

        private void MonthChosen( MonthEnums month )
        {
            AppHub.soundManager.CreateSound( Sounds.ButtonClicked, true ).Play();
            _monthText.SetText( ((int)month).ToString("00") );
            _monthTime = month;

            // Toggling through OnMonthPressed closes the month list after a pick and animates the
            // year list closed if it is active.
            OnMonthPressed();
            ValidDateCheck();
        }

        private void YearChosen( int year )
        {
            AppHub.soundManager.CreateSound( Sounds.ButtonClicked, true ).Play();
            _yearText.SetText( year.ToString() );
            _yearTime = year;

            OnYearPressed();
            ValidDateCheck();
        }

        public void OnMonthPressed()
        {
            AppHub.soundManager.CreateSound( Sounds.ButtonClicked, true ).Play();

            // There are three cases: if the list is active and its animator is already closed, it
            // is deactivated; if it is active and open, the close animation starts; if it is
            // inactive, it is activated and opened.
            if( _monthScroll.gameObject.activeSelf )
            {
                if( !_monthAnimator.GetBool( "IsOpen" ) )
                {
                    _monthScroll.gameObject.SetActive( false );
                }
                else
                {
                    _monthAnimator.SetBool( "IsOpen", false );
                }
            }
            else
            {
                _monthScroll.gameObject.SetActive( true );
                _monthAnimator.SetBool( "IsOpen", true );
            }

            // The other list is animated closed but left active, so only one list is open at a
            // time.
            if( _yearScroll.gameObject.activeSelf )
            {
                _yearAnimator.SetBool( "IsOpen", false );
            }
        }

        /// <summary>
        /// Same logic as OnMonthPressed, with the roles of the two lists swapped.
        /// </summary>
        public void OnYearPressed()
        {
            AppHub.soundManager.CreateSound( Sounds.ButtonClicked, true ).Play();
            
            if( _yearScroll.gameObject.activeSelf )
            {
                if( !_yearAnimator.GetBool( "IsOpen" ) )
                {
                    _yearScroll.gameObject.SetActive( false );
                }
                else
                {
                    _yearAnimator.SetBool( "IsOpen", false );
                }
            }
            else
            {
                _yearScroll.gameObject.SetActive( true );
                _yearAnimator.SetBool( "IsOpen", true );
            }

            if( _monthScroll.gameObject.activeSelf )
            {
                _monthAnimator.SetBool( "IsOpen", false );
            }
        }

        private void ValidDateCheck()
        {
            // The button state is left untouched until both a month and a year have been chosen.
            if( _yearTime != -1 && _monthTime != MonthEnums.NUL )
            {
                int year = DateTime.Now.Year;
                int month = DateTime.Now.Month;

                // Rejects a future birth date: if the current year is picked with a later month,
                // for example 11 while it is month 5, continue is disabled, while any earlier year
                // or month enables it.
                if( _yearTime == year && (int)_monthTime > month )
                {
                    _continueButton.interactable = false;
                }
                else
                {
                    _continueButton.interactable = true;
                }                
            }
        }

        public void OnConfirmDate()
        {
            AppHub.soundManager.CreateSound( Sounds.ButtonClicked, true ).Play();

            _yearScroll.gameObject.SetActive( false );
            _monthScroll.gameObject.SetActive( false );

            // Stores 1 when VerifyAge passes and 0 otherwise; Save writes it out immediately
            // rather than waiting for the application to quit.
            PlayerPrefs.SetInt( PlayerPrefKeys.AGE_CHECK_KEY, VerifyAge() ? 1 : 0 );
            PlayerPrefs.Save();

            AppHub.eventDispatcher.Dispatch( LoginEvents.START_LOGIN_FLOW );

            // Reads the stored value back, so the opt-out is cleared only when the age check
            // passed; when it is 0, the opt-out status is left as it was.
            if (PlayerPrefs.GetInt(PlayerPrefKeys.AGE_CHECK_KEY) == 1)
            {
                AppHub.upsightWrapper.SetOptOutStatus(false);
            }
        }
    }
}
