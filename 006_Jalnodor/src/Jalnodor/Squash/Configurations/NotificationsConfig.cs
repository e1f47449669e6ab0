/*
 * Plain data for the notifications section of the manifest: a list of local notifications, plus
 * the daily window as "hour:minute" strings. NotificationManager splits these strings on ':' and
 * parses them.
 */
using System.Collections.Generic;
using TinyJSON;

namespace Jalnodor.Squash.Configurations
{
    public class NotificationsConfig
    {
        #region Public Properties
        public List<LocalNotification> local = new List<LocalNotification>();

        /// <summary>
        /// Must have the form "H:M", e.g. "09:30". When either bound is empty, NotificationManager
        /// keeps its previous window.
        /// </summary>
        public string minimumShowTime = string.Empty;

        public string maximumShowTime = string.Empty;
        #endregion

        #region Constructor
        public NotificationsConfig()
        {
        }
        #endregion
    }

    public class LocalNotification
    {
        #region Public Properties
        /// <summary>
        /// Seconds from the moment the app is minimized until the note fires, before the time is
        /// moved into the allowed window.
        /// </summary>
        public int timeAway;

        public string tag = string.Empty;

        public bool active = true;

        public string actionTitle = string.Empty;

        public string title = string.Empty;

        public string description = string.Empty;
        #endregion

        #region Constructor
        public LocalNotification()
        {
        }
        #endregion
    }
}
