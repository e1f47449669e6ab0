/*
 * Keeps a server-provided configuration manifest cached on the device and refreshes it through a
 * coroutine. PreInitialize registers the single instance. Initialize then loads the cached hash,
 * manifest and timestamps from PlayerPrefs and a file under persistentDataPath, reads the request
 * URL and expiry period from them, and may start a check. CheckForUpdate posts the game token,
 * version, saved hash and user types as JSON; HandleResponse replaces the in-memory manifest when
 * the server sends a new one, and SaveManifest persists it. Changing user types clears the saved
 * hashes, and GetValue reads typed values out of the current manifest.
 */
using System;
using System.IO;
using System.Collections;
using System.Text;
using System.Collections.Generic;
using UnityEngine;
using TinyJSON;
using Jalnodor.Libraries.Nucleus;

namespace Jalnodor.Libraries.Magic
{
	/// <summary>
	/// Raised by CheckForUpdate just before the request coroutine starts.
	/// </summary>
	public delegate void CheckInitiatedEventHandler(Manifest manifest);
	/// <summary>
	/// Raised when a check ends; manifestChanged is true only when a new manifest was accepted, and
	/// error is true for network failures and unusable responses.
	/// </summary>
	public delegate void CheckCompletedEventHandler(Manifest manifest, bool error, string errorReason, bool manifestChanged);

	#region class Manifest

	[Serializable]
	public class Manifest
	{
		#region Constants

		public const string MAGIC_MANIFEST_VERSION = "3.0.0.0";

		private const string DEFAULT_QA_MANIFEST_URL = "https://magic-qa.gameserver.example/v4/manifests";
		private const string DEFAULT_PROD_MANIFEST_URL = "https://magic.gameserver.example/v4/manifests";

		private const string TIMESTAMP_MF_KEY = "timestamp";
		private const string NEW_MANIFEST_MF_KEY = "new_manifest";
		private const string MANIFEST_MF_KEY = "manifest";
		private const string MANIFEST_HASH_MF_KEY = "manifest_hash";
		private const string USERTYPE_HASHES_MF_KEY = "usertypehashes";
		private const string MID_MF_KEY = "mid";
		private const string PID_MF_KEY = "pid";

		private const string MANIFEST_HASH_PREFS_KEY = "Jalnodor.Libraries.Magic.Manifest.Hash";
		private const string USERTYPES_PREFS_KEY = "Jalnodor.Libraries.Magic.Manifest.UserTypes";
		private const string USERTYPE_HASHES_PREFS_KEY = "Jalnodor.Libraries.Magic.Manifest.UserTypeHashes";
		private const string LAST_CHECK_TIME_PREFS_KEY = "Jalnodor.Libraries.Magic.Manifest.timeOfLastCheck";
		private const string LAST_SERVER_TIME_PREFS_KEY = "Jalnodor.Libraries.Magic.Manifest.lastServerTimestamp";
		private const string MANIFEST_EXPIRY_PREFS_KEY = "Jalnodor.Libraries.Magic.Manifest.manifestExpiryTimestamp";

		private const string MANIFEST_SAVE_FILENAME = "Jalnodor.Libraries.Magic.Manifest";

		/// <summary>
		/// Number of seconds UpdateManifestExpiry adds to the current time when the manifest gives
		/// no expiryPeriod.
		/// </summary>
		private const Int64 MANIFEST_EXPIRY_PERIOD_DEFAULT = 604800L;

		#endregion

		#region Instance Variables

		/// <summary>
		/// When true, the request body, URL and raw response are written to the Unity log.
		/// </summary>
		public static bool VERBOSE = false;

		public event CheckInitiatedEventHandler ManifestCheckInitiated;
		public event CheckCompletedEventHandler ManifestCheckCompleted;

		/// <summary>
		/// Set only by PreInitialize and exposed through Instance.
		/// </summary>
		private static Manifest _instance;

		[NonSerialized] private bool _initialized;
		[NonSerialized] private bool _checkingForUpdate;

		[NonSerialized] private string _manifestURL;
		[NonSerialized] private string _localManifestHash;
		[NonSerialized] private ProxyObject _localManifest;

		[NonSerialized] private DateTime? _timeOfLastCheck;
		[NonSerialized] private DateTime? _lastServerTimestamp;
		[NonSerialized] private List<string> _userTypes;
		[NonSerialized] private Dictionary<string, string> _localUserTypeHashes;
		/// <summary>
		/// Supplied by Initialize; CheckForUpdate runs UpdateRoutine through it, so it must be set
		/// before any check.
		/// </summary>
		[NonSerialized] private System.Func<IEnumerator, Coroutine> StartCoroutine;

		/// <summary>
		/// Replaced from the manifest's Manifest/expiryPeriod entry after each successful check and
		/// read by UpdateManifestExpiry.
		/// </summary>
		[NonSerialized] private Int64 MANIFEST_EXPIRY_PERIOD = MANIFEST_EXPIRY_PERIOD_DEFAULT;
		/// <summary>
		/// Local-clock time after which ShouldAutoCheckOnLaunch forces a check; stored in
		/// PlayerPrefs as DateTime.ToBinary text.
		/// </summary>
		[NonSerialized] private DateTime manifestExpiryTime;

		/// <summary>
		/// When true, Initialize checks on every launch regardless of manifestExpiryTime.
		/// </summary>
		public bool autoCheckOnLaunch = true;

		#endregion

		#region Properties

		public static Manifest Instance { get { return _instance; } }

		public bool initialized { 
			get {
				return _initialized;
			}
			private set {
				_initialized = value;
			}
		}

		public bool hasManifest { 
			get {
				return _localManifest != null;
			}
		}

		public bool checkingForUpdate {
			get {
				return _checkingForUpdate;
			}

			private set {
				_checkingForUpdate = value;
			}
		}

		public DateTime? timeOfLastCheck
		{ 
			get {
				return _timeOfLastCheck;
			}
			private set {
				_timeOfLastCheck = value;
			}
		}

		public DateTime? lastServerTimestamp
		{
			get {
				return _lastServerTimestamp;
			}
			private set {
				_lastServerTimestamp = value;
			}
		}

		public DateTime? currentServerTimestamp
		{ 
			get {
                // Estimates the server clock as the last server timestamp plus the local time
                // elapsed since that check. For example, a server time of 12:00 recorded 90
                // seconds ago yields 12:01:30. The result is null when either value is missing,
                // when the local clock is now earlier than the check time, or when the current
                // year is more than one past the year of either stored value.
                if(timeOfLastCheck.HasValue && lastServerTimestamp.HasValue) {
                    // Make sure server timestamp has been properly saved before computing the current.
                    TimeSpan elapsedTime = DateTime.UtcNow - timeOfLastCheck.Value;

                    if(elapsedTime.TotalSeconds >= 0 && DateTime.UtcNow.Year - timeOfLastCheck.Value.Year <= 1 && DateTime.UtcNow.Year - lastServerTimestamp.Value.Year <= 1)
                        return lastServerTimestamp.Value.Add(elapsedTime);
				}

				return null;
			}
		}

		public IList<string> userTypes { 
			get {
				// Callers get a read-only view, so changes must go through the setter, AddUserType
				// or RemoveUserType, which persist them and invalidate the hashes.
				return _userTypes == null ? (IList<string>)null : _userTypes.AsReadOnly();
			}

			set {
				// Unchanged: same reference, or equal length with equal items in the same order.
				bool unchanged = _userTypes == value;

				// Example: stored [a, b] and new [a, b] count as unchanged and do nothing, while
				// new [b, a] differs at index 0 and triggers UserTypesChanged.
				if(!unchanged && _userTypes != null && value != null && _userTypes.Count == value.Count) {
					unchanged = true;

					for(int i = 0; i < value.Count; i++) {
						if(_userTypes[i] != value[i]) {
							unchanged = false;
							break;
						}
					}
				}

				if(!unchanged) {
					// A value that is not a List<string> is copied into a new list; null clears the
					// stored user types.
					_userTypes = value as List<string> ?? (value == null ? null : new List<string>(value));
					UserTypesChanged();
				}
			}
		}

		#endregion

		#region Instance Methods

		public void AddUserType(string ut)
		{
			if(_userTypes == null) {
				_userTypes = new List<string>();
			}

			// Adding an existing type does nothing, so duplicates never enter the list and the
			// hashes are left alone.
			if(!_userTypes.Contains(ut)) {
				_userTypes.Add(ut);
				UserTypesChanged();
			}
		}

		public void RemoveUserType(string ut)
		{
			// Remove returns false when the type is absent, so only a real removal persists the
			// list and invalidates the hashes.
			if(_userTypes != null && _userTypes.Remove(ut)) {
				UserTypesChanged();
			}
		}

		public void PreInitialize()
		{
            // Any second call throws, including a repeated call on the same instance, because
            // _instance is never reset.
            if(_instance != null) {
                throw new Exception("There is more then one instance of the Manifest in the project");
            }

            _instance = this;
		}

		public void Initialize(System.Func<IEnumerator, Coroutine> StartCoroutine)
		{
			this.StartCoroutine = StartCoroutine;

			// Order matters: the cached manifest must be loaded before UpdateValuesFromManifest
			// reads the URL and expiry period from it, and _manifestURL must be set before
			// CheckForUpdate posts to it.
			LoadManifest();
			UpdateValuesFromManifest(this, false, null, false);
			// Subscribed after the direct call, so every later completed check refreshes the URL
			// and expiry period from the current manifest.
			ManifestCheckCompleted += UpdateValuesFromManifest;

			// Mark manager as initialized (may need to auto-start configuration check as well).
			initialized = true;

            // Will auto check after the config manifest has been retrieved.
            if(ShouldAutoCheckOnLaunch()) {
                CheckForUpdate();
            }
		}

		public void InvalidateManifest()
		{
			// Clearing both hashes makes the next request send a null saved_hash and omit
			// usertype_hashes, while the cached manifest stays readable through GetValue.
			_localManifestHash = null;
			_localUserTypeHashes = null;
			PlayerPrefs.DeleteKey(MANIFEST_HASH_PREFS_KEY);
			PlayerPrefs.DeleteKey(USERTYPE_HASHES_PREFS_KEY);
		}

		public T GetValue<T>(T defaultValue, params string[] keys)
		{
			T value = defaultValue;

			try
			{
				if(hasManifest)
				{
					// With no keys, the whole manifest is converted to T; otherwise the value
					// GetValueForKeys returns for the keys is converted. Having no manifest, or
					// any exception such as a missing key or a failed conversion, yields
					// defaultValue.
					if(keys == null || keys.Length == 0)
					{
						value = _localManifest.Make<T>();
					}
					else
					{
						value = _localManifest.GetValueForKeys(keys).Make<T>();
					}
				}
			}
			catch(Exception)
			{
				value = defaultValue;
			}

			return value;
		}

		public void CheckForUpdate()
		{
			// A call while a check is running is ignored; the flag is cleared at the end of
			// UpdateRoutine.
			if(!checkingForUpdate) {
				checkingForUpdate = true;
				NotifyListenersCheckInitiated();
				StartCoroutine(UpdateRoutine());
			}
		}

		private IEnumerator UpdateRoutine()
		{
			Dictionary<string, object> jsonObj = ConstructRequestData();
			string encodedStr = JSON.Dump(jsonObj, EncoderOptions.NoTypeHints);
			// The JSON is encoded as ASCII bytes, and Content-Length is taken from that byte
			// count.
			byte[] data = Encoding.ASCII.GetBytes(encodedStr);
			Dictionary<string, string> headers = new Dictionary<string, string>();

			headers.Add("Content-Type", "application/json");
			headers.Add("Content-Length", data.Length.ToString());

			if(VERBOSE) {
				Debug.Log("Sending update request: " + _manifestURL + "\n" + encodedStr);
			}

			WWW webObj = new WWW(_manifestURL, data, headers);
			bool didError = false;
			string errorReason = "";
			bool manifestChanged = false;

			if(webObj != null) {
				yield return webObj;

				// On a transport error, timeOfLastCheck is left unchanged and the response is not
				// parsed.
				if(webObj != null && !string.IsNullOrEmpty(webObj.error)) {
					didError = true;
					errorReason = webObj.error;
					Debug.LogError("Magic.Manifest:: Unable to post manifest update: " + errorReason + "\n" + _manifestURL);

				} else {

					string responseStr = webObj.text.Trim();

					if(VERBOSE) {
						Debug.Log("Manifest response: " + responseStr);
					}

					bool completedSuccessfully;
					// HandleResponse casts values from the parsed JSON, so a field of the wrong
					// type throws; the exception becomes a failed result here instead of ending
					// the coroutine.
					try {
						completedSuccessfully = HandleResponse(responseStr, out manifestChanged, out errorReason);
					}
					catch(Exception ex) {
						completedSuccessfully = false;
						manifestChanged = false;
						errorReason = ex.Message;
					}

					// Update time of last check
					timeOfLastCheck = DateTime.UtcNow;

					if(completedSuccessfully) {

						// New manifest received and loaded.== save it.
						if(manifestChanged) {
							// Only a changed manifest is saved, so after an unchanged response the
							// stored check and server times keep their older values.
							SaveManifest();
						}

					} else {
						Debug.LogError("Magic.Manifest:: Unable to handle response: " + errorReason + "\n" + responseStr);
						didError = true;
					}
				}

			} else {
				didError = true;
				manifestChanged = false;
				errorReason = "www object failed to create.";
			}

			// Cleared before listeners run, so a listener may start another check.
			checkingForUpdate = false;

			NotifyListenersCheckCompleted(didError, errorReason, manifestChanged);

            // The expiry moves forward only after a fully successful check, so failed checks keep
            // the earlier deadline.
            if(!didError)
                UpdateManifestExpiry();
		}

		private bool HandleResponse(string response, out bool newManifest, out string errorReason)
		{
			bool success = true;
			newManifest = false;
			errorReason = "";

			// Convert to manifest
			ProxyObject manifestObj = null;

			if(!string.IsNullOrEmpty(response)) {
				manifestObj = JSON.Load(response) as ProxyObject;
			}

			// An empty response or one that is not a JSON object fails here. Otherwise timestamp
			// and new_manifest are always required, and manifest and manifest_hash are required
			// only when new_manifest is true. For example, new_manifest false with a timestamp
			// succeeds and keeps the current manifest, while new_manifest true without
			// manifest_hash fails.
			if(manifestObj == null) {
				success = false;
				newManifest = false;
				errorReason = "Invalid JSON response.";

			} else if(!manifestObj.ContainsKey(TIMESTAMP_MF_KEY) || !manifestObj.ContainsKey(NEW_MANIFEST_MF_KEY)
				|| (bool)manifestObj[NEW_MANIFEST_MF_KEY] && (!manifestObj.ContainsKey(MANIFEST_MF_KEY) || !manifestObj.ContainsKey(MANIFEST_HASH_MF_KEY))) 
			{
				success = false;
				errorReason = "Missing required keys in JSON response.";

			} else {

				lastServerTimestamp = DateTimeEx.FromUTCUnixTimestamp((Int64)manifestObj[TIMESTAMP_MF_KEY]);
				newManifest = (bool)manifestObj[NEW_MANIFEST_MF_KEY];

				if(newManifest) {
					_localManifestHash = (string)manifestObj[MANIFEST_HASH_MF_KEY];
					_localManifest = manifestObj[MANIFEST_MF_KEY] as ProxyObject;
					
					// When usertypehashes is absent, the previous user type hashes are kept.
					if(manifestObj.ContainsKey(USERTYPE_HASHES_MF_KEY)) {
						_localUserTypeHashes = manifestObj[USERTYPE_HASHES_MF_KEY].Make<Dictionary<string, string>>();
					}
				}

				// A non-empty pid updates Magic.platformID on every successful response, whether
				// or not the manifest changed.
				if(manifestObj.ContainsKey(PID_MF_KEY)) {
					string storedPlatformID = (string)manifestObj[PID_MF_KEY];

                    if(!string.IsNullOrEmpty(storedPlatformID)) {
                        Magic.platformID = storedPlatformID;
                    }
				}
			}

			return success;
		}

		private Dictionary<string, object> ConstructRequestData()
		{
			// Construct the JSON encoded request string.
			Dictionary<string, object> jsonObj = new Dictionary<string, object>();

            jsonObj.Add("token", Magic.gameToken);
			jsonObj.Add("ver", Magic.gameVersion);
			jsonObj.Add("api", MAGIC_MANIFEST_VERSION);
			// Sent even when no hash is held, in which case its value is null.
			jsonObj.Add("saved_hash", _localManifestHash);

			// usertypes and usertype_hashes are added only when at least one user type is set.
			if(userTypes != null && userTypes.Count > 0) {
				jsonObj["usertypes"] = userTypes;

				if(_localUserTypeHashes != null) {
					jsonObj["usertype_hashes"] = _localUserTypeHashes;
				}
			}

			return jsonObj;
		}

		private void LoadManifest()
		{
			// Load local hash and manifest from prefs.
			string localManifestHash = null;
			ProxyObject localManifest = null;

            // Times are stored as DateTime.ToBinary values written as decimal text, so they are
            // parsed back with Convert.ToInt64 and FromBinary.
            if(PlayerPrefs.HasKey(LAST_CHECK_TIME_PREFS_KEY)) {
                timeOfLastCheck = DateTime.FromBinary(Convert.ToInt64(PlayerPrefs.GetString(LAST_CHECK_TIME_PREFS_KEY)));
            }

            if(PlayerPrefs.HasKey(LAST_SERVER_TIME_PREFS_KEY)) {
                lastServerTimestamp = DateTime.FromBinary(Convert.ToInt64(PlayerPrefs.GetString(LAST_SERVER_TIME_PREFS_KEY)));
            }

            if(PlayerPrefs.HasKey(MANIFEST_EXPIRY_PREFS_KEY)) {
                manifestExpiryTime = DateTime.FromBinary(Convert.ToInt64(PlayerPrefs.GetString(MANIFEST_EXPIRY_PREFS_KEY)));
            } else {
                // When no expiry is stored, one is created from the default period, because
                // UpdateValuesFromManifest has not run yet at this point.
                UpdateManifestExpiry();
            }

            if(PlayerPrefs.HasKey(USERTYPES_PREFS_KEY)) {
                _userTypes = JSON.Load(PlayerPrefs.GetString(USERTYPES_PREFS_KEY)).Make<List<string>>();

                // User type hashes are read only when user types are stored too.
                if(PlayerPrefs.HasKey(USERTYPE_HASHES_PREFS_KEY)) {
                    _localUserTypeHashes = JSON.Load(PlayerPrefs.GetString(USERTYPE_HASHES_PREFS_KEY)).Make<Dictionary<string, string>>();
                }
            }

			// Now load local hash / manifest...
			if(PlayerPrefs.HasKey(MANIFEST_HASH_PREFS_KEY)) {
				localManifestHash = PlayerPrefs.GetString(MANIFEST_HASH_PREFS_KEY);
				string storedManifestStr = null;

				// Read cached manifest from save data path.
				try {
					// A missing or unreadable file is logged and leaves no manifest.
					using(FileStream fs = File.OpenRead(Application.persistentDataPath + "/" + MANIFEST_SAVE_FILENAME)) {
						using(StreamReader sr = new StreamReader(fs)) {
							storedManifestStr = sr.ReadToEnd();
						}
					}
				}
				catch(Exception ex) {
					Debug.LogException(ex);
				}

				if(!string.IsNullOrEmpty(storedManifestStr)) {
					localManifest = JSON.Load(storedManifestStr) as ProxyObject;
				}
			}

			// Did we successfully load both the local hash and manifet?  Assign the in-memory ones we will use if so.
			if(localManifest != null) {
				// The hash is adopted only together with a parsed manifest, so a stored hash
				// without a usable manifest file is never sent as saved_hash.
				_localManifestHash = localManifestHash;
				_localManifest = localManifest;
			}
		}

		private void SaveManifest()
		{
			if(timeOfLastCheck != null)
                PlayerPrefs.SetString(LAST_CHECK_TIME_PREFS_KEY, timeOfLastCheck.Value.ToBinary().ToString());

            if(lastServerTimestamp != null)
                PlayerPrefs.SetString(LAST_SERVER_TIME_PREFS_KEY, lastServerTimestamp.Value.ToBinary().ToString());

			PlayerPrefs.SetString(MANIFEST_HASH_PREFS_KEY, _localManifestHash);

            if(_localUserTypeHashes != null)
                PlayerPrefs.SetString(USERTYPE_HASHES_PREFS_KEY, JSON.Dump(_localUserTypeHashes));

            // Save to data path.
            if(_localManifest != null) {
                // The manifest is written as JSON text followed by a newline and replaces any
                // earlier file; LoadManifest reads it back whole.
                string manifestJson = JSON.DumpVariant(_localManifest);

                using(FileStream fs = File.Create(Application.persistentDataPath + "/" + MANIFEST_SAVE_FILENAME)) {
                    using(StreamWriter sr = new StreamWriter(fs)) {
                        sr.WriteLine(manifestJson);
                    }
                }
            }
		}

        private void UpdateManifestExpiry()
        {
            // Example: with the default period, the deadline is the local time now plus 604800
            // seconds.
            manifestExpiryTime = DateTime.Now.AddSeconds(MANIFEST_EXPIRY_PERIOD);
            PlayerPrefs.SetString(MANIFEST_EXPIRY_PREFS_KEY, manifestExpiryTime.ToBinary().ToString());
        }

        private bool ShouldAutoCheckOnLaunch()
        {
            // With autoCheckOnLaunch true this always returns true; otherwise a check runs once
            // the local clock reaches manifestExpiryTime.
            return autoCheckOnLaunch || DateTime.Compare(DateTime.Now, manifestExpiryTime) >= 0;
        }

		private void UserTypesChanged()
		{
			// The stored user types are deleted or rewritten as JSON, and then the hashes are
			// invalidated so the next request is sent without them.
			if(_userTypes == null) {
				PlayerPrefs.DeleteKey(USERTYPES_PREFS_KEY);
			} else {
				PlayerPrefs.SetString(USERTYPES_PREFS_KEY, JSON.Dump(_userTypes));
			}

			InvalidateManifest();
		}

		private void NotifyListenersCheckInitiated()
		{
			if(ManifestCheckInitiated != null) {
				ManifestCheckInitiated(this);
			}
		}

		private void NotifyListenersCheckCompleted(bool error, string errorReason, bool manifestChanged)
		{
			if(ManifestCheckCompleted != null) {
				ManifestCheckCompleted(this, error, errorReason, manifestChanged);
			}
		}

		private void UpdateValuesFromManifest(Manifest manifest, bool error, string errorReason, bool manifestChanged)
		{
			// After a failed check, the previous URL and expiry period stay in place.
			if(!error)
			{
				// The URL comes from the manifest's Manifest/url entry and is accepted only if it
				// equals one of the two default URLs. Any other value is logged and replaced by
				// the default for the build type, QA for debug builds.
				_manifestURL = manifest.GetValue(UnityEngine.Debug.isDebugBuild ? DEFAULT_QA_MANIFEST_URL : DEFAULT_PROD_MANIFEST_URL, "Manifest", "url");
				if(_manifestURL != DEFAULT_QA_MANIFEST_URL && _manifestURL != DEFAULT_PROD_MANIFEST_URL)
				{
					Debug.LogError("Magic.Manifest:: Failed to set manifest URL to: " + _manifestURL);
					_manifestURL = UnityEngine.Debug.isDebugBuild ? DEFAULT_QA_MANIFEST_URL : DEFAULT_PROD_MANIFEST_URL;
				}
				
				// expiryPeriod is converted to Int64, and a missing or unconvertible value falls
				// back to the default.
				MANIFEST_EXPIRY_PERIOD = manifest.GetValue(MANIFEST_EXPIRY_PERIOD_DEFAULT, "Manifest", "expiryPeriod");
			}
		}
        #endregion
	}

	#endregion
}
