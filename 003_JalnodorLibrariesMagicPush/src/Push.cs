using UnityEngine;
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

using Jalnodor.Libraries.Magic;


#if UNITY_IOS

using UnityEngine.iOS;

#endif


namespace Jalnodor.Libraries.Magic.Push
{
	public class Push {

		public static bool VERBOSE = false;

        private static bool initialized = false;
        
        public static GameObject TokenReciever = null;

        private static Dictionary<string, LocalNotification> _scheduledLocalNotifications =
                new Dictionary<string, LocalNotification>();

		#if UNITY_IOS
        [DllImport("__Internal")]
        private static extern void _MagicPush_ClearNotifications(bool keepBadgeNumber);
        
        [DllImport("__Internal")]
        private static extern void _MagicPush_ClearAndCancelLocalNotifications();
        
        [DllImport("__Internal")]
        private static extern void _MagicPush_RegisterLocalNotification(string id, int secondsTillNotif, string actionTitle, string alertTitle, string alertMessage, int badgeNumber);
        
        [DllImport("__Internal")]
        private static extern void _MagicPush_DeregisterLocalNotification(string id);
		#endif


		private static void Init() {

			if(!initialized) {

				initialized = true;

			}


		}
		

		///
		/// PUSH STUFF 
		///
		
		public static void RequestNotificationRights (bool enablePush = true) {
		    
	        NotificationServices.RegisterForNotifications(
				NotificationType.Alert |
				NotificationType.Badge |
				NotificationType.Sound,
				enablePush
			);
			
			Log("Attempting to request permission for Local Notifications");

			if(enablePush && TokenReciever == null) {
				TokenReciever = new GameObject("PushTokenReciever");
				TokenReciever.AddComponent<PushTokenReciever>();
			}

			if(TokenReciever != null) {
            	Magic.Bridge();
				Init();
            }

        }
        
        public static void RegisterLocalNotification (string id, DateTime date, string actionTitle, string alertTitle, string alertMessage, int badgeNumber = 0) {
        	
        	Init();

            DeregisterLocalNotification(id);

            DateTime utcEpoch = new DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc);
			int time = (int)(date.ToUniversalTime() - utcEpoch).TotalSeconds;
            
#if UNITY_IOS
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                _MagicPush_RegisterLocalNotification(id, time, actionTitle, alertTitle, alertMessage, badgeNumber);
            }
#endif

            if(VERBOSE) {
				Log(string.Format ("Scheduling a notification with the following info: Date: {0} @ {1}, Title: {2}, Message: {3}", date.ToShortDateString(), date.ToLongTimeString(), actionTitle, alertMessage));
			}


		}
		
		
		public static void DeregisterLocalNotification (string id)
		{
            
			if(_scheduledLocalNotifications.ContainsKey(id) && _scheduledLocalNotifications[id] != null) {
				
				LocalNotification localNotification = _scheduledLocalNotifications[id];
				_scheduledLocalNotifications.Remove(id);
				NotificationServices.CancelLocalNotification(localNotification);

			}

#if UNITY_IOS
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                _MagicPush_DeregisterLocalNotification(id);
            }
#endif
			
			if(VERBOSE) {
				Log(string.Format("Attempting to remove a notification of id type {0}", id));
			}
		
		
		}
		
		public static void ClearAndCancelLocalNotifications()
        {
#if UNITY_IOS
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                _MagicPush_ClearAndCancelLocalNotifications();
            }
#endif
        }

        public static void ClearNotifications(bool keepBadgeNumber = false)
        {
#if UNITY_IOS
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                _MagicPush_ClearNotifications(keepBadgeNumber);
            }
#endif
        }

		public static void CancelLocalNotifications () {
		    
		    if(_scheduledLocalNotifications != null) {

				_scheduledLocalNotifications.Clear();

			}
			
			NotificationServices.CancelAllLocalNotifications();
			
			if(VERBOSE) {
				Log("Cancelling local notifications");
			}
        
        }

        
        private static void Log (string message) {
        	Debug.Log(string.Format("<color=#679C17><b>{0}</b></color>", message));
        }

	}
}
