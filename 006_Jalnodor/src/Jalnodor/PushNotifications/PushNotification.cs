/*
 * Keeps a shared daily window for local notifications, 06:00 to 22:00 by default, and logs each
 * notification request to the Unity console in green bold rich text. RegisterLocalNotification
 * moves the requested time into that window before logging it, so a change made through
 * SetNotificationTimeframe affects every later registration.
 */
using UnityEngine;
using System;

namespace Jalnodor.PushNotifications {
	public class PushNotification {
		
		private static TimeSpan _earliestTime = new TimeSpan(6, 0, 0);
		private static TimeSpan _latestTime = new TimeSpan(22, 0, 0);
		
		/// <summary>
		/// An earliest time later than the latest is rejected with an error, and the current window
		/// stays; equal times are accepted.
		/// </summary>
		public static void SetNotificationTimeframe (TimeSpan earliest, TimeSpan latest) {
			if (earliest > latest) {
				Debug.LogError("You earliest valid timeframe for notifications is later than your latest value timeframe");
				return;
			}
			
			_earliestTime = earliest;
			_latestTime = latest;
			Log(string.Format("Set the times to {0} and {1} respectively.", _earliestTime.ToString(), _latestTime.ToString()));
		}
		
		public static void RequestLocalNotificationRights () {
			Log("Attempting to request permission for Local Notifications");
		}

		public static void RegisterLocalNotification (string id, DateTime date, string actionTitle, string alertMessage, int badgeNumber = 1) {
			date = ValidateDateTime(date);

			Log(string.Format("Scheduling a notification with the following info: Date: {0} @ {1}, Title: {2}, Message: {3}", date.ToShortDateString(), date.ToLongTimeString(), actionTitle, alertMessage));
		}
		
		public static void DeregisterLocalNotification (string id) {
			Log(string.Format("Attempting to remove a notification of id type {0}", id));
		}

		public static void ClearAndCancelLocalNotifications () {
			Log("Cancelling local notifications");
		}

		public static void ClearLocalNotifications () {
			Log("Clearing local notifications");
		}

		/// <summary>
		/// Times before the window move forward to its start on the same day, e.g. 04:30 becomes
		/// 06:00. Times after it move to the start of the next day, e.g. 23:15 becomes 06:00
		/// tomorrow. A time exactly at either bound is kept.
		/// </summary>
		private static DateTime ValidateDateTime (DateTime datetime) {
			TimeSpan currentTime = datetime.TimeOfDay;
			if (currentTime < _earliestTime) {
				currentTime += _earliestTime - currentTime;
				datetime = datetime.Date + currentTime;
			} else if (currentTime > _latestTime) {
				datetime = datetime.AddDays(1);
				datetime = datetime.Date + _earliestTime;
			}

			return datetime;
		}
		
		
		static private void Log(string message)
		{
			Debug.Log(string.Format("<color=#679C17><b>{0}</b></color>", message));
		}
	}
}
