/*
 * Registers fourteen PNG texture entries under the catalog name "White2Tournament": one HD and one
 * UD entry for each of the seven keys in the nested ResourceTypes class. The entries sit in static
 * fields and are gathered into a static array, which the catalogs override returns. OnEnable
 * publishes the enabled object through the static instance property and then runs the
 * LinkFallbacks hook. The bundle name is looked up once in the settings manifest by catalog name
 * and cached for later reads.
 */
using System;
using BELTEZA.Catalogs;

/// <summary>
/// The attribute covers instance state only; the element fields, the array and the singleton are
/// static and belong to the type, not to any serialized object.
/// </summary>
[Serializable]
public class White2TournamentCatalog : ResourceCatalog
{
	// Constants
	public const string NAME = "White2Tournament";
	public const bool HAS_DOWNLOADED_CONTENT = true;

	// Singleton instance
	private static White2TournamentCatalog m_Instance;
	public static White2TournamentCatalog instance
	{
		get { return m_Instance; }
	}

	// Fallback holders
	public static CatalogElement White2Tournament_Reward_WhiteElite_Active_HD = new CatalogElement(true, White2TournamentCatalog.ResourceTypes.White2Tournament_Reward_WhiteElite_Active, "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/White2Tournament/HD/White2Tournament_Reward_WhiteElite_Active_HD.png");
	public static CatalogElement White2Tournament_Reward_WhiteElite_Inactive_HD = new CatalogElement(true, White2TournamentCatalog.ResourceTypes.White2Tournament_Reward_WhiteElite_Inactive, "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/White2Tournament/HD/White2Tournament_Reward_WhiteElite_Inactive_HD.png");
	public static CatalogElement White2Tournament_Reward_WhiteElite_Rewarded_HD = new CatalogElement(true, White2TournamentCatalog.ResourceTypes.White2Tournament_Reward_WhiteElite_Rewarded, "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/White2Tournament/HD/White2Tournament_Reward_WhiteElite_Rewarded_HD.png");
	public static CatalogElement White2Tournament_Reward_WhiteFrame00_Active_HD = new CatalogElement(true, White2TournamentCatalog.ResourceTypes.White2Tournament_Reward_WhiteFrame00_Active, "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/White2Tournament/HD/White2Tournament_Reward_WhiteFrame00_Active_HD.png");
	public static CatalogElement White2Tournament_Reward_WhiteFrame00_Inactive_HD = new CatalogElement(true, White2TournamentCatalog.ResourceTypes.White2Tournament_Reward_WhiteFrame00_Inactive, "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/White2Tournament/HD/White2Tournament_Reward_WhiteFrame00_Inactive_HD.png");
	public static CatalogElement White2Tournament_Reward_WhiteFrame00_Rewarded_HD = new CatalogElement(true, White2TournamentCatalog.ResourceTypes.White2Tournament_Reward_WhiteFrame00_Rewarded, "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/White2Tournament/HD/White2Tournament_Reward_WhiteFrame00_Rewarded_HD.png");
	public static CatalogElement White2Tournament_Reward_WhiteFrame01_Active_HD = new CatalogElement(true, White2TournamentCatalog.ResourceTypes.White2Tournament_Reward_WhiteFrame01_Active, "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/White2Tournament/HD/White2Tournament_Reward_WhiteFrame01_Active_HD.png");
	/// <summary>
	/// The UD block repeats the seven HD keys in the same order and changes only the tag and the
	/// folder and file suffix, so a new key needs one line in each block.
	/// </summary>
	public static CatalogElement White2Tournament_Reward_WhiteElite_Active_UD = new CatalogElement(true, White2TournamentCatalog.ResourceTypes.White2Tournament_Reward_WhiteElite_Active, "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/White2Tournament/UD/White2Tournament_Reward_WhiteElite_Active_UD.png");
	public static CatalogElement White2Tournament_Reward_WhiteElite_Inactive_UD = new CatalogElement(true, White2TournamentCatalog.ResourceTypes.White2Tournament_Reward_WhiteElite_Inactive, "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/White2Tournament/UD/White2Tournament_Reward_WhiteElite_Inactive_UD.png");
	public static CatalogElement White2Tournament_Reward_WhiteElite_Rewarded_UD = new CatalogElement(true, White2TournamentCatalog.ResourceTypes.White2Tournament_Reward_WhiteElite_Rewarded, "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/White2Tournament/UD/White2Tournament_Reward_WhiteElite_Rewarded_UD.png");
	public static CatalogElement White2Tournament_Reward_WhiteFrame00_Active_UD = new CatalogElement(true, White2TournamentCatalog.ResourceTypes.White2Tournament_Reward_WhiteFrame00_Active, "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/White2Tournament/UD/White2Tournament_Reward_WhiteFrame00_Active_UD.png");
	public static CatalogElement White2Tournament_Reward_WhiteFrame00_Inactive_UD = new CatalogElement(true, White2TournamentCatalog.ResourceTypes.White2Tournament_Reward_WhiteFrame00_Inactive, "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/White2Tournament/UD/White2Tournament_Reward_WhiteFrame00_Inactive_UD.png");
	public static CatalogElement White2Tournament_Reward_WhiteFrame00_Rewarded_UD = new CatalogElement(true, White2TournamentCatalog.ResourceTypes.White2Tournament_Reward_WhiteFrame00_Rewarded, "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/White2Tournament/UD/White2Tournament_Reward_WhiteFrame00_Rewarded_UD.png");
	public static CatalogElement White2Tournament_Reward_WhiteFrame01_Active_UD = new CatalogElement(true, White2TournamentCatalog.ResourceTypes.White2Tournament_Reward_WhiteFrame01_Active, "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/White2Tournament/UD/White2Tournament_Reward_WhiteFrame01_Active_UD.png");

	/// <summary>
	/// C# runs static initializers in declaration order, so this array must stay below the fields
	/// it lists; if it were moved above them, it would capture nulls. It holds the seven HD entries
	/// and then the seven UD entries.
	/// </summary>
	private static CatalogElement[] m_Catalogs = new CatalogElement[] {
		White2Tournament_Reward_WhiteElite_Active_HD,
		White2Tournament_Reward_WhiteElite_Inactive_HD,
		White2Tournament_Reward_WhiteElite_Rewarded_HD,
		White2Tournament_Reward_WhiteFrame00_Active_HD,
		White2Tournament_Reward_WhiteFrame00_Inactive_HD,
		White2Tournament_Reward_WhiteFrame00_Rewarded_HD,
		White2Tournament_Reward_WhiteFrame01_Active_HD,
		White2Tournament_Reward_WhiteElite_Active_UD,
		White2Tournament_Reward_WhiteElite_Inactive_UD,
		White2Tournament_Reward_WhiteElite_Rewarded_UD,
		White2Tournament_Reward_WhiteFrame00_Active_UD,
		White2Tournament_Reward_WhiteFrame00_Inactive_UD,
		White2Tournament_Reward_WhiteFrame00_Rewarded_UD,
		White2Tournament_Reward_WhiteFrame01_Active_UD
	};

	/// <summary>
	/// The singleton is assigned before the hook runs, so an override of LinkFallbacks can already
	/// reach this object through instance.
	/// </summary>
	protected virtual void OnEnable()
	{
		m_Instance = this;
		LinkFallbacks();
	}
	
	/// <summary>
	/// Empty here, but because it is protected virtual, a subclass can fill it in; it runs on each
	/// OnEnable.
	/// </summary>
	protected virtual void LinkFallbacks()
	{
	}

	// ResourceCatalog Overrides
	public override CatalogElement[] catalogs { get { return m_Catalogs; } }
	/// <summary>
	/// NAME is also the key that bundleName passes to the manifest, so renaming it changes which
	/// bundle is found.
	/// </summary>
	public override string catalogName { get { return NAME; } }
	public override string bundleName
	{
		get
		{
			// Null and empty both count as unresolved, so the lookup repeats on every read until
			// it returns a non-empty name, which is then reused.
			if (string.IsNullOrEmpty(m_BundleName))
			{
				// This needs BELTEZASettings.instance and its manifest to exist before the first read.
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
		/// NONE has no matching entry in m_Catalogs.
		/// </summary>
		public const string NONE = "NONE";
		/// <summary>
		/// Each value spells out its own identifier, and the element fields use these constants, so
		/// changing a value rekeys both its HD and UD entries.
		/// </summary>
		public const string White2Tournament_Reward_WhiteElite_Active = "White2Tournament_Reward_WhiteElite_Active";
		public const string White2Tournament_Reward_WhiteElite_Inactive = "White2Tournament_Reward_WhiteElite_Inactive";
		public const string White2Tournament_Reward_WhiteElite_Rewarded = "White2Tournament_Reward_WhiteElite_Rewarded";
		public const string White2Tournament_Reward_WhiteFrame00_Active = "White2Tournament_Reward_WhiteFrame00_Active";
		public const string White2Tournament_Reward_WhiteFrame00_Inactive = "White2Tournament_Reward_WhiteFrame00_Inactive";
		public const string White2Tournament_Reward_WhiteFrame00_Rewarded = "White2Tournament_Reward_WhiteFrame00_Rewarded";
		public const string White2Tournament_Reward_WhiteFrame01_Active = "White2Tournament_Reward_WhiteFrame01_Active";
	}
}
