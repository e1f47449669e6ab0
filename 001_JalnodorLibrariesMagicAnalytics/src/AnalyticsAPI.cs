using System;
using System.Collections;
using System.Collections.Generic;

using Jalnodor.Libraries.Nucleus;

using TinyJSON;
using UnityEngine;

namespace Jalnodor.Libraries.Magic.Analytics
{
	/// <summary>
	/// Analytics API.
	/// </summary>
	[System.Serializable]
	public class AnalyticsAPI : IAnalyticsTracker
	{
		/// <summary>
		/// Written into the saved queue's version key and compared with
		/// LAST_BREAKING_CHANGES_INTRODUCED on the next load, so changing it affects whether saved
		/// events are kept.
		/// </summary>
		public const string MAGIC_ANALYTICS_VERSION = "3.0.0.0";
		private const int MAX_CUSTOM_PARAMETERS = 10;

		static AnalyticsAPI _instance = null;
		/// <summary>
		/// Static so that only the first resume after PreInitialize is reported as a LAUNCH session
		/// start; later resumes report RESUME.
		/// </summary>
		static bool _freshLaunch = true;

		[System.NonSerialized]
		private EventManager _eventManager;

		[SerializeField]
		string _flurryAppKey;
		[SerializeField]
		bool _logEvents;
		[SerializeField]
		bool _canSendEvents = true;

		[System.NonSerialized]
		private bool _initialized;

		public bool canSendEvents
		{
			get
			{
				if (_eventManager != null)
					return _eventManager.canSendEvents;

				return _canSendEvents;
			}
			set
			{
				_canSendEvents = value;
				if (_eventManager != null)
					_eventManager.canSendEvents = value;
			}
		}

		public static AnalyticsAPI Instance
		{
			get { return _instance; 	}
		}

		public bool initialized
		{
			get { return _initialized;  }
			private set { _initialized = value; }
		}

		/// <summary>
		/// Pre-initializes the API.
		/// </summary>
		public void PreInitialize()
		{
			// Only one instance may exist because Instance and Magic.analytics point to it; a
			// second PreInitialize call throws instead of replacing it.
			if (_instance != null)
				throw new Exception ("There is more then one instance of the AnalyticsAPI in the project");

			_instance = this;
			// The EventManager constructor loads the saved queue from PlayerPrefs, so events from
			// earlier launches are present before Initialize runs.
			_eventManager = new EventManager ();
			_eventManager.canSendEvents = _canSendEvents;
			_freshLaunch = true;
		}

		/// <summary>
		/// Initialize with the specified coroutine function.
		/// </summary>
		/// <param name="coroutine">Coroutine function.</param>
		public void Initialize (Func<IEnumerator, Coroutine> coroutine)
		{
			// The serialized field values are the defaults; manifest values override them when
			// present.
			_flurryAppKey = Manifest.Instance.GetValue<string>(_flurryAppKey, "analytics", "flurryAppKey");
			_logEvents = Manifest.Instance.GetValue<bool>(_logEvents, "analytics", "logEvents");
			// Goes through the property so the value also reaches the event manager created in
			// PreInitialize.
			canSendEvents = Manifest.Instance.GetValue<bool>(_canSendEvents, "analytics", "canSendEvents");

			if (_logEvents && !Debug.isDebugBuild)
			{
				Debug.LogWarning ("Analytics Event Logging is ON in a non-development build!");
			}
			
			if (!string.IsNullOrEmpty (_flurryAppKey))
			{
				FlurryUtilities.InitializeFlurry (_flurryAppKey);
			}

			// Must run before any event is added, because it sets the coroutine runner, analytics
			// URL and queue limits that AddEvent and FlushEvents use.
			_eventManager.Initialize (coroutine, _logEvents);
			
			// This is a mess but it's necessary.
			Magic.analytics = _instance;

			TimeSpan previousSessionLength = TimeSpan.Zero;
			// A stored session length means the last session ended without its end event being
			// cleared, so it is reported now as that session's end.
			if (PlayerPrefs.HasKey (EventProperties.PREFSKEY_SESSION_LENGTH))
			{
				previousSessionLength = TimeSpan.FromSeconds (PlayerPrefs.GetInt (EventProperties.PREFSKEY_SESSION_LENGTH));
			}

			// Properties are initialized before the first event is created below.
			EventProperties.InitializeProperties ();

			if (previousSessionLength != TimeSpan.Zero)
			{
				SendSessionEndEvent (previousSessionLength);
			}

			// The flag is written by SendFirstLaunchEvent, so the first launch event is queued at
			// most once per install unless PlayerPrefs is wiped.
			if (!PlayerPrefs.HasKey (EventProperties.PREFSKEY_FIRSTLAUNCH))
			{
				SendFirstLaunchEvent ();
			}

			initialized = true;
			// Starts the LAUNCH session through the same path as a resume; initialized must
			// already be true or this call returns early.
			OnApplicationPause(false);
			
		}
		#region Public API methods
		/// <summary>
		/// Sets the A/B group.
		/// </summary>
		/// <param name="groupID">Group ID.</param>
		public void SetABGroup (int groupID)
		{
			EventProperties.abGroup = groupID.ToString ();
		}

		/// <summary>
		/// Sets the user ID.
		/// </summary>
		public void SetUserID (string userID)
		{
			EventProperties.userID = userID;
		}

		/// <summary>
		/// Sends the analytics event.
		/// </summary>
		/// <param name="eventName">Event name.</param>
		/// <param name="category">Category.</param>
		/// <param name="subcategory1">Subcategory1.</param>
		/// <param name="subcategory2">Subcategory2.</param>
		/// <param name="value">Value.</param>
		/// <param name="customParameters">Custom parameters.</param>
		public void SendAnalyticsEvent (string eventName, string category, string subcategory1, 
		                                string subcategory2, string value, params string[] customParameters)
		{
			// Purchases need the timestamp and transactionID layout from SendPurchaseEvent and are
			// queued as CRITICAL, so a hand-made "iap" event is flagged in debug builds.
			if (Debug.isDebugBuild && eventName == "iap")
			{
				Debug.LogError("Magic.Analytics: IAP_SUCCESS events must use the AnalyticsAPI.SendPurchaseEvent(...) method instead!");
			}
			
			EventProperties eventProps = EventProperties.CreateEvent(eventName, category, subcategory1, subcategory2, value);
			
			if (customParameters != null && customParameters.Length > 0)
			{
				// Only logged in debug builds; the parameters are still passed on as given.
				if (Debug.isDebugBuild && customParameters.Length > MAX_CUSTOM_PARAMETERS)
				{
					Debug.LogError("Magic.Analytics: Too many custom parameters sent on " + eventName + " event!  Some might be lost");
				}
				
				eventProps.setCustomParameters(customParameters);
			}
			
			_eventManager.AddEvent(eventProps);
		}

		/// <summary>
		/// Sends the purchase event.
		/// </summary>
		/// <param name="productID">Product ID.</param>
		/// <param name="usdPrice">Usd price.</param>
		/// <param name="transactionTimeInMillis">Transaction time in millis.</param>
		/// <param name="transactionID">Transaction ID.</param>
		/// <param name="customParameters">Custom parameters.</param>
		public void SendPurchaseEvent (string productID, float usdPrice, string transactionTimeInMillis, 
		                               string transactionID, params string[] customParameters)
		{
			if (string.IsNullOrEmpty(transactionID))
			{
				Debug.LogWarning ("Magic.Analytics: Purchase event transactionID is invalid.");
			}
			
			// Event
			// Cat. is the productID
			// The dollar amount is the usdPrice
			EventProperties eventProps = EventProperties.CreateEvent("iap", productID, null, null, usdPrice.ToString());
			
			// Custom parameters are laid out as [transaction time, transactionID, caller
			// parameters...]; for example two caller parameters give an array of 4.
			int numOtherParams = (customParameters == null) ? 0 : customParameters.Length;
			string[] allCustomParams = new string[numOtherParams + 2];
			
			// The first custom param is the timestamp
			allCustomParams[0] = transactionTimeInMillis;
			// The 2nd custom param is the transactionID
			allCustomParams[1] = transactionID;
			// Now append each custom params
			for (int i = 2; i < allCustomParams.Length; i++)
			{
				allCustomParams[i] = customParameters[i - 2];
			}
			
			eventProps.setCustomParameters(allCustomParams);
			// CRITICAL keeps the purchase when the queue is full and non-critical events can still
			// be dropped.
			_eventManager.AddEvent(eventProps, EventFlags.CRITICAL);
		}

		/// <summary>
		/// Sends facebook attributes.
		/// </summary>
		/// <param name="fbid">Fbid.</param>
		/// <param name="customParameters">Custom parameters.</param>
		public void SendFacebookUserInfoEvent (string fbid, params string[] customParameters)
		{
			SendAnalyticsEvent ("fbuser", null, null, null, fbid, customParameters);
		}
		
		#endregion

		#region UnityMonobehaviourCallbacks
		/// <summary>
		/// Raises the application pause event.
		/// </summary>
		/// <param name="pauseStatus">If set to <c>true</c> pause status.</param>
		public void OnApplicationPause (bool pauseStatus)
		{
			if (!initialized)
				return;

			if (pauseStatus)
			{
				SendSessionEndEvent ();
			}
			else
			{
				// On resume, a session length still stored from an earlier session is reported
				// before the new session starts.
				if (PlayerPrefs.HasKey (EventProperties.PREFSKEY_SESSION_LENGTH))
				{
					TimeSpan previousSessionLength = TimeSpan.FromSeconds (PlayerPrefs.GetInt (EventProperties.PREFSKEY_SESSION_LENGTH));
					if (previousSessionLength != TimeSpan.Zero)
					{
						SendSessionEndEvent (previousSessionLength);
					}
				}

				SendSessionStartEvent (_freshLaunch);
				// Cleared after the first start, so every later resume in this process reports
				// RESUME.
				_freshLaunch = false;
			}
		}
		
		/// <summary>
		/// Raises the application quit event.
		/// </summary>
		public void OnApplicationQuit() 
		{
			if (!initialized)
				return;

			SendSessionEndEvent();
			// Saves at once instead of waiting for LateUpdate, which may not run again after quit.
			_eventManager.SaveQueueNow();
		}
		
		/// <summary>
		/// Update the analytics API.
		/// </summary>
		public void Update ()
		{
			if (!initialized)
				return;

			EventProperties.UpdateTimeSpans();
			_eventManager.Update();
		}

		/// <summary>
		/// Late Update for the Analytics API.
		/// </summary>
		public void LateUpdate ()
		{
			if (!initialized)
				return;

			_eventManager.LateUpdate();
		}
		#endregion

		#region Session Events
		/// <summary>
		/// Sends the first launch event.
		/// </summary>
		private void SendFirstLaunchEvent()
		{
			// The marker is saved before the event is queued, so a crash here does not cause a
			// second first-launch event.
			PlayerPrefs.SetString(EventProperties.PREFSKEY_FIRSTLAUNCH, "firstlaunch");
			PlayerPrefs.Save ();
			EventProperties eventProps = EventProperties.CreateEvent("fl", null, null, null, null);
			_eventManager.AddEvent(eventProps, EventFlags.CRITICAL);
			// The break marker keeps later events out of the same batch, so the first-launch
			// request is sent on its own.
			_eventManager.FlushEvents(true);
		}
		
		/// <summary>
		/// Sends the session start event.
		/// </summary>
		/// <param name="launch">If set to <c>true</c> launch.</param>
		private void SendSessionStartEvent (bool launch)
		{
			string subcategory = "LAUNCH";
			if (!launch)
			{
				subcategory = "RESUME";
			}
			
			// The session length restarts with each LAUNCH or RESUME.
			EventProperties.ResetSessionLength();
			
			EventProperties eventProps = EventProperties.CreateEvent("sess", subcategory, null, null, null);
			_eventManager.AddEvent(eventProps);
			_eventManager.FlushEvents();
		}
		
		/// <summary>
		/// Sends the session end event.
		/// </summary>
		private void SendSessionEndEvent ()
		{
			SendSessionEndEvent (EventProperties.sessionLength);
		}
		
		/// <summary>
		/// Sends the session end event.
		/// </summary>
		private void SendSessionEndEvent (TimeSpan sessionLength)
		{
			EventProperties eventProps = EventProperties.CreateEvent(
				"esess", null, null, null, ((int)sessionLength.TotalSeconds).ToString());
			_eventManager.AddEvent(eventProps);
			// A break marker ends the batch at the session end event.
			_eventManager.FlushEvents(true);
			
			// DeleteSessionLength will deal with resetting all session values locally
			EventProperties.DeleteSessionLength();
		}
		#endregion
	}
}
