/*
 * Holds process-wide identity and configuration for the Magic library in static members. These are
 * an ID cached in PlayerPrefs with a native fallback, a lazily fetched device ID, and a game token
 * that depends on the build type once InitializeMagic has stored both tokens.
 */
namespace Jalnodor.Libraries.Magic
{
	public class Magic
	{
		public const string PREFSKEY_MAGMICID = "Jalnodor.Libraries.Magic.Analytics.JalnodorID";
		private static bool _checkedCachedMID = false;
		private static string _jalnodorID;
		private static string _deviceID;
		private static string _devToken;
		private static string _prodToken;

		public static bool initialized { get; private set; }
		public static IAnalyticsTracker analytics { get; set; }
		public static string jalnodorID
		{
			get {
				// The lookup runs at most once: PlayerPrefs first, then the native store, and a
				// null or empty result is not retried.
				if(string.IsNullOrEmpty(_jalnodorID) && !_checkedCachedMID) {
					_checkedCachedMID = true;

					if(UnityEngine.PlayerPrefs.HasKey(PREFSKEY_MAGMICID)) {
						_jalnodorID = UnityEngine.PlayerPrefs.GetString(PREFSKEY_MAGMICID);
					} else {
						_jalnodorID = NativeUtilities.GetJalnodorID();
					}
				}

				return _jalnodorID;
			}

			set {
				_jalnodorID = value;

				// Setting writes the ID to both the native store and PlayerPrefs, so the next
				// launch reads it back from PlayerPrefs.
				NativeUtilities.SaveJalnodorID(_jalnodorID);
				UnityEngine.PlayerPrefs.SetString(PREFSKEY_MAGMICID, _jalnodorID);
			}
		}
		public static string deviceID { 
			get {
				// Unlike jalnodorID, this is fetched again on each read while the result stays
				// empty.
				if(string.IsNullOrEmpty(_deviceID)) {
					_deviceID = NativeUtilities.GetDeviceID();
				}

				return _deviceID;
			}
		}

		public static string gameVersion
		{ 
			get {
				return global::Nucleus.Hive.HiveManager.instance.bundleVersion;
			}
		}

		public static string platformID { get; set; }
		public static string gameID { get; set; }

		public static string gameToken
		{ 
			get {
				// Returns null until InitializeMagic has stored the tokens.
				return UnityEngine.Debug.isDebugBuild ? _devToken : _prodToken;
			}
		}

		public static void InitializeMagic(string gameID, string devToken, string prodToken)
		{
			Magic.gameID = gameID;
			_devToken = devToken;
			_prodToken = prodToken;
			initialized = true;
		}

		/// <summary>
		/// Hands the Jalnodor ID to the native side, so native services (push) report under the same ID.
		/// </summary>
		public static void Bridge()
		{
			if(!string.IsNullOrEmpty(jalnodorID)) {
				NativeUtilities.SaveJalnodorID(jalnodorID);
			}
		}
	}
}
