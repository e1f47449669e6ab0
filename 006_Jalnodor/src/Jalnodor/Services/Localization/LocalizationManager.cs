/*
 * Loads and serves localized strings keyed by StringEnums. Initialize parses the server's language
 * package list from JSON. LoadLanguage picks the saved or system language, falling back to the
 * server default when that language is unsupported, and hands its package to the shared
 * LanguageDownloader. The success callback swaps in the downloaded dictionary and raises the
 * update events, while the failure callback retries with the default language before reporting
 * failure. One download runs at a time.
 */
using UnityEngine;
using System.Collections;
using TinyJSON;
using System.Collections.Generic;
using System;

namespace Jalnodor.Services.Localization
{
	public static class LocalizationManager
	{
		private static IDictionary<StringEnums, string> _LANGUAGE_STRINGS;
		private static ServerLanguagePackageData _SERVER_DATA = new ServerLanguagePackageData();
		private static LanguageDownloader _LANGUAGE_DOWNLOADER = new LanguageDownloader();
		private static SystemLanguage _CURRENT_LANGUAGE = SystemLanguage.Unknown;
		/// <summary>
		/// Set while a download runs; any LoadLanguage call made meanwhile is ignored, not queued.
		/// </summary>
		private static bool _currentlyDownloading = false;
		private static string _baseURL = null;
		public static bool hasLoadedALanguage = false;
		private static LogDelegate _LOG;
		private static LogDelegate _LOG_ERROR;
		public static Action OnLanguageUpdatedComplete;
		public static Action OnLanguageDownloadFailed;
		public static Action OnLanguageUpdateStart;
		public static Action OnLanguageUpdateEnd;

		/// <summary>
		/// Call before LoadLanguage and Reset: it creates the dictionary that Reset clears and
		/// replaces the package data that language lookups read.
		/// </summary>
		public static void Initialize (string jsonData)
		{
			if (_LANGUAGE_STRINGS == null) {
				_LANGUAGE_STRINGS = new Dictionary<StringEnums, string>();
			} else {
				_LANGUAGE_STRINGS.Clear();
			}

			_SERVER_DATA = JSON.Load(jsonData).Make<ServerLanguagePackageData>();
		}

		public static void Reset ()
		{
			hasLoadedALanguage = false;
			_LANGUAGE_DOWNLOADER.ClearLanguagePackage();
			_LANGUAGE_STRINGS.Clear();
		}

		public static void SetBaseURL (string url)
		{
			_baseURL = url;
		}

		public static void LoadLanguage ()
		{
			LoadLanguage(GetDeviceLanguage());
		}

		private static void LoadLanguage (SystemLanguage language)
		{
			if (!_currentlyDownloading) {
				ServerLanguagePackage languagePackage = _SERVER_DATA.GetLanguagePackage(language);

				if (languagePackage != null) {
					Log(string.Format("Downloading {0} language file", language.ToString()));
					// Recorded when the download starts, not when it finishes, so ChangeLanguage
					// treats a language that is still downloading as current.
					_CURRENT_LANGUAGE = language;

					if (OnLanguageUpdateStart != null) {
						OnLanguageUpdateStart();
					}

					// Both callbacks remove both handlers again, so repeated loads do not stack
					// duplicate subscriptions.
					_LANGUAGE_DOWNLOADER.OnLanguageDownloadComplete += OnLanguageLoaded;
					_LANGUAGE_DOWNLOADER.OnLanguageDownloadFailed += OnLanguageLoadFail;
					_currentlyDownloading = true;
					_LANGUAGE_DOWNLOADER.StartLanguageDownload(language, languagePackage, _baseURL);
				} else {
					LogError(string.Format("Language {0} did not have a valid ServerLanguagePackage. Initial string json data could have been malformed", language.ToString()));
				}
			}
		}

		private static void OnLanguageLoaded (IDictionary<StringEnums, string> languageStrings)
		{
			_LANGUAGE_DOWNLOADER.OnLanguageDownloadComplete -= OnLanguageLoaded;
			_LANGUAGE_DOWNLOADER.OnLanguageDownloadFailed -= OnLanguageLoadFail;
			_LANGUAGE_STRINGS = languageStrings;
			hasLoadedALanguage = true;
			Log("Language File Loaded and Parsed");

			if (OnLanguageUpdatedComplete != null) {
				OnLanguageUpdatedComplete();
			}

			if (OnLanguageUpdateEnd != null) {
				OnLanguageUpdateEnd();
			}

			// Cleared only after the events run, so a LoadLanguage started from one of their
			// handlers is ignored.
			_currentlyDownloading = false;
		}

		private static void OnLanguageLoadFail (SystemLanguage language)
		{
			_LANGUAGE_DOWNLOADER.OnLanguageDownloadComplete -= OnLanguageLoaded;
			_LANGUAGE_DOWNLOADER.OnLanguageDownloadFailed -= OnLanguageLoadFail;
			// Cleared before the retry below, which the download guard would otherwise skip.
			_currentlyDownloading = false;
			_CURRENT_LANGUAGE = SystemLanguage.Unknown;
			SystemLanguage defaultLanguage = _SERVER_DATA.GetDefaultLanguage();

			// A failed non-default language falls back to the default. Only when the default
			// itself fails do the failure and end events fire, e.g. French fails, the default
			// English is fetched, and if English fails too the chain stops.
			if (language != defaultLanguage) {
				LogError(string.Format("Language file {0} failed to load, initiating download of default language {1}", language.ToString(), defaultLanguage.ToString()));
				LoadLanguage(defaultLanguage);
			} else {
				hasLoadedALanguage = false;
				LogError(string.Format("Default language {0} failed to load", language.ToString()));

				if (OnLanguageDownloadFailed != null) {
					OnLanguageDownloadFailed();
				}

				if (OnLanguageUpdateEnd != null) {
					OnLanguageUpdateEnd();
				}
			}
		}

		public static string GetStringForKey (StringEnums key)
		{
			// A key with an empty value returns a visible placeholder. A missing key, or no
			// dictionary at all, logs an error and returns an empty string.
			if (_LANGUAGE_STRINGS != null && _LANGUAGE_STRINGS.ContainsKey (key)) {
				if (_LANGUAGE_STRINGS [key].Length == 0) {
					return "MISSING STRING, VALID LANGUAGE";
				}

				return _LANGUAGE_STRINGS[key];
			} else {
				LogError(string.Format("String key {0} is not present in language strings", key.ToString()));
			}

			return string.Empty;
		}
		
		public static string GetStringForKey (StringEnums key, params object[] args)
		{
			if (_LANGUAGE_STRINGS != null && _LANGUAGE_STRINGS.ContainsKey (key)) {
				if (_LANGUAGE_STRINGS [key].Length == 0) {
					return "MISSING STRING, VALID LANGUAGE";
				}
				
				// The stored value is a format template, e.g. "{0} coins" with args 5 gives "5
				// coins"; string.Format throws if the template names an index beyond args.
				return string.Format(_LANGUAGE_STRINGS[key], args);
			} else {
				LogError(string.Format("String key {0} is not present in language strings", key.ToString()));
			}
			
			return string.Empty;
		}

		public static SystemLanguage GetDeviceLanguage ()
		{
			SystemLanguage language;

			// A language saved by ChangeLanguage overrides the device setting.
			if (PlayerPrefs.HasKey ("LocalizationEditorScripts.systemLanguage")) {
				language = (SystemLanguage)PlayerPrefs.GetInt ("LocalizationEditorScripts.systemLanguage", 0);
			} else {
				language = Application.systemLanguage;
			}

			language = _SERVER_DATA.IsLanguageSupported (language) ? language : _SERVER_DATA.GetDefaultLanguage ();
			return language;
		}

		public static void ChangeLanguage (SystemLanguage language)
		{
			if (language != _CURRENT_LANGUAGE && _SERVER_DATA.IsLanguageSupported (language)) {
				// Saved first because the parameterless LoadLanguage reads it back through
				// GetDeviceLanguage.
				PlayerPrefs.SetInt("LocalizationEditorScripts.systemLanguage", (int)language);
				LoadLanguage();
			}
		}

		public static void SetLogDelegates (LogDelegate log, LogDelegate logError)
		{
			_LOG = log;
			_LOG_ERROR = logError;
		}

		public static void Log(string message)
		{
			if (_LOG != null) {
				_LOG("LocalizationManager - " + message);
			}
		}

		public static void LogError(string message)
		{
			if (_LOG_ERROR != null) {
				_LOG_ERROR("LocalizationManager - " + message);
			}
		}
	}
}
