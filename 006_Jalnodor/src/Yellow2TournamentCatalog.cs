/*
 * Registers fourteen PNG texture entries under the catalog name "Yellow2Tournament": an HD and a
 * UD entry for each of the seven ResourceTypes keys. Frame00 and Frame02 each have Active,
 * Inactive and Rewarded keys, while Frame01 has only Active. The static entries are collected into
 * an array that catalogs returns. OnEnable publishes the object as instance and runs
 * LinkFallbacks, and bundleName fetches and caches the manifest's bundle for NAME.
 */
using System;
using BELTEZA.Catalogs;

/// <summary>
/// Serialization applies to instance state only; the entries, array and singleton here are all
/// static.
/// </summary>
[Serializable]
public class Yellow2TournamentCatalog : ResourceCatalog
{
	// Constants
	public const string NAME = "Yellow2Tournament";
	public const bool HAS_DOWNLOADED_CONTENT = true;

	// Singleton instance
	private static Yellow2TournamentCatalog m_Instance;
	public static Yellow2TournamentCatalog instance
	{
		get { return m_Instance; }
	}

	// Fallback holders
	public static CatalogElement Yellow2Tournament_Reward_YellowFrame00_Active_HD = new CatalogElement(true, Yellow2TournamentCatalog.ResourceTypes.Yellow2Tournament_Reward_YellowFrame00_Active, "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Yellow2Tournament/HD/Yellow2Tournament_Reward_YellowFrame00_Active_HD.png");
	public static CatalogElement Yellow2Tournament_Reward_YellowFrame00_Inactive_HD = new CatalogElement(true, Yellow2TournamentCatalog.ResourceTypes.Yellow2Tournament_Reward_YellowFrame00_Inactive, "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Yellow2Tournament/HD/Yellow2Tournament_Reward_YellowFrame00_Inactive_HD.png");
	public static CatalogElement Yellow2Tournament_Reward_YellowFrame00_Rewarded_HD = new CatalogElement(true, Yellow2TournamentCatalog.ResourceTypes.Yellow2Tournament_Reward_YellowFrame00_Rewarded, "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Yellow2Tournament/HD/Yellow2Tournament_Reward_YellowFrame00_Rewarded_HD.png");
	public static CatalogElement Yellow2Tournament_Reward_YellowFrame01_Active_HD = new CatalogElement(true, Yellow2TournamentCatalog.ResourceTypes.Yellow2Tournament_Reward_YellowFrame01_Active, "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Yellow2Tournament/HD/Yellow2Tournament_Reward_YellowFrame01_Active_HD.png");
	public static CatalogElement Yellow2Tournament_Reward_YellowFrame02_Active_HD = new CatalogElement(true, Yellow2TournamentCatalog.ResourceTypes.Yellow2Tournament_Reward_YellowFrame02_Active, "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Yellow2Tournament/HD/Yellow2Tournament_Reward_YellowFrame02_Active_HD.png");
	public static CatalogElement Yellow2Tournament_Reward_YellowFrame02_Inactive_HD = new CatalogElement(true, Yellow2TournamentCatalog.ResourceTypes.Yellow2Tournament_Reward_YellowFrame02_Inactive, "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Yellow2Tournament/HD/Yellow2Tournament_Reward_YellowFrame02_Inactive_HD.png");
	public static CatalogElement Yellow2Tournament_Reward_YellowFrame02_Rewarded_HD = new CatalogElement(true, Yellow2TournamentCatalog.ResourceTypes.Yellow2Tournament_Reward_YellowFrame02_Rewarded, "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Yellow2Tournament/HD/Yellow2Tournament_Reward_YellowFrame02_Rewarded_HD.png");
	/// <summary>
	/// The UD block mirrors the seven HD keys in order and differs only in tag and suffix, so
	/// adding a key means adding a line to both blocks.
	/// </summary>
	public static CatalogElement Yellow2Tournament_Reward_YellowFrame00_Active_UD = new CatalogElement(true, Yellow2TournamentCatalog.ResourceTypes.Yellow2Tournament_Reward_YellowFrame00_Active, "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Yellow2Tournament/UD/Yellow2Tournament_Reward_YellowFrame00_Active_UD.png");
	public static CatalogElement Yellow2Tournament_Reward_YellowFrame00_Inactive_UD = new CatalogElement(true, Yellow2TournamentCatalog.ResourceTypes.Yellow2Tournament_Reward_YellowFrame00_Inactive, "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Yellow2Tournament/UD/Yellow2Tournament_Reward_YellowFrame00_Inactive_UD.png");
	public static CatalogElement Yellow2Tournament_Reward_YellowFrame00_Rewarded_UD = new CatalogElement(true, Yellow2TournamentCatalog.ResourceTypes.Yellow2Tournament_Reward_YellowFrame00_Rewarded, "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Yellow2Tournament/UD/Yellow2Tournament_Reward_YellowFrame00_Rewarded_UD.png");
	public static CatalogElement Yellow2Tournament_Reward_YellowFrame01_Active_UD = new CatalogElement(true, Yellow2TournamentCatalog.ResourceTypes.Yellow2Tournament_Reward_YellowFrame01_Active, "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Yellow2Tournament/UD/Yellow2Tournament_Reward_YellowFrame01_Active_UD.png");
	public static CatalogElement Yellow2Tournament_Reward_YellowFrame02_Active_UD = new CatalogElement(true, Yellow2TournamentCatalog.ResourceTypes.Yellow2Tournament_Reward_YellowFrame02_Active, "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Yellow2Tournament/UD/Yellow2Tournament_Reward_YellowFrame02_Active_UD.png");
	public static CatalogElement Yellow2Tournament_Reward_YellowFrame02_Inactive_UD = new CatalogElement(true, Yellow2TournamentCatalog.ResourceTypes.Yellow2Tournament_Reward_YellowFrame02_Inactive, "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Yellow2Tournament/UD/Yellow2Tournament_Reward_YellowFrame02_Inactive_UD.png");
	public static CatalogElement Yellow2Tournament_Reward_YellowFrame02_Rewarded_UD = new CatalogElement(true, Yellow2TournamentCatalog.ResourceTypes.Yellow2Tournament_Reward_YellowFrame02_Rewarded, "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Yellow2Tournament/UD/Yellow2Tournament_Reward_YellowFrame02_Rewarded_UD.png");

	/// <summary>
	/// Static initializers run in textual order, so this array must stay after the element fields;
	/// placed above them, it would contain nulls. It lists the seven HD entries followed by the
	/// seven UD entries.
	/// </summary>
	private static CatalogElement[] m_Catalogs = new CatalogElement[] {
		Yellow2Tournament_Reward_YellowFrame00_Active_HD,
		Yellow2Tournament_Reward_YellowFrame00_Inactive_HD,
		Yellow2Tournament_Reward_YellowFrame00_Rewarded_HD,
		Yellow2Tournament_Reward_YellowFrame01_Active_HD,
		Yellow2Tournament_Reward_YellowFrame02_Active_HD,
		Yellow2Tournament_Reward_YellowFrame02_Inactive_HD,
		Yellow2Tournament_Reward_YellowFrame02_Rewarded_HD,
		Yellow2Tournament_Reward_YellowFrame00_Active_UD,
		Yellow2Tournament_Reward_YellowFrame00_Inactive_UD,
		Yellow2Tournament_Reward_YellowFrame00_Rewarded_UD,
		Yellow2Tournament_Reward_YellowFrame01_Active_UD,
		Yellow2Tournament_Reward_YellowFrame02_Active_UD,
		Yellow2Tournament_Reward_YellowFrame02_Inactive_UD,
		Yellow2Tournament_Reward_YellowFrame02_Rewarded_UD
	};

	/// <summary>
	/// The singleton is set before the hook, so any override of LinkFallbacks can already read
	/// instance.
	/// </summary>
	protected virtual void OnEnable()
	{
		m_Instance = this;
		LinkFallbacks();
	}
	
	/// <summary>
	/// No body here; as a protected virtual method, it lets a subclass add work that runs on each
	/// OnEnable.
	/// </summary>
	protected virtual void LinkFallbacks()
	{
	}

	// ResourceCatalog Overrides
	public override CatalogElement[] catalogs { get { return m_Catalogs; } }
	/// <summary>
	/// NAME doubles as the manifest lookup key in bundleName, so changing it changes the resolved
	/// bundle.
	/// </summary>
	public override string catalogName { get { return NAME; } }
	public override string bundleName
	{
		get
		{
			// Null and empty both mean unresolved, so each read retries the lookup until a
			// non-empty name is cached; after that, the settings are not consulted again.
			if (string.IsNullOrEmpty(m_BundleName))
			{
				m_BundleName = BELTEZA.BELTEZASettings.instance.bundleManifest.GetBundleNameForCatalog(catalogName);
			}
			return m_BundleName;
		}
	}
	/// <summary>
	/// Returns the compile-time constant, so every instance reports the same value.
	/// </summary>
	public override bool hasDownloadedContent { get { return HAS_DOWNLOADED_CONTENT; } }
	
	// Valid "type" to pass into Load(type)
	public class ResourceTypes
	{
		/// <summary>
		/// NONE has no entry in m_Catalogs.
		/// </summary>
		public const string NONE = "NONE";
		/// <summary>
		/// Values equal their identifiers, and each one keys both the HD and UD entry that
		/// reference it.
		/// </summary>
		public const string Yellow2Tournament_Reward_YellowFrame00_Active = "Yellow2Tournament_Reward_YellowFrame00_Active";
		public const string Yellow2Tournament_Reward_YellowFrame00_Inactive = "Yellow2Tournament_Reward_YellowFrame00_Inactive";
		public const string Yellow2Tournament_Reward_YellowFrame00_Rewarded = "Yellow2Tournament_Reward_YellowFrame00_Rewarded";
		public const string Yellow2Tournament_Reward_YellowFrame01_Active = "Yellow2Tournament_Reward_YellowFrame01_Active";
		public const string Yellow2Tournament_Reward_YellowFrame02_Active = "Yellow2Tournament_Reward_YellowFrame02_Active";
		public const string Yellow2Tournament_Reward_YellowFrame02_Inactive = "Yellow2Tournament_Reward_YellowFrame02_Inactive";
		public const string Yellow2Tournament_Reward_YellowFrame02_Rewarded = "Yellow2Tournament_Reward_YellowFrame02_Rewarded";
	}
}
