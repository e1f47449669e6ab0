/*
 * Selects one named set of server and CDN settings out of several: configurations holds every set
 * by key and activeConfigurationKey names the one in use. Each of the three getters returns null
 * when the key is empty or not in the map, so callers must check for null rather than expect an
 * exception.
 */
using System.Collections.Generic;
namespace Jalnodor.Squash.Configurations
{
	public class GameConfiguration
	{
		public string activeConfigurationKey = string.Empty;
		public Dictionary<string, ConfigurationCollection> configurations;

		public GameConfiguration()
		{
			configurations = new Dictionary<string, ConfigurationCollection>();
		}

		public ConfigurationCollection GetActiveConfiguration()
		{
			if ( string.IsNullOrEmpty(activeConfigurationKey) )
				return null;
			
			if ( !configurations.ContainsKey(activeConfigurationKey) )
				return null;

			return configurations[activeConfigurationKey];
		}

		public GameServerConfiguration GetActiveServerConfig()
		{
			if ( string.IsNullOrEmpty(activeConfigurationKey) )
				return null;
			
			if ( !configurations.ContainsKey(activeConfigurationKey) )
				return null;

			return configurations[activeConfigurationKey].gameServerConfig;
		}

		public CDNConfiguration GetActiveCDNConfig()
		{
			if ( string.IsNullOrEmpty(activeConfigurationKey) )
				return null;
			
			if ( !configurations.ContainsKey(activeConfigurationKey) )
				return null;

			return configurations[activeConfigurationKey].cdnConfig;
		}
	}

	public class ConfigurationCollection
	{
		public GameServerConfiguration gameServerConfig;
		public CDNConfiguration cdnConfig;

		/// <summary>
		/// New collections get empty server and CDN configs, so a set built this way never yields
		/// null from the getters.
		/// </summary>
		public ConfigurationCollection()
		{
			gameServerConfig = new GameServerConfiguration();
			cdnConfig = new CDNConfiguration();
		}
	}

	public class GameServerConfiguration
	{
		public string baseUrl = string.Empty;
		public string gameId = string.Empty;
		public string version = string.Empty;
		public string key = string.Empty;
		public string secret = string.Empty;
		/// <summary>
		/// The defaults of 3 retries and 15 for the timeout match those in GameServerData.
		/// </summary>
		public int numberOfRetries = 3;
		public float timeoutPerRequest = 15;
	}

	public class CDNConfiguration
	{
		public string baseUrl = string.Empty;
	}
	
}
