namespace Jalnodor.Services.Localization
{
	/// <summary>
	/// Where one language's strings lie on the CDN: path is relative to the CDN base URL.
	/// </summary>
	public class ServerLanguagePackage
	{
		public string path = string.Empty;
	}
}
