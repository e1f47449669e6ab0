using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

using Jalnodor.Libraries.Nucleus;

using TinyJSON;
using UnityEngine;

namespace Jalnodor.Libraries.Magic.Analytics
{
	/// <summary>
	/// Manages the analytics event queue.
	/// </summary>
	public class EventManager 
	{
		/// <summary>
		/// The same options are used for the saved queue and for request bodies, so a change
		/// affects both.
		/// </summary>
		private const EncoderOptions MAGIC_ENCODER_OPTIONS = (EncoderOptions.OmitNullMembers | EncoderOptions.OmitDynamicTypeInfo | 
		                                                EncoderOptions.PrettyPrint | EncoderOptions.EnumAsString);
		
		/// <summary>
		/// Character count of one serialized event above which debug builds log a warning; the
		/// event is still queued.
		/// </summary>
		private const int VERY_LARGE_JSON_SIZE = 1000;
		private const string SAVED_QUEUE_KEY = "Jalnodor.Libraries.Magic.Analytics.PendingEvents";
		private const string SAVED_QUEUE_VERSION_KEY = "Jalnodor.Libraries.Magic.Analytics.PendingEvents.Version";

		// MUST BE INCREMENTED FOR EVERY BREAKING CHANGE
		private static Version LAST_BREAKING_CHANGES_INTRODUCED = new Version("2.0.0.0");

		/// <summary>
		/// Read from the manifest in UpdateValuesFromManifest; these stay 0 until that first runs.
		/// </summary>
		private static int MAX_QUEUE_SIZE;
		private static int NUM_EVENTS_TO_TRIGGER_FLUSH;
		private static int MAX_NUM_EVENTS_TO_SEND;
		private static int TIME_INTERVAL_TO_TRIGGER_FLUSH;
		private static int EXPONENTIAL_BACKOFF_TIMESLOT;
		private static int SERVER_TO_LOCAL_TIME_DIFFERENCE_MINIMUM;

		private string analyticsURL;

		private List<MagicEvent> pendingEvents;

		bool flushing;
		DateTime? timeOfLastFlush;
		DateTime? timeOfNextFlush;
		int networkFailures;
		private bool verboseLogging;
		private bool dirty;

		private List<string> eventExcludes;

		private Func<IEnumerator, Coroutine> StartCoroutine;


		private bool _trackingEvents = true;
		private bool _canSendEvents = true;
		/// <summary>
		/// Setting this to false permanently disables event tracking, 
		/// clears the entire event queue, and prevents clearing.
		/// 
		/// Setting it to true restores enables event tracking and 
		/// allows the event queue to be cleared.
		/// </summary>
		public bool trackingEvents { 
			get
			{
				return _trackingEvents;
			}
			set
			{
				// Only a change from true to false clears the queue and its saved copy and turns
				// sending off; setting it to true does not turn sending back on.
				if (_trackingEvents && !value)
				{
					pendingEvents.Clear ();
					ClearSave();
					canSendEvents = false;
				}
				_trackingEvents = value;
			}
		}

		public bool canSendEvents
		{
			get
			{
				return _canSendEvents;
			}
			set
			{
				_canSendEvents = value;
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Jalnodor.Libraries.Magic.Analytics.EventManager"/> class.
		/// </summary>
		public EventManager ()
		{
			LoadQueue();
		}

		/// <summary>
		/// Initialize the specified coroutineFunction and logVerbosely.
		/// </summary>
		/// <param name="coroutine">Coroutine function.</param>
		/// <param name="logVerbosely">Log verbosely.</param>
		public void Initialize (Func<IEnumerator, Coroutine> coroutine, bool logVerbosely = false)
		{
			verboseLogging = logVerbosely;
			StartCoroutine = coroutine;

			UpdateValuesFromManifest (Manifest.Instance, false, null, false);
			Manifest.Instance.ManifestCheckCompleted += UpdateValuesFromManifest;
		}

		/// <summary>
		/// Adds the event.
		/// </summary>
		/// <returns><c>true</c>, if event was added, <c>false</c> otherwise.</returns>
		/// <param name="e">Event.</param>
		public bool AddEvent (MagicEvent e)
		{
			if(!trackingEvents) return false;
			
			bool success = true;

			if ((e.eventFlags & EventFlags.REPLACEABLE) == EventFlags.REPLACEABLE)
			{
				// A replaceable event drops earlier replaceable events with the same type and URL,
				// so only the newest is kept.
				pendingEvents.RemoveAll(old => (old.type == e.type && old.url == e.url && (old.eventFlags & EventFlags.REPLACEABLE) == EventFlags.REPLACEABLE));
			}

			// Makes room by dropping the oldest non-critical event, or the oldest event if all are
			// critical. A size of 0 or less skips this loop, and the check below then rejects
			// every event.
			while (pendingEvents.Count >= MAX_QUEUE_SIZE && MAX_QUEUE_SIZE > 0)
			{
				MagicEvent eventToRemove = null;
				foreach (MagicEvent existingEvent in pendingEvents)
				{
					if ((existingEvent.eventFlags & EventFlags.CRITICAL) != EventFlags.CRITICAL)
					{
						eventToRemove = existingEvent;
						break;
					}
				}

				// If we've reached the maximum limit of events to store, lose oldest events first.
				if (eventToRemove == null)
				{
					eventToRemove = pendingEvents[0];
				}

				if(verboseLogging)
				{
					Debug.LogWarning ("Magic.Analytics.EventManager:: Max event queue size reached, tossing event: " + eventToRemove.type + 
					                  (eventToRemove.type == MagicEventType.ANALYTICS_EVENT ? " n: " + eventToRemove.eventProps.Name : "") +
					                  "\n" + eventToRemove.eventProps);
				}

				pendingEvents.Remove(eventToRemove);
			}
			
			if (pendingEvents.Count < MAX_QUEUE_SIZE)
			{
				if(verboseLogging)
					Debug.Log("Magic.Analytics.EventManager:: Adding event: " + e.type + (e.type == MagicEventType.ANALYTICS_EVENT ? " n: " + e.eventProps.Name : "") + "\n" + e.eventProps);
				
				// FINALLY!  ADD THAT EVENT!
				pendingEvents.Add(e);
				SaveQueueLater();
			}
			else
			{
				success = false;
			}
			
			return success;
		}

		/// <summary>
		/// Adds the event.
		/// </summary>
		/// <returns><c>true</c>, if event was added, <c>false</c> otherwise.</returns>
		/// <param name="eventProps">Event properties.</param>
		public bool AddEvent (EventProperties eventProps, EventFlags eventFlags = EventFlags.NORMAL)
		{
			if(!trackingEvents) return false;
			
			bool success = false;
			
			if(IsEventValid(eventProps))
			{
				// The event is only queued when IsEventValid passes; filtered events return false
				// and are never stored.
				AddEvent (MagicEvent.CreateAnalyticsEvent(analyticsURL, eventProps, eventFlags));
				success = true;
			}
			
			return success;
		}

		/// <summary>
		/// Flushes the events.
		/// </summary>
		/// <param name="addBreak">If set to <c>true</c> add break.</param>
public void FlushEvents (bool addBreak = false)
{
			// The break marker goes in before the send is started, so the batch being built stops
			// at it.
			if (addBreak)
				AddEvent(MagicEvent.CreateBreakMarker());
			
			if (pendingEvents.Count > 0 && canSendEvents)
			{
				if(!flushing)
				{
					// No request starts until the manifest exists and Initialize has supplied a
					// coroutine runner; events stay queued until then.
					if (Manifest.Instance.hasManifest && StartCoroutine != null)
					{
						flushing = true;
				timeOfNextFlush = null;
						timeOfLastFlush = DateTime.UtcNow;
						StartCoroutine(FlushEventsRoutine());
					}
				}
				else
				{
					// A send is already running, so a retry time of now is set and Update starts
					// another flush once the running one finishes.
					timeOfNextFlush = DateTime.UtcNow;
		}
}
}

		 /// <summary>
		 /// Update the EventManager.
		 /// </summary>
		public void Update()
		{
			bool flush = false;
			if (pendingEvents.Count > 0 && !flushing)
			{
				// A set retry time takes priority over the count and interval triggers, so backoff
				// delays are not skipped.
				if (timeOfNextFlush != null)
				{
			if(DateTime.UtcNow > timeOfNextFlush.Value)
			{
				flush = true;
			}
				}
				else if (pendingEvents.Count >= NUM_EVENTS_TO_TRIGGER_FLUSH ||
			(timeOfLastFlush != null && DateTime.UtcNow > timeOfLastFlush.Value.AddSeconds(TIME_INTERVAL_TO_TRIGGER_FLUSH)))
			{
				flush = true;
			}
			}

			if (flush)
			{
				FlushEvents();
			}
		}

		 /// <summary>
		 /// Later Update for the EventManager.
		 /// </summary>
		public void LateUpdate()
		{
			if (dirty)
				SaveQueueNow();
		}

		/// <summary>
		/// Saves the queue on next late update.
		/// </summary>
		public void SaveQueueLater()
		{
			dirty = true;
		}
		
		/// <summary>
		/// Saves the queue now.
		/// </summary>
		public void SaveQueueNow()
		{
			// A queue disabled by trackingEvents is never written back; dirty is still cleared.
			if(trackingEvents) {
				//only save events that will be able to be resent next session
				List<MagicEvent> saveQueue = pendingEvents.FindAll(me => (me.eventFlags & EventFlags.DISPOSABLE) != EventFlags.DISPOSABLE);
				
				PlayerPrefs.SetString(SAVED_QUEUE_KEY, JSON.Dump(saveQueue, MAGIC_ENCODER_OPTIONS));
				PlayerPrefs.SetString(SAVED_QUEUE_VERSION_KEY, AnalyticsAPI.MAGIC_ANALYTICS_VERSION);
			}

			dirty = false;
		}

		#region Flushing
		/// <summary>
		/// Flush Events Coroutine.
		/// </summary>
		/// <returns>Flush routine</returns>
private IEnumerator FlushEventsRoutine ()
{
			bool removeComplete = false;

			// Grab first set of |MAX_NUM_EVENTS_TO_SEND| events
			MagicEvent firstEvent = null;
			MagicEvent breakMarker = null;
			MagicEvent freezeMarker = null;
			int numNonMarkers = 0;
			
			List<MagicEvent> eventsToSend = new List<MagicEvent>();
			
			// A batch is the leading run of events with the same type and URL, at most
			// MAX_NUM_EVENTS_TO_SEND long, and it stops at any marker.
			foreach (MagicEvent me in pendingEvents)
			{
				if (firstEvent == null)
					firstEvent = me;
				
				if (me.type == MagicEventType.BREAK_MARKER)
				{
					removeComplete = true;
					breakMarker = me;
					break;
				}
				else if (me.type == MagicEventType.FREEZE_MARKER)
				{
					removeComplete = true;
					freezeMarker = me;
					break;
				}
				else if (firstEvent.type != me.type || firstEvent.url != me.url || eventsToSend.Count >= MAX_NUM_EVENTS_TO_SEND)
				{
					removeComplete = true;
					break;
				}
				else
				{
					eventsToSend.Add(me);
					numNonMarkers++;
				}
			}

			UnityEngine.WWW www = null;
			string requestJSON = null;
			if (firstEvent.type == MagicEventType.ANALYTICS_EVENT)
			{
				List<EventProperties> analyticEvents = new List<EventProperties>();
				eventsToSend.ForEach(me => analyticEvents.Add(me.eventProps));
				
				Dictionary<string, object> jsonData = constructRequestData (analyticEvents);
				requestJSON = JSON.Dump(jsonData, MAGIC_ENCODER_OPTIONS);
				byte[] encodedPost = System.Text.Encoding.ASCII.GetBytes(requestJSON);
				
				Dictionary<string, string> headers = new Dictionary<string, string>();
				headers.Add ("Content-Type", "application/json");
				headers.Add ("Content-Length", encodedPost.Length.ToString());
				
				www = new UnityEngine.WWW(firstEvent.url == null ? analyticsURL : firstEvent.url, 
				                           encodedPost, 
				                           headers);
								
				// A freeze marker is placed right after the batch so events added during the
				// request stay behind it, and SetJalnodorID and SetTimeDifference stop at it
				// instead of changing events already being sent.
				if (freezeMarker == null)
				{
					freezeMarker = MagicEvent.CreateFreezeMarker();
					pendingEvents.Insert (numNonMarkers, freezeMarker);
					SaveQueueLater();
				}
			}
			else if (firstEvent.type == MagicEventType.BREAK_MARKER ||
			         firstEvent.type == MagicEventType.FREEZE_MARKER)
			{
				// Markers are removed automatically
				// We do this before Flush in case this triggers a callback
				pendingEvents.Remove(firstEvent);
				
				// Always write the save queue on remove to be safe
				SaveQueueLater();

				FlushEvents();
			}

			// Only non-break and non-freeze markers will request processing here
			if (www != null)
			{
				// Events stay queued until the request finishes and succeeds, so a failure or
				// crash leaves them to be sent again.
				yield return www;

				// This block will run only when the request completes. 
				// This means events _should_ remain in the event queue until they have completed.
				if (www != null && !string.IsNullOrEmpty(www.error))
				{
					Debug.LogError (("Magic.Analytics.EventManager:: Unable to post event: " + www.error) +
					               "\n" + firstEvent.type +
					               "\n" + firstEvent.url +
					               "\n" + requestJSON);
					
					// WWW messed up
					networkFailures++;
					// The retry delay is (2^failures - 1) * timeslot seconds; with a timeslot of
					// 10, failure 1 waits 10 s, failure 2 waits 30 s and failure 3 waits 70 s.
					timeOfNextFlush = DateTime.UtcNow.AddSeconds((Math.Pow(2, networkFailures) - 1) * EXPONENTIAL_BACKOFF_TIMESLOT);
				}
				else
				{
					string responseText = www.text.Trim();
					
					if (handleResponse (eventsToSend, responseText))
					{
						if(verboseLogging)
						{
							string eventsStr = "";
							if (firstEvent.type == MagicEventType.ANALYTICS_EVENT)
							{
								StringBuilder eventsSb = new StringBuilder();
								foreach (MagicEvent me in eventsToSend)
								{
									eventsSb.AppendFormat(me.eventProps.Name + ", ");
								}
								eventsStr = " n: " + eventsSb.ToString(0, eventsSb.Length - 2);
							}
							
							Debug.Log ("Magic.Analytics.EventManager:: Successfully sent event.\n" + firstEvent.type + eventsStr 
							           + "\n" + requestJSON + 
							           "\n Response:\n" + responseText);
						}
						
						// This block will run only when the event completes successfully.
						pendingEvents.RemoveAll (eventsToSend.Contains);
						if (breakMarker != null)
						{
							// Markers are removed automatically
							pendingEvents.Remove(breakMarker);
						}
						if (freezeMarker != null)
						{
							// Markers are removed automatically
							pendingEvents.Remove(freezeMarker);
						}

						// Always write the save queue on remove to be safe
						SaveQueueLater();
						
						// A success resets the backoff, so the next failure waits one timeslot
						// again.
						networkFailures = 0;
						
						// There was a break, or someone asked for a flush event while events were sending
						// Whatever -- let's do this!  Call flush just to see if we missed anything!
						if(removeComplete)
						{
							FlushEvents();
						}
					}
					else
					{
						// Bad response
						Debug.LogError ("Magic.Analytics.EventManager:: Unable to handle response: " + responseText +                         
						                "\nEvent Type: " + firstEvent.type +
						                "\n" + firstEvent.url +
						                "\n" + requestJSON);
						
						networkFailures++;
						timeOfNextFlush = DateTime.UtcNow.AddSeconds((Math.Pow(2, networkFailures) - 1) * EXPONENTIAL_BACKOFF_TIMESLOT);
					}
				}
			}
			
			flushing = false;
		}
		#endregion

		/// <summary>
		/// Check if the event is valid.
		/// </summary>
		/// <param name="eventProps"></param>
		private bool IsEventValid(EventProperties eventProps)
		{
			bool isValid = true;
			if (eventExcludes != null && eventExcludes.Contains(eventProps.Name))
			{
				isValid = false;
				
				if (verboseLogging)
				{
					Debug.Log("Magic.Analytics.EventManager:: Filtering event: " + eventProps.Name);
				}
			}
			else if(Debug.isDebugBuild)
			{
				string jsonString = JSON.Dump (eventProps, MAGIC_ENCODER_OPTIONS);
				if (jsonString.Length > VERY_LARGE_JSON_SIZE)
				{
					Debug.LogWarning ("Magic.Analytics.EventManager:: Event JSON is really long!\n" + jsonString);
				}
			}
			
			return isValid;
		}

		#region Processing
		/// <summary>
		/// Constructs the request data.
		/// </summary>
		/// <returns>The request data.</returns>
		/// <param name="events">Events.</param>
		private Dictionary<string, object> constructRequestData (List<EventProperties>events)
		{
			if (events == null || events.Count < 1)
			{
				return null;
			}
			
			// User fields come from the last event in the batch and are removed from each event,
			// so the request carries them only once.
			Dictionary<string, object> userBlock = events[events.Count-1].GetUserData();
						
			List<Dictionary<string, object>> eventsBlock = new List<Dictionary<string, object>>();
			
			foreach (EventProperties evt in events)
			{
				// Each event goes through JSON and back so its serialized fields can be edited as
				// a dictionary.
				Dictionary<string, object> eventProps = JSON.Load(JSON.Dump(evt, MAGIC_ENCODER_OPTIONS)).Make<Dictionary<string, object>>();
				foreach (string userKey in userBlock.Keys)
				{
					eventProps.Remove(userKey);
				}
				
				eventsBlock.Add (eventProps);
			}
			
			Dictionary<string, object> postData = new Dictionary<string, object>()
			{
				{ "token" , Magic.gameToken },
				{ "user" , userBlock },
				{ "events" , eventsBlock },
			};
			
			return postData;
		}

		/// <summary>
		/// Handles the response.
		/// </summary>
		/// <returns><c>true</c>, if response was handled, <c>false</c> otherwise.</returns>
		/// <param name="eventsSent">Events sent.</param>
		/// <param name="response">Response.</param>
		private bool handleResponse (List<MagicEvent> eventsSent, string response)
		{
			bool responseHandled = true;
			foreach(MagicEvent evt in eventsSent)
			{
				// A first-launch event without an ID needs "jalnodor_id" in the response; without
				// it the whole batch counts as failed and is retried with backoff.
				var responseVariant = string.IsNullOrEmpty(response) ? null : JSON.Load(response) as ProxyObject;
				
				if(evt.type == MagicEventType.ANALYTICS_EVENT &&
				   evt.eventProps.Name == "fl" &&
				   string.IsNullOrEmpty(evt.eventProps.JalnodorID))
				{
					if (responseVariant != null)
					{
						if (responseVariant.ContainsKey ("jalnodor_id"))
						{
							string magID = responseVariant["jalnodor_id"];
							SetJalnodorID(magID);
						}
						else
						{
							Debug.LogError ("Magic.Analytics.EventManager:: Fl event with no mid!");
							responseHandled = false;
							break;
						}
					}
					else
					{
						Debug.LogError ("Magic.Analytics.EventManager:: Fl event with no mid!");
						responseHandled = false;
						break;
					}
				}
			}
			
			return responseHandled;
		}
		
		/// <summary>
		/// Sets the jalnodor ID.
		/// </summary>
		/// <param name="magID">Mag ID.</param>
		private void SetJalnodorID (string magID)
		{
			Magic.jalnodorID = magID;
			
			// Looks through all pending events and sets their MID
			for (int i = pendingEvents.Count - 1; i >= 0; i--)
			{
				var evt = pendingEvents[i];
				
				if (evt.type == MagicEventType.FREEZE_MARKER)
					break; // Don't mess with events over a freeze
				
				if (evt.type == MagicEventType.ANALYTICS_EVENT)
				{
					evt.eventProps.JalnodorID = magID;
				}
			}
		}

		/// <summary>
		/// Sets the difference between server and local time time.
		/// </summary>
		/// <param name="newDiff">Difference to change to</param>
		private void SetTimeDifference(TimeSpan newDiff)
{
		    // The change between the new server offset and the stored one.
		    TimeSpan diffChange = newDiff - EventProperties.getTimeDifference();

			if (diffChange != TimeSpan.Zero)
			{
				// Debuggin
				AnalyticsAPI.Instance.SendAnalyticsEvent("_td", null, null, null, newDiff.TotalSeconds.ToString("0.00"), EventProperties.getTimeDifference().TotalSeconds.ToString("0.00"), diffChange.TotalSeconds.ToString("0.00"));

				// Changes smaller than the minimum (900 s by default) leave timestamps and the
				// stored offset unchanged.
				if (Math.Abs(diffChange.TotalSeconds) >= SERVER_TO_LOCAL_TIME_DIFFERENCE_MINIMUM)
				{
				for (int i = pendingEvents.Count - 1; i >= 0; i--)
				{
						MagicEvent me = pendingEvents[i];
					if (me.type == MagicEventType.FREEZE_MARKER)
					     break; // Don't mess with events over a freeze
						
					if (me.type == MagicEventType.ANALYTICS_EVENT)
					{
						// Timestamps are Unix-second strings; shifting by the change keeps them in
						// line with server time. For example a +1000 s change moves 1700000000 to
						// 1700001000.
						me.eventProps.Timestamp = (DateTimeEx.FromUTCUnixTimestamp(long.Parse(me.eventProps.Timestamp)) + diffChange).ToUTCUnixTimestamp().ToString();
					}
				}
				    EventProperties.setTimeDifference(newDiff);
				}
			}
		}
		#endregion

		#region Manifesting
		private void UpdateValuesFromManifest (Manifest manifest, bool error, string errorReason, bool manifestChanged)
		{
			if (!error)
			{
				bool enabled = manifest.GetValue<bool>(true, "analytics", "enabled");
				if(!enabled)
				{
					// A manifest that disables analytics clears the queue and turns tracking off;
					// the settings below are then not read.
					trackingEvents = false;
					return;
				}

				MAX_QUEUE_SIZE = manifest.GetValue<int>(255, "analytics", "maxqueuesize");
				NUM_EVENTS_TO_TRIGGER_FLUSH = manifest.GetValue<int>(10, "analytics", "numeventstriggerflush");
				MAX_NUM_EVENTS_TO_SEND = manifest.GetValue<int>(20, "analytics", "maxnumeventstosend");
				TIME_INTERVAL_TO_TRIGGER_FLUSH = manifest.GetValue<int>(300, "analytics", "flushtimeinterval");
				EXPONENTIAL_BACKOFF_TIMESLOT = manifest.GetValue<int>(10, "analytics", "expbackoffts");
				SERVER_TO_LOCAL_TIME_DIFFERENCE_MINIMUM = manifest.GetValue<int>(900, "analytics", "timediffmin");
				
				analyticsURL = manifest.GetValue<string> ("http://analytics.example/v2/magic.php", "analytics", "analyticsurl");

				eventExcludes = manifest.GetValue<List<string>> (null, "analytics", "eventfilters", "excludes");
				bool filterOldEvents = manifest.GetValue<bool> (false, "analytics", "eventfilters", "filteroldevents");
				
				if (filterOldEvents)
				{
					FilterEventQueue();
				}
				
				// time diff
				if (manifest.currentServerTimestamp != null)
				{
					// The offset is server time minus local UTC at the moment the manifest check
					// completes.
					TimeSpan diff = manifest.currentServerTimestamp.Value - DateTime.UtcNow;
					SetTimeDifference(diff);
				}
			}
		}
		
		/// <summary>
		/// Filters the event queue based on the event excludes list.
		/// </summary>
		private void FilterEventQueue()
		{
			if (eventExcludes != null && eventExcludes.Count > 0)
			{
				pendingEvents.RemoveAll(me => me.type == MagicEventType.ANALYTICS_EVENT && me.eventProps != null && 
				                        eventExcludes.Contains(me.eventProps.Name));
			}
		}
		#endregion

		#region Serialization
		/// <summary>
		/// Loads any saved events.
		/// </summary>
		private void LoadQueue()
		{
			Version versionSaved = null;
			string savedQueueKey = null;

			if (PlayerPrefs.HasKey(SAVED_QUEUE_VERSION_KEY))
			{
				versionSaved = new Version(PlayerPrefs.GetString(SAVED_QUEUE_VERSION_KEY));
				savedQueueKey = SAVED_QUEUE_KEY;
			}
			
			// Queues saved before the last breaking change are discarded
			if (versionSaved != null && versionSaved.CompareTo(LAST_BREAKING_CHANGES_INTRODUCED) >= 0 && PlayerPrefs.HasKey(savedQueueKey))
			{
				var analyticsEvents = JSON.Load(PlayerPrefs.GetString(savedQueueKey)) as ProxyArray;
				pendingEvents = analyticsEvents.Make<List<MagicEvent>>();
			}
			else
			{
				pendingEvents = new List<MagicEvent>();
			}

			// Covers a saved string that loads as nothing, so pendingEvents is never null
			// afterwards.
			if (pendingEvents == null)
			{
				Debug.LogError("Magic.Analytics.EventManager: Failed to load event queue!");
				pendingEvents = new List<MagicEvent>();
			}
		}
		
		/// <summary>
		/// Clears any save data.
		/// </summary>
		private void ClearSave()
		{
			PlayerPrefs.DeleteKey(SAVED_QUEUE_KEY);
			PlayerPrefs.DeleteKey(SAVED_QUEUE_VERSION_KEY);
		}
		
#region Aot Helpers

		// Serialization helpers
		[UnityEngine.Scripting.PreserveAttribute]
		private void _AdditionalAOTSupportForTinyJSON()
		{
			JSON.SupportTypeForAOT<MagicEventType>();
			JSON.SupportTypeForAOT<EventFlags>();
		}
		
#endregion
#endregion
	}
}
