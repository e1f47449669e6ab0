/*
 * Registers eight PNG texture entries under the catalog name "WhiteTournament": an HD and a UD
 * entry for each of the four ResourceTypes keys. The static fields feed a static array exposed by
 * catalogs. OnEnable sets the shared instance and then calls LinkFallbacks. The bundle name is
 * resolved lazily from the settings manifest using NAME.
 */
using System;
using BELTEZA.Catalogs;

[Serializable]
public class WhiteTournamentCatalog : ResourceCatalog
{
	// Constants
	public const string NAME = "WhiteTournament";
	public const bool HAS_DOWNLOADED_CONTENT = true;

	// Singleton instance
	private static WhiteTournamentCatalog m_Instance;
	public static WhiteTournamentCatalog instance
	{
		get { return m_Instance; }
	}

	// Fallback holders
	public static CatalogElement WhiteTournament_Reward_WhiteFrame00_Active_HD = new CatalogElement(true, WhiteTournamentCatalog.ResourceTypes.WhiteTournament_Reward_WhiteFrame00_Active, "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/WhiteTournament/HD/WhiteTournament_Reward_WhiteFrame00_Active_HD.png");
	public static CatalogElement WhiteTournament_Reward_WhiteFrame00_Inactive_HD = new CatalogElement(true, WhiteTournamentCatalog.ResourceTypes.WhiteTournament_Reward_WhiteFrame00_Inactive, "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/WhiteTournament/HD/WhiteTournament_Reward_WhiteFrame00_Inactive_HD.png");
	public static CatalogElement WhiteTournament_Reward_WhiteFrame00_Rewarded_HD = new CatalogElement(true, WhiteTournamentCatalog.ResourceTypes.WhiteTournament_Reward_WhiteFrame00_Rewarded, "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/WhiteTournament/HD/WhiteTournament_Reward_WhiteFrame00_Rewarded_HD.png");
	public static CatalogElement WhiteTournament_Reward_WhiteFrame01_Active_HD = new CatalogElement(true, WhiteTournamentCatalog.ResourceTypes.WhiteTournament_Reward_WhiteFrame01_Active, "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/WhiteTournament/HD/WhiteTournament_Reward_WhiteFrame01_Active_HD.png");
	public static CatalogElement WhiteTournament_Reward_WhiteFrame00_Active_UD = new CatalogElement(true, WhiteTournamentCatalog.ResourceTypes.WhiteTournament_Reward_WhiteFrame00_Active, "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/WhiteTournament/UD/WhiteTournament_Reward_WhiteFrame00_Active_UD.png");
	public static CatalogElement WhiteTournament_Reward_WhiteFrame00_Inactive_UD = new CatalogElement(true, WhiteTournamentCatalog.ResourceTypes.WhiteTournament_Reward_WhiteFrame00_Inactive, "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/WhiteTournament/UD/WhiteTournament_Reward_WhiteFrame00_Inactive_UD.png");
	public static CatalogElement WhiteTournament_Reward_WhiteFrame00_Rewarded_UD = new CatalogElement(true, WhiteTournamentCatalog.ResourceTypes.WhiteTournament_Reward_WhiteFrame00_Rewarded, "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/WhiteTournament/UD/WhiteTournament_Reward_WhiteFrame00_Rewarded_UD.png");
	public static CatalogElement WhiteTournament_Reward_WhiteFrame01_Active_UD = new CatalogElement(true, WhiteTournamentCatalog.ResourceTypes.WhiteTournament_Reward_WhiteFrame01_Active, "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/WhiteTournament/UD/WhiteTournament_Reward_WhiteFrame01_Active_UD.png");

	/// <summary>
	/// Must follow the fields it lists, since static initializers run top to bottom; declared
	/// earlier, it would hold nulls. It holds four HD entries, then the four UD entries in the same
	/// order.
	/// </summary>
	private static CatalogElement[] m_Catalogs = new CatalogElement[] {
		WhiteTournament_Reward_WhiteFrame00_Active_HD,
		WhiteTournament_Reward_WhiteFrame00_Inactive_HD,
		WhiteTournament_Reward_WhiteFrame00_Rewarded_HD,
		WhiteTournament_Reward_WhiteFrame01_Active_HD,
		WhiteTournament_Reward_WhiteFrame00_Active_UD,
		WhiteTournament_Reward_WhiteFrame00_Inactive_UD,
		WhiteTournament_Reward_WhiteFrame00_Rewarded_UD,
		WhiteTournament_Reward_WhiteFrame01_Active_UD
	};

	/// <summary>
	/// Assigns the singleton first so that LinkFallbacks overrides can use instance.
	/// </summary>
	protected virtual void OnEnable()
	{
		m_Instance = this;
		LinkFallbacks();
	}
	
	/// <summary>
	/// Empty in this class; it is a protected virtual hook called from OnEnable.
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
			// A null or empty cache triggers the lookup, so a failed lookup is retried on the next
			// read.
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
		/// NONE matches no element; the other values equal their identifiers and key both variants
		/// of one entry.
		/// </summary>
		public const string NONE = "NONE";
		public const string WhiteTournament_Reward_WhiteFrame00_Active = "WhiteTournament_Reward_WhiteFrame00_Active";
		public const string WhiteTournament_Reward_WhiteFrame00_Inactive = "WhiteTournament_Reward_WhiteFrame00_Inactive";
		public const string WhiteTournament_Reward_WhiteFrame00_Rewarded = "WhiteTournament_Reward_WhiteFrame00_Rewarded";
		public const string WhiteTournament_Reward_WhiteFrame01_Active = "WhiteTournament_Reward_WhiteFrame01_Active";
	}
}
