// Stand-in for UnityEngine.iOS's notification services, the plain device stand-in: it records the
// registrations and notifications that the game asks for. A registration that includes remote (push)
// notifications gets a device token handed back, 32 random bytes as an APNs token is; a test may set its own.
using System;
using System.Collections.Generic;

namespace UnityEngine.iOS
{
    [Flags]
    public enum NotificationType { None = 0, Badge = 1, Sound = 2, Alert = 4 }

    public class LocalNotification
    {
    }

    public static class NotificationServices
    {
        /// <summary>Each registration asked for, with whether remote (push) notifications were included.</summary>
        public static readonly List<(NotificationType types, bool remote)> Registrations = new List<(NotificationType, bool)>();
        public static readonly List<LocalNotification> ScheduledLocalNotifications = new List<LocalNotification>();

        public static byte[] deviceToken { get; set; }
        public static void RegisterForNotifications(NotificationType notificationTypes, bool registerForRemote)
        {
            Registrations.Add((notificationTypes, registerForRemote));
            if (registerForRemote && deviceToken == null) deviceToken = System.Security.Cryptography.RandomNumberGenerator.GetBytes(32);
        }
        public static void CancelLocalNotification(LocalNotification notification) { ScheduledLocalNotifications.Remove(notification); }
        public static void CancelAllLocalNotifications() { ScheduledLocalNotifications.Clear(); }
        public static LocalNotification[] scheduledLocalNotifications { get { return ScheduledLocalNotifications.ToArray(); } }
    }
}
