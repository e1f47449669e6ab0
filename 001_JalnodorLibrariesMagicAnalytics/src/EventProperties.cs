/*
 * Builds the per-event analytics payload and keeps the process-wide state it draws from.
 * InitializeProperties loads the persisted play time and clock offset and starts a new session ID.
 * UpdateTimeSpans then adds each frame's time to the counters and saves them to PlayerPrefs.
 * CreateEvent snapshots that static state together with device, game and manifest data into a new
 * instance. GetUserData and ToString expose the result.
 */
using System;
using System.Text;
using System.Collections.Generic;
using TinyJSON;
using UnityEngine;
using Jalnodor.Libraries.Nucleus;

namespace Jalnodor.Libraries.Magic.Analytics
{
	public class EventProperties
	{
		public const string PREFSKEY_FIRSTLAUNCH = "Jalnodor.Libraries.Magic.Analytics.FirstLaunch";
		public const string PREFSKEY_TIME_IN_GAME = "Jalnodor.Libraries.Magic.Analytics.TimeInGame";
		public const string PREFSKEY_SESSION_LENGTH = "Jalnodor.Libraries.Magic.Analytics.SessionLength";
		public const string PREFSKEY_TIME_DIFF = "Jalnodor.Libraries.Magic.Analytics.TimeDiff";
		
		/// <summary>
		/// Shared by every event. These fields are filled by InitializeProperties or by outside
		/// code and read in CreateEvent, so later changes only affect events created afterwards.
		/// </summary>
		public static string countyCode;
		public static string abGroup;
		public static string userID;
		public static string sessionID;
		public static TimeSpan sessionLength;
		public static TimeSpan timeInGame;
		/// <summary>
		/// Added to UtcNow in getTimestamp. It is persisted in PlayerPrefs as whole seconds.
		/// </summary>
		private static TimeSpan serverToDeviceTimeDifference;
		
		public string JalnodorID { get { return mid; } set { mid = value; } }
		public string Name { get { return n; } }
		
		private string mid;
		private string api;
		private string pid;
		private string did;
		private string os;
		private string d;
		private string a;
		private string ver;
		private string c;
		private string lg;
		private string ab;
		private string uid;
		private string sid;
		private string tz;
		private string ts;
		private string tig;
		private string n;
		private string st1;
		private string st2;
		private string st3;
		private string v;
		private string[] ut;
		private string[] cp;
		
		public void setCustomParameters(string[] p) { cp = p; }
		
		public string Timestamp { get { return ts; } set { ts = value; } }
		
		public EventProperties()
		{
		}
		
		public override string ToString ()
		{
			StringBuilder sb = new StringBuilder("[EventProperties: ");
			sb.Append(JSON.Dump(this, EncoderOptions.OmitNullMembers | EncoderOptions.OmitDynamicTypeInfo | EncoderOptions.EnumAsString | EncoderOptions.EnforceHierarchyOrder));
			sb.Append("]");
			return sb.ToString();
		}
		
		/// <summary>
		/// Returns only the fields describing user, device and game. Timestamp, play time, name,
		/// category levels, value and custom parameters are left out. Each key is a distinct
		/// literal, so Add cannot throw on duplicates.
		/// </summary>
		public Dictionary<string, object> GetUserData()
		{
			Dictionary<string, object> value = new Dictionary<string, object>();
			
			value.Add("mid", mid);
			value.Add("api", api);
			value.Add("pid", pid);
			value.Add("did", did);
			value.Add("os", os);
			value.Add("d", d);
			value.Add("a", a);
			value.Add("ver", ver);
			value.Add("c", c);
			value.Add("lg", lg);
			value.Add("ab", ab);
			value.Add("uid", uid);
			value.Add("sid", sid);
			value.Add("tz", tz);
			value.Add("ut", ut); 
			
			return value;
		}
		
		public static EventProperties CreateEvent(
			                       	string name, string cat, string subcat, string subsubcat, string value
        	)
		{
			// Every value is read at call time. An event created before InitializeProperties
			// carries whatever the static fields hold then, such as a null sessionID.
			EventProperties ep = new EventProperties();
			
			ep.mid = Magic.jalnodorID;
			ep.api = "3.0.0.0";
			ep.pid = getCurrentPlatformID();
			ep.did = Magic.deviceID;
			ep.os = getDeviceOS();
			ep.d = getDeviceString();
			ep.a = Magic.gameID;
			ep.ver = getGameVersion();
			ep.c = countyCode;
			ep.lg = getLanguage();
			ep.ab = abGroup;
			ep.uid = userID;
			ep.sid = sessionID;
			ep.tz = getTimeZone();
			ep.ts = getTimestamp();
			ep.tig = getTimeInGame();

			ep.n = name;
			ep.st1 = cat;
			ep.st2 = subcat;
			ep.st3 = subsubcat;
			ep.v = value;
			
			// The user types are copied into a new array, so later changes to the manifest list do
			// not alter this event. If the manifest has no list, ut stays null.
			IList<string> userTypes = Manifest.Instance.userTypes;
			if (userTypes != null)
			{
				ep.ut = new string[userTypes.Count];
                for (int i = 0; i < userTypes.Count; i++)
                    ep.ut[i] = userTypes[i];
			}
			
			return ep;
		}
		
		/// <summary>
		/// Runs at startup, and each call starts a fresh session GUID. sessionLength is reset only
		/// in memory; the saved session-length value is not read back.
		/// </summary>
		public static void InitializeProperties()
		{
			countyCode  = NativeUtilities.GetCounrtyCode();
			sessionLength = TimeSpan.Zero;
			
			if (PlayerPrefs.HasKey(PREFSKEY_TIME_IN_GAME))
			{
				// The stored value is whole seconds, so any fraction from the last run is dropped.
				// For example, 90.7 s saved as 90 reloads as 90 s.
				timeInGame = TimeSpan.FromSeconds(PlayerPrefs.GetInt(PREFSKEY_TIME_IN_GAME));
			}
			else
			{
				timeInGame = TimeSpan.Zero;
			}
			
			sessionID = System.Guid.NewGuid().ToString();
			
			if (PlayerPrefs.HasKey(PREFSKEY_TIME_DIFF))
			{
				serverToDeviceTimeDifference = TimeSpan.FromSeconds(PlayerPrefs.GetInt(PREFSKEY_TIME_DIFF));
			}
			else
			{
				serverToDeviceTimeDifference = TimeSpan.Zero;
			}
		}
		
		/// <summary>
		/// Called once per frame, it adds Time.deltaTime to both counters. The session counter only
		/// grows while its PlayerPrefs key exists, which ResetSessionLength creates and
		/// DeleteSessionLength removes.
		/// </summary>
		public static void UpdateTimeSpans()
		{
			TimeSpan addition = TimeSpan.FromSeconds(Time.deltaTime);
			
			if (PlayerPrefs.HasKey(PREFSKEY_SESSION_LENGTH))
			{
				sessionLength = sessionLength.Add(addition);
				PlayerPrefs.SetInt(PREFSKEY_SESSION_LENGTH, (int)sessionLength.TotalSeconds);
			}
			
			timeInGame = timeInGame.Add(addition);
			PlayerPrefs.SetInt(PREFSKEY_TIME_IN_GAME, (int)timeInGame.TotalSeconds);
		}
		
		public static void ResetSessionLength()
		{
			sessionLength = TimeSpan.Zero;
			PlayerPrefs.SetInt(PREFSKEY_SESSION_LENGTH, (int)sessionLength.TotalSeconds);
		}
		
		public static void DeleteSessionLength()
		{
			PlayerPrefs.DeleteKey(PREFSKEY_SESSION_LENGTH);
		}
		
		public static void setTimeDifference(TimeSpan newDiff)
		{
			serverToDeviceTimeDifference = newDiff;
			// The cast truncates, so an offset of 2.9 s is saved as 2 and reloaded as 2 s on the
			// next launch.
			PlayerPrefs.SetInt(PREFSKEY_TIME_DIFF, (int)serverToDeviceTimeDifference.TotalSeconds);
		}
		
		public static TimeSpan getTimeDifference()
		{
			return serverToDeviceTimeDifference;
		}
		
		
		private static String getCurrentPlatformID()
		{
			// Platforms other than iOS and Android keep the UNITY_EDITOR code, 99. Emulated or
			// simulated devices get their own codes, 100 or 101.
			string pid = ((int)PlatformID.UNITY_EDITOR).ToString();
			
			if (Application.platform == RuntimePlatform.IPhonePlayer)
			{
				if (NativeUtilities.IsSimulator())
				{
					pid = ((int)PlatformID.IOS_SIMULATOR).ToString();
				}
				else
				{
					pid = ((int)PlatformID.IOS).ToString();
				}
			}
			else if (Application.platform == RuntimePlatform.Android)
			{
				if (NativeUtilities.IsSimulator())
				{
					pid = ((int)PlatformID.ANDROID_EMULATOR).ToString();
				}
				else
				{
					// On a real Android device the string from Magic.platformID is used as is, not
					// a PlatformID value.
					pid = Magic.platformID;
				}
			}
			
			return pid;
		}
		
		private static String getDeviceOS()
		{
			return SystemInfo.operatingSystem;
		}
		
		private static String getDeviceString()
		{
			return SystemInfo.deviceModel;
		}
		
		private static String getGameVersion()
		{
			return Magic.gameVersion;
		}
		
		private static String getCountryCode()
		{
			return countyCode;
		}
		
		private static String getLanguage()
		{
			return Application.systemLanguage.ToString();
		}
		
		private static String getSessionLength()
		{
			return ((int)sessionLength.TotalSeconds).ToString();
		}
		
		private static String getTimeInGame()
		{
			return ((int)timeInGame.TotalSeconds).ToString();
		}
		
		private static String getTimeZone()
		{
			// Gives the local UTC offset in "+hh:mm" form, for example "+02:00".
			return System.DateTime.Now.ToString("zzz");
		}
		
		private static String getTimestamp()
		{
			// The device clock is shifted by the stored server offset before conversion, so
			// timestamps follow server time.
			return DateTime.UtcNow.Add(serverToDeviceTimeDifference).ToUTCUnixTimestamp().ToString();
		}
	}
}
