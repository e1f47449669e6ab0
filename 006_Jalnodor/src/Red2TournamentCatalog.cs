/*
 * Registers fourteen image assets under the catalog name Red2Tournament. There are seven resource
 * keys, and each has an HD and a UD variant. Each variant is a static CatalogElement field, and
 * all fourteen are gathered into one static array that the catalogs override returns. OnEnable
 * publishes the enabled object through the static instance property and then calls the
 * LinkFallbacks hook. bundleName looks up this catalog's bundle in the settings' bundle manifest
 * on first use and caches the answer in the m_BundleName field inherited from ResourceCatalog.
 */
using System;
using BELTEZA;
using BELTEZA.Catalogs;

[Serializable]
public class Red2TournamentCatalog : ResourceCatalog
{
	/// <summary>
	/// Resource keys for this catalog. The value of each constant equals its own name. Every key
	/// except NONE is the second constructor argument of exactly two elements below, one tagged HD
	/// and one tagged UD.
	/// </summary>
	public class ResourceTypes
	{
		/// <summary>
		/// NONE has no element in m_Catalogs, so it names no asset in this catalog.
		/// </summary>
		public const string NONE = "NONE";


		public const string Red2Tournament_Reward_RedElite_Active = "Red2Tournament_Reward_RedElite_Active";
		
		public const string Red2Tournament_Reward_RedElite_Inactive = "Red2Tournament_Reward_RedElite_Inactive";
		
		public const string Red2Tournament_Reward_RedElite_Rewarded = "Red2Tournament_Reward_RedElite_Rewarded";
		
		public const string Red2Tournament_Reward_RedFrame00_Active = "Red2Tournament_Reward_RedFrame00_Active";
		
		public const string Red2Tournament_Reward_RedFrame00_Inactive = "Red2Tournament_Reward_RedFrame00_Inactive";
		
		public const string Red2Tournament_Reward_RedFrame00_Rewarded = "Red2Tournament_Reward_RedFrame00_Rewarded";
		
		public const string Red2Tournament_Reward_RedFrame01_Active = "Red2Tournament_Reward_RedFrame01_Active";
		
	}

	/// <summary>
	/// catalogName returns this, and bundleName passes it to the manifest lookup. The same text is
	/// also written out as the folder name in every asset path below, so a rename must change both.
	/// </summary>
	public const string NAME = "Red2Tournament";
	public const bool HAS_DOWNLOADED_CONTENT = true;
	/// <summary>
	/// OnEnable writes this field. It stays null until some object of this class is enabled, and
	/// each later enable overwrites it.
	/// </summary>
	private static Red2TournamentCatalog m_Instance;

	/// <summary>
	/// Each element pairs a key with a tag and a path whose folder and file suffix repeat that tag.
	/// For example, key Red2Tournament_Reward_RedElite_Active with tag HD gives
	/// Red2Tournament/HD/Red2Tournament_Reward_RedElite_Active_HD.png. Every element passes the
	/// same leading true.
	/// </summary>
	public static BELTEZA.Catalogs.CatalogElement Red2Tournament_Reward_RedElite_Active_HD = new BELTEZA.Catalogs.CatalogElement(true, "Red2Tournament_Reward_RedElite_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Red2Tournament/HD/Red2Tournament_Reward_RedElite_Active_HD.png");
	
	public static BELTEZA.Catalogs.CatalogElement Red2Tournament_Reward_RedElite_Inactive_HD = new BELTEZA.Catalogs.CatalogElement(true, "Red2Tournament_Reward_RedElite_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Red2Tournament/HD/Red2Tournament_Reward_RedElite_Inactive_HD.png");
	
	public static BELTEZA.Catalogs.CatalogElement Red2Tournament_Reward_RedElite_Rewarded_HD = new BELTEZA.Catalogs.CatalogElement(true, "Red2Tournament_Reward_RedElite_Rewarded", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Red2Tournament/HD/Red2Tournament_Reward_RedElite_Rewarded_HD.png");
	
	public static BELTEZA.Catalogs.CatalogElement Red2Tournament_Reward_RedFrame00_Active_HD = new BELTEZA.Catalogs.CatalogElement(true, "Red2Tournament_Reward_RedFrame00_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Red2Tournament/HD/Red2Tournament_Reward_RedFrame00_Active_HD.png");
	
	public static BELTEZA.Catalogs.CatalogElement Red2Tournament_Reward_RedFrame00_Inactive_HD = new BELTEZA.Catalogs.CatalogElement(true, "Red2Tournament_Reward_RedFrame00_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Red2Tournament/HD/Red2Tournament_Reward_RedFrame00_Inactive_HD.png");
	
	public static BELTEZA.Catalogs.CatalogElement Red2Tournament_Reward_RedFrame00_Rewarded_HD = new BELTEZA.Catalogs.CatalogElement(true, "Red2Tournament_Reward_RedFrame00_Rewarded", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Red2Tournament/HD/Red2Tournament_Reward_RedFrame00_Rewarded_HD.png");
	
	public static BELTEZA.Catalogs.CatalogElement Red2Tournament_Reward_RedFrame01_Active_HD = new BELTEZA.Catalogs.CatalogElement(true, "Red2Tournament_Reward_RedFrame01_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Red2Tournament/HD/Red2Tournament_Reward_RedFrame01_Active_HD.png");
	
	public static BELTEZA.Catalogs.CatalogElement Red2Tournament_Reward_RedElite_Active_UD = new BELTEZA.Catalogs.CatalogElement(true, "Red2Tournament_Reward_RedElite_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Red2Tournament/UD/Red2Tournament_Reward_RedElite_Active_UD.png");
	
	public static BELTEZA.Catalogs.CatalogElement Red2Tournament_Reward_RedElite_Inactive_UD = new BELTEZA.Catalogs.CatalogElement(true, "Red2Tournament_Reward_RedElite_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Red2Tournament/UD/Red2Tournament_Reward_RedElite_Inactive_UD.png");
	
	public static BELTEZA.Catalogs.CatalogElement Red2Tournament_Reward_RedElite_Rewarded_UD = new BELTEZA.Catalogs.CatalogElement(true, "Red2Tournament_Reward_RedElite_Rewarded", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Red2Tournament/UD/Red2Tournament_Reward_RedElite_Rewarded_UD.png");
	
	public static BELTEZA.Catalogs.CatalogElement Red2Tournament_Reward_RedFrame00_Active_UD = new BELTEZA.Catalogs.CatalogElement(true, "Red2Tournament_Reward_RedFrame00_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Red2Tournament/UD/Red2Tournament_Reward_RedFrame00_Active_UD.png");
	
	public static BELTEZA.Catalogs.CatalogElement Red2Tournament_Reward_RedFrame00_Inactive_UD = new BELTEZA.Catalogs.CatalogElement(true, "Red2Tournament_Reward_RedFrame00_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Red2Tournament/UD/Red2Tournament_Reward_RedFrame00_Inactive_UD.png");
	
	public static BELTEZA.Catalogs.CatalogElement Red2Tournament_Reward_RedFrame00_Rewarded_UD = new BELTEZA.Catalogs.CatalogElement(true, "Red2Tournament_Reward_RedFrame00_Rewarded", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Red2Tournament/UD/Red2Tournament_Reward_RedFrame00_Rewarded_UD.png");
	
	public static BELTEZA.Catalogs.CatalogElement Red2Tournament_Reward_RedFrame01_Active_UD = new BELTEZA.Catalogs.CatalogElement(true, "Red2Tournament_Reward_RedFrame01_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Red2Tournament/UD/Red2Tournament_Reward_RedFrame01_Active_UD.png");
	

	/// <summary>
	/// Static field initializers run in textual order, so this array must stay below the fourteen
	/// element fields. Declared above them, it would hold fourteen nulls. The order is the seven HD
	/// elements followed by the seven UD ones.
	/// </summary>
	private static BELTEZA.Catalogs.CatalogElement[] m_Catalogs = new CatalogElement[]{Red2Tournament_Reward_RedElite_Active_HD, Red2Tournament_Reward_RedElite_Inactive_HD, Red2Tournament_Reward_RedElite_Rewarded_HD, Red2Tournament_Reward_RedFrame00_Active_HD, Red2Tournament_Reward_RedFrame00_Inactive_HD, Red2Tournament_Reward_RedFrame00_Rewarded_HD, Red2Tournament_Reward_RedFrame01_Active_HD, Red2Tournament_Reward_RedElite_Active_UD, Red2Tournament_Reward_RedElite_Inactive_UD, Red2Tournament_Reward_RedElite_Rewarded_UD, Red2Tournament_Reward_RedFrame00_Active_UD, Red2Tournament_Reward_RedFrame00_Inactive_UD, Red2Tournament_Reward_RedFrame00_Rewarded_UD, Red2Tournament_Reward_RedFrame01_Active_UD, };

	public static Red2TournamentCatalog instance
	{
		get
		{
			return m_Instance;
		}
	}

	/// <summary>
	/// The instance is stored first, so an override of LinkFallbacks can already read instance.
	/// </summary>
	protected virtual void OnEnable()
	{
		m_Instance = this;
		LinkFallbacks();
	}

	protected virtual void LinkFallbacks()
	{
	}

	/// <summary>
	/// Returns the shared static array itself, so writing into it changes the catalog seen by every
	/// caller.
	/// </summary>
	public override CatalogElement[] catalogs
	{
		get
		{
			return m_Catalogs;
		}
	}

	public override string catalogName
	{
		get
		{
			return Red2TournamentCatalog.NAME;
		}
	}

	public override string bundleName
	{
		get
		{
			// On the first read, m_BundleName is null or empty, so the getter asks the manifest
			// for "Red2Tournament" and stores the answer. Later reads skip the lookup. If the
			// manifest returns null or empty, the lookup repeats on every read.
			// BELTEZASettings.instance must be set before the first read.
			if (string.IsNullOrEmpty(m_BundleName))
			{
				m_BundleName = BELTEZASettings.instance.bundleManifest.GetBundleNameForCatalog(catalogName);
			}
			return m_BundleName;
		}
	}

	public override bool hasDownloadedContent
	{
		get
		{
			return Red2TournamentCatalog.HAS_DOWNLOADED_CONTENT;
		}
	}
}
