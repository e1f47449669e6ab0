/*
 * Registers eight PNG texture entries under the catalog name "YellowTournament": an HD and a UD
 * entry for each of the four ResourceTypes keys. The static fields feed a static array returned by
 * catalogs. OnEnable stores the object as the shared instance and then calls LinkFallbacks.
 * bundleName resolves the bundle from the settings manifest by NAME the first time and caches it.
 */
using System;
using BELTEZA.Catalogs;

[Serializable]
public class YellowTournamentCatalog : ResourceCatalog
{
	// Constants
	public const string NAME = "YellowTournament";
	public const bool HAS_DOWNLOADED_CONTENT = true;

	// Singleton instance
	private static YellowTournamentCatalog m_Instance;
	public static YellowTournamentCatalog instance
	{
		get { return m_Instance; }
	}

	// Fallback holders
	public static CatalogElement YellowTournament_Reward_YellowFrame00_Active_HD = new CatalogElement(true, YellowTournamentCatalog.ResourceTypes.YellowTournament_Reward_YellowFrame00_Active, "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/YellowTournament/HD/YellowTournament_Reward_YellowFrame00_Active_HD.png");
	public static CatalogElement YellowTournament_Reward_YellowFrame00_Inactive_HD = new CatalogElement(true, YellowTournamentCatalog.ResourceTypes.YellowTournament_Reward_YellowFrame00_Inactive, "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/YellowTournament/HD/YellowTournament_Reward_YellowFrame00_Inactive_HD.png");
	public static CatalogElement YellowTournament_Reward_YellowFrame00_Rewarded_HD = new CatalogElement(true, YellowTournamentCatalog.ResourceTypes.YellowTournament_Reward_YellowFrame00_Rewarded, "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/YellowTournament/HD/YellowTournament_Reward_YellowFrame00_Rewarded_HD.png");
	public static CatalogElement YellowTournament_Reward_YellowFrame01_Active_HD = new CatalogElement(true, YellowTournamentCatalog.ResourceTypes.YellowTournament_Reward_YellowFrame01_Active, "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/YellowTournament/HD/YellowTournament_Reward_YellowFrame01_Active_HD.png");
	public static CatalogElement YellowTournament_Reward_YellowFrame00_Active_UD = new CatalogElement(true, YellowTournamentCatalog.ResourceTypes.YellowTournament_Reward_YellowFrame00_Active, "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/YellowTournament/UD/YellowTournament_Reward_YellowFrame00_Active_UD.png");
	public static CatalogElement YellowTournament_Reward_YellowFrame00_Inactive_UD = new CatalogElement(true, YellowTournamentCatalog.ResourceTypes.YellowTournament_Reward_YellowFrame00_Inactive, "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/YellowTournament/UD/YellowTournament_Reward_YellowFrame00_Inactive_UD.png");
	public static CatalogElement YellowTournament_Reward_YellowFrame00_Rewarded_UD = new CatalogElement(true, YellowTournamentCatalog.ResourceTypes.YellowTournament_Reward_YellowFrame00_Rewarded, "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/YellowTournament/UD/YellowTournament_Reward_YellowFrame00_Rewarded_UD.png");
	public static CatalogElement YellowTournament_Reward_YellowFrame01_Active_UD = new CatalogElement(true, YellowTournamentCatalog.ResourceTypes.YellowTournament_Reward_YellowFrame01_Active, "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/YellowTournament/UD/YellowTournament_Reward_YellowFrame01_Active_UD.png");

	/// <summary>
	/// Must stay below the element fields, because static initializers run in order and an earlier
	/// placement would capture nulls. It holds four HD entries, then the four matching UD entries.
	/// </summary>
	private static CatalogElement[] m_Catalogs = new CatalogElement[] {
		YellowTournament_Reward_YellowFrame00_Active_HD,
		YellowTournament_Reward_YellowFrame00_Inactive_HD,
		YellowTournament_Reward_YellowFrame00_Rewarded_HD,
		YellowTournament_Reward_YellowFrame01_Active_HD,
		YellowTournament_Reward_YellowFrame00_Active_UD,
		YellowTournament_Reward_YellowFrame00_Inactive_UD,
		YellowTournament_Reward_YellowFrame00_Rewarded_UD,
		YellowTournament_Reward_YellowFrame01_Active_UD
	};

	/// <summary>
	/// Sets instance before the hook so that LinkFallbacks overrides can use it.
	/// </summary>
	protected virtual void OnEnable()
	{
		m_Instance = this;
		LinkFallbacks();
	}
	
	/// <summary>
	/// Empty in this class; it is a protected virtual extension point called from OnEnable.
	/// </summary>
	protected virtual void LinkFallbacks()
	{
	}

	// ResourceCatalog Overrides
	public override CatalogElement[] catalogs { get { return m_Catalogs; } }
	public override string catalogName { get { return NAME; } }
	public override string bundleName
	{
		get
		{
			// A null or empty cached name triggers the lookup, so an empty result is looked up
			// again on the next read.
			if (string.IsNullOrEmpty(m_BundleName))
			{
				m_BundleName = BELTEZA.BELTEZASettings.instance.bundleManifest.GetBundleNameForCatalog(catalogName);
			}
			return m_BundleName;
		}
	}
	public override bool hasDownloadedContent { get { return HAS_DOWNLOADED_CONTENT; } }
	
	// Valid "type" to pass into Load(type)
	public class ResourceTypes
	{
		/// <summary>
		/// NONE matches no element; each other value equals its identifier and keys both variants
		/// of one entry.
		/// </summary>
		public const string NONE = "NONE";
		public const string YellowTournament_Reward_YellowFrame00_Active = "YellowTournament_Reward_YellowFrame00_Active";
		public const string YellowTournament_Reward_YellowFrame00_Inactive = "YellowTournament_Reward_YellowFrame00_Inactive";
		public const string YellowTournament_Reward_YellowFrame00_Rewarded = "YellowTournament_Reward_YellowFrame00_Rewarded";
		public const string YellowTournament_Reward_YellowFrame01_Active = "YellowTournament_Reward_YellowFrame01_Active";
	}
}
