using UnityEngine;
using TinyJSON;
using System.Collections.Generic;
using Jalnodor.Download.Responses;
using Jalnodor.Download.Services;

namespace Jalnodor.Services.Localization
{
	/// <summary>
	/// Downloads one language's strings from the CDN (base URL + "/" + package path). The file is
	/// a JSON object from string key (a StringEnums name) to text. The last language downloaded is
	/// kept, and asking for it again hands it back without a download until ClearLanguagePackage.
	/// </summary>
	public class LanguageDownloader
	{
		private const int NUMBER_OF_RETRIES = 3;
		private const float TIMEOUT_LENGTH = 10f;

		public event LanguageDownloadSuccessHandler OnLanguageDownloadComplete;
		public event LanguageDownloadFailedHandler OnLanguageDownloadFailed;

		private SystemLanguage _language = SystemLanguage.Unknown;
		private IDictionary<StringEnums, string> _languageStrings;

		public void StartLanguageDownload(SystemLanguage language, ServerLanguagePackage languagePackage, string baseUrl)
		{
			if (_languageStrings != null && _language == language) {
				DownloadComplete(_languageStrings);
				return;
			}

			string url = baseUrl + "/" + languagePackage.path;

			Downloader.DownloadText(url, NUMBER_OF_RETRIES, TIMEOUT_LENGTH, delegate (TextDownloadResponse response) {
				IDictionary<StringEnums, string> languageStrings = null;

				if (response.success) {
					languageStrings = ParseLanguageStrings(response.text);
				}

				if (languageStrings != null) {
					_language = language;
					_languageStrings = languageStrings;
					DownloadComplete(languageStrings);
				} else if (OnLanguageDownloadFailed != null) {
					OnLanguageDownloadFailed(language);
				}
			}, false);
		}

		/// <summary>
		/// Drops the kept language, so the next request downloads again.
		/// </summary>
		public void ClearLanguagePackage()
		{
			_language = SystemLanguage.Unknown;
			_languageStrings = null;
		}

		private void DownloadComplete(IDictionary<StringEnums, string> languageStrings)
		{
			if (OnLanguageDownloadComplete != null) {
				OnLanguageDownloadComplete(languageStrings);
			}
		}

		/// <summary>
		/// Null when the text is not a JSON object of strings. Keys that name no StringEnums member
		/// are left out.
		/// </summary>
		private static IDictionary<StringEnums, string> ParseLanguageStrings(string text)
		{
			Dictionary<string, string> strings;
			try {
				strings = JSON.Load(text).Make<Dictionary<string, string>>();
			} catch (System.Exception) {
				return null;
			}

			if (strings == null) {
				return null;
			}

			IDictionary<StringEnums, string> languageStrings = new Dictionary<StringEnums, string>();
			foreach (KeyValuePair<string, string> entry in strings) {
				StringEnums key = ConvertEnum.ConvertStringToEnum(entry.Key);
				if (key != StringEnums.Undefined) {
					languageStrings[key] = entry.Value;
				}
			}
			return languageStrings;
		}
	}
}
