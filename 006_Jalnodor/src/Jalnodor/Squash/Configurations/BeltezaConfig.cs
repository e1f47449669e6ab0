/*
 * Maps dynamic catalog keys to bundle keys and lists static catalogs to preload; the constructor
 * starts both collections empty rather than null.
 */
using System.Collections.Generic;

namespace Jalnodor.Squash.Configurations
{
	public class BELTEZAConfig
	{
		public Dictionary<string, string> dynamicCatalogToBundleMap;
		public List<string> preloadedStaticCatalogs;
		
		public BELTEZAConfig()
		{
			dynamicCatalogToBundleMap = new Dictionary<string, string>();
			preloadedStaticCatalogs = new List<string>();
		}
	}
}
