/*
 * Picks QA or production server and CDN settings from a ScriptableObject asset loaded from
 * Resources, and builds CDN URLs from them. GameServerData, CDNData and ServerData are
 * serializable holders edited in the inspector, and ServerConfiguration keeps one ServerData per
 * environment. OnEnable trims a trailing slash from each base URL so later joins add exactly one.
 * IsDebugBuild chooses the environment, and GetCDNUrl and PrependCDNUrl join the chosen base, an
 * optional folder name from ProjectConfiguration and a suffix.
 */
using UnityEngine;

using System;


namespace Jalnodor.Squash.Configurations
{
	[Serializable]
	public class GameServerData
	{
		[Tooltip("This is the base url we are building our requests off of")] public string baseUrl = string.Empty;
		[Tooltip("This identifier is built into our request urls")] public string gameId = string.Empty;
		[Tooltip("Version of game server to use")] public string version = string.Empty;
		[Tooltip("Used for building our hash")] public string key = string.Empty;
		[Tooltip("Used for building our hash")] public string secret = string.Empty;
		[Tooltip("Number of retry attemps on a failed request before aborting")] public int numberOfRetries = 3;
		[Tooltip("The time the service will wait till aborting the request if no response is gotten")] public float timeoutPerRequest = 15;
	}

	[Serializable]
	public class CDNData
	{
		[Tooltip("base CDN url")] public string baseUrl = string.Empty;
	} 

	[Serializable]
	public class PhotonApp
	{
		[SerializeField] public string cloudAppId = string.Empty;
		[SerializeField] public string chatAppId = string.Empty;
	}

	[Serializable]
	public class ServerData
	{
		[Header("Jalnodor game Server")]
		[SerializeField] public GameServerData gameServer = null;

		[Header("Jalnodor CND")]
		[SerializeField] public CDNData CDN = null;
	}

 	public class ServerConfiguration : ScriptableObject
	{
		[Header("Used while in editor since Debug.isDebugBuild will always return true in editor or you just want to use production")]
		[SerializeField] private bool _forceProduction;

		[Header("Used while Debug.isDebugBuild is off but you want to use QA settings")]
		[SerializeField] private bool _forceQA;		

		[SerializeField] private ServerData QAServerData;
		[SerializeField] private ServerData PRODServerData;

		// Accessor
		public static ServerConfiguration instance
		{
			get { return Resources.Load<ServerConfiguration>("ServerConfiguration");}
		}


		/// <summary>
		/// Dereferences both ServerData entries and their nested objects, so each must be assigned
		/// in the asset or this throws.
		/// </summary>
		public void OnEnable()
		{
			QAServerData.gameServer.baseUrl = RemoveLastSlash(QAServerData.gameServer.baseUrl);
			PRODServerData.gameServer.baseUrl = RemoveLastSlash(PRODServerData.gameServer.baseUrl);

			QAServerData.CDN.baseUrl = RemoveLastSlash(QAServerData.CDN.baseUrl);
			PRODServerData.CDN.baseUrl = RemoveLastSlash(PRODServerData.CDN.baseUrl);
		}

		/// <summary>
		/// Removes at most one trailing slash, so 'a/b//' becomes 'a/b/'; null and empty strings
		/// pass through unchanged.
		/// </summary>
		private static string RemoveLastSlash(string url)
		{
			if ( !string.IsNullOrEmpty(url) && url.Length > 0 )
			{
				if ( url.LastIndexOf('/') == url.Length - 1 )
					url = url.Substring(0, url.Length-1);
			}
			
			return url;
		}

		private static string RemoveFirstSlash(string url)
		{
			if ( !string.IsNullOrEmpty(url) && url.Length > 0 )
			{
				if ( url.IndexOf('/') == 0 )
					url = url.Substring(1);
			}
			
			return url;
		}

		// Determines whether the QA server settings should be used
		private static bool IsDebugBuild()
		{
			// _forceQA wins over _forceProduction; otherwise QA is used only in a debug build that
			// does not set _forceProduction.
			if (instance._forceQA == true)
				return true;
				
			return (Debug.isDebugBuild) && (instance._forceProduction == false);
		}

		public static GameServerData GetGameServerConfig()
		{
			return IsDebugBuild() ? instance.QAServerData.gameServer : instance.PRODServerData.gameServer;
		}

		public static string GetCDNUrl(bool includeS3FolderName)
		{
			string baseUrl = IsDebugBuild() ? instance.QAServerData.CDN.baseUrl : instance.PRODServerData.CDN.baseUrl;
			// With base 'cdn' and folder 'f' this yields 'cdn/f/', or 'cdn/' without the folder;
			// the result always ends in a slash.
			return includeS3FolderName ? baseUrl + '/' + ProjectConfiguration.GetS3FolderName() + '/' : baseUrl + '/';
		}

		public static string PrependCDNUrl(string urlSuffix, bool includeS3FolderName = false)
		{
			// Strips one leading slash, so '/img.png' is joined as 'cdn/img.png' rather than
			// 'cdn//img.png'.
			return GetCDNUrl(includeS3FolderName) + RemoveFirstSlash(urlSuffix);
		}
	}
}
