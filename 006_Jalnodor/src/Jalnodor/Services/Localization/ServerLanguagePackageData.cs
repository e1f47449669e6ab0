using UnityEngine;
using System.Collections.Generic;

namespace Jalnodor.Services.Localization
{
	/// <summary>
	/// The languages the game offers, read from Resources/Localization/localization:
	/// { "defaultLanguage": "English", "languagePackages": { "English": { "path": "localization/English.json" }, ... } }.
	/// A language is supported when it has a package.
	/// </summary>
	public class ServerLanguagePackageData
	{
		public SystemLanguage defaultLanguage = SystemLanguage.English;
		public Dictionary<SystemLanguage, ServerLanguagePackage> languagePackages = new Dictionary<SystemLanguage, ServerLanguagePackage>();

		/// <summary>
		/// Null for a language without a package.
		/// </summary>
		public ServerLanguagePackage GetLanguagePackage(SystemLanguage language)
		{
			ServerLanguagePackage languagePackage;
			if (languagePackages != null && languagePackages.TryGetValue(language, out languagePackage)) {
				return languagePackage;
			}
			return null;
		}

		public SystemLanguage GetDefaultLanguage()
		{
			return defaultLanguage;
		}

		public bool IsLanguageSupported(SystemLanguage language)
		{
			return GetLanguagePackage(language) != null;
		}
	}
}
