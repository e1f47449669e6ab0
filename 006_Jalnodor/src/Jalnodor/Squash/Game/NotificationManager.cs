/*
 * Schedules the manifest's local notifications when the app is minimized and cancels them all on
 * resume. Initialize must be called first: it hooks the manifest and minimize/resume events,
 * parses the allowed daily window and clears any leftover notifications. On minimize, each note is
 * scheduled relative to the current local time. A note that would fire outside the window is moved
 * to the window's next start.
 */
using System;
using Jalnodor.Libraries.Magic;
using Jalnodor.Libraries.Magic.Push;
using Jalnodor.EventSystem;
using Jalnodor.Squash.Configurations;
using UnityEngine;

namespace Jalnodor.Squash.Game
{
    public class NotificationManager
    {
        #region Private Fields
        /// <summary>
        /// Tag of the note tied to the free-coin refill; every other note uses its configured
        /// timeAway.
        /// </summary>
        private const string COIN_NOTE_TAG = "COIN_NOTE_TAG";
        private const string AWAY_NOTE_TAG = "AWAY_NOTE_TAG";

        /// <summary>
        /// Daily window bounds; they stay -1 until ParseTimesFromManifest succeeds.
        /// </summary>
        int _earliestHour = -1;
        int _earliestMinute = -1;

        int _latestHour = -1;
        int _latestMinute = -1;
        #endregion

        #region Public Methods
        public NotificationManager()
        {

        }

        public void Initialize()
        {
            Manifest.Instance.ManifestCheckCompleted += OnManifestCheckComplete;
            AppHub.eventDispatcher.AddListener( BaseEvents.ON_MINIMIZE, OnMinimize );
            AppHub.eventDispatcher.AddListener( BaseEvents.ON_RESUME, ClearAllNotifications );
            ParseTimesFromManifest();

            ClearAllNotifications( null );
        }

        /// <summary>
        /// Undoes every subscription made in Initialize.
        /// </summary>
        void Destroy()
        {
            Manifest.Instance.ManifestCheckCompleted -= OnManifestCheckComplete;
            AppHub.eventDispatcher.RemoveListener( BaseEvents.ON_MINIMIZE, OnMinimize );
            AppHub.eventDispatcher.RemoveListener( BaseEvents.ON_RESUME, ClearAllNotifications );
        }

        /// <summary>
        /// Errors and unchanged manifests keep the previous window.
        /// </summary>
        void OnManifestCheckComplete( Manifest manifest, bool error, string reason, bool changed )
        {
            if( error ) return;

            if( changed )
            {
                ParseTimesFromManifest();
            }
        }

        void ParseTimesFromManifest()
        {
            // Leaves the previous window untouched when either bound is empty or the notifications
            // section is missing.
            if( SquashManifest.Instance == null || SquashManifest.Instance.notifications == null ||
                SquashManifest.Instance.notifications.maximumShowTime == string.Empty || SquashManifest.Instance.notifications.minimumShowTime == string.Empty )
                return;
            
            // Expects "H:M": "08:30" gives hour 8 and minute 30. Int32.Parse throws on non-digits,
            // and a string without ':' fails when reading index 1.
            String[] minTimeString = SquashManifest.Instance.notifications.minimumShowTime.Split( ':' );
            String[] maxTimeString = SquashManifest.Instance.notifications.maximumShowTime.Split( ':' );

            _earliestHour = System.Int32.Parse( minTimeString[ 0 ] );
            _earliestMinute = System.Int32.Parse( minTimeString[ 1 ] );

            _latestHour = System.Int32.Parse( maxTimeString[ 0 ] );
            _latestMinute = System.Int32.Parse( maxTimeString[ 1 ] );
        }

        void OnMinimize( System.Object obj )
        {
            // Under-thirteens get local notifications only where the manifest allows them.
            if( PlayerPrefs.GetInt( PlayerPrefKeys.AGE_CHECK_KEY, 0 ) == 0 && !SquashManifest.Instance.gameSettings.underThirteenLocalNotifications )
                return;

            foreach( LocalNotification note in SquashManifest.Instance.notifications.local )
            {
                // The coin note tells of the free-coin refill's end (in server time's seconds), so it is only set while a refill runs.
                if( note.tag != COIN_NOTE_TAG )
                    AttemptNotification( note.tag, true, note.timeAway, true );
                else if( AppHub.freemiumModel.IsRefillActive() )
                    AttemptNotification( note.tag, true, AppHub.freemiumModel.GetTimeTillFull(), false );
            }
        }

        /// <summary>
        /// Looks the note up by tag again, so with duplicate tags the first matching entry's active
        /// flag and text apply. The fire time is the local time now plus the given seconds;
        /// boundingTime moves it into the window.
        /// </summary>
        void AttemptNotification( string tag, bool boundingTime, long seconds, bool awayHours )
        {
            LocalNotification note = SquashManifest.Instance.notifications.local.Find( n => n.tag == tag );
            if( note == null || !note.active )
                return;

            DateTime time = DateTime.Now.AddSeconds( seconds );
            if( boundingTime )
                MoveDateTimeToValidHours( ref time );

            Push.RegisterLocalNotification( tag, time, note.actionTitle, note.title, note.description );
        }

        /// <summary>
        /// The window runs from the earliest time inclusive to the latest time exclusive, keeping
        /// the date via time.Date. With 09:00 to 21:00: 14:00 is unchanged, 07:15 becomes 09:00 the
        /// same day, and 21:00 or 22:30 becomes 09:00 the next day.
        /// </summary>
        void MoveDateTimeToValidHours( ref System.DateTime time )
        {
            // There are 3 scenario:
            // 1) We are not valid, and should be pushed to the earlest time in the day
            // 2) We are not valid and should be pushed to the nearest day AND Earliest time of day
            // 3) We are valid, return time unchanged

            // Are we not in the correct bounds?
            if( time.Hour > _latestHour ||
                ( time.Hour == _latestHour && time.Minute >= _latestMinute ) ||
                time.Hour < _earliestHour ||
                ( time.Hour == _earliestHour && time.Minute < _earliestMinute ) )
            {
                // Is this before SOB?
                if( time.Hour < _earliestHour ||
                    ( time.Hour == _earliestHour && time.Minute < _earliestMinute ) )
                {
                    // Before Start of Business
                    TimeSpan timeInDay = new TimeSpan( _earliestHour, _earliestMinute, 0 );
                    time = time.Date + timeInDay;
                }
                else
                {
                    // After Start of Business
                    TimeSpan daySpan = new TimeSpan( 1, _earliestHour, _earliestMinute, 0 );
                    time = time.Date + daySpan;
                }
            }
        }

        /// <summary>
        /// Takes an object only to match the event listener signature, which is why Initialize
        /// passes null.
        /// </summary>
        void ClearAllNotifications( System.Object obj )
        {
            Push.ClearAndCancelLocalNotifications();
            Push.CancelLocalNotifications();
        }

        #region Notification Permissions
        /// <summary>
        /// True once AskForPermissions has run on this device, whatever the user answered.
        /// </summary>
        public bool HasAskedForPermission()
        {
            return PlayerPrefs.GetInt( PlayerPrefKeys.NOTIFICATION_PERMISSION_SET, 0 ) == 1;
        }

        public void AskForPermissions()
        {
            Push.RequestNotificationRights();
            PlayerPrefs.SetInt( PlayerPrefKeys.NOTIFICATION_PERMISSION_SET, 1 );
        }
        #endregion
        #endregion
    }
}
