/*
 * Localization callbacks: success hands over strings keyed by StringEnums, failure names the
 * SystemLanguage that failed, and logging takes a message.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Jalnodor.Services.Localization
{
	public delegate void LanguageDownloadSuccessHandler(IDictionary<StringEnums,string> languageStrings);
	public delegate void LanguageDownloadFailedHandler(SystemLanguage language);
	public delegate void LogDelegate(string message);
}
