/*
 * Registers eight image assets under the catalog name RedTournament: four keys, each with an HD
 * and a UD variant. They are collected into the static array returned by catalogs. OnEnable sets
 * the static instance and then runs LinkFallbacks. bundleName resolves the bundle through the
 * settings manifest once and caches it.
 */
using System;
using BELTEZA;
using BELTEZA.Catalogs;

[Serializable]
public class RedTournamentCatalog : ResourceCatalog
{
	/// <summary>
	/// Each key here, apart from NONE, is used by exactly two elements below, one HD and one UD.
	/// Lookups by these strings must match them exactly.
	/// </summary>
	public class ResourceTypes
	{
		public const string NONE = "NONE";


		public const string RedTournament_Reward_RedFrame00_Active = "RedTournament_Reward_RedFrame00_Active";
		
		public const string RedTournament_Reward_RedFrame00_Inactive = "RedTournament_Reward_RedFrame00_Inactive";
		
		public const string RedTournament_Reward_RedFrame00_Rewarded = "RedTournament_Reward_RedFrame00_Rewarded";
		
		public const string RedTournament_Reward_RedFrame01_Active = "RedTournament_Reward_RedFrame01_Active";
		
	}

	/// <summary>
	/// catalogName and bundleName use this name, and it is also typed out as the folder in each
	/// asset path.
	/// </summary>
	public const string NAME = "RedTournament";
	public const bool HAS_DOWNLOADED_CONTENT = true;
	private static RedTournamentCatalog m_Instance;

	/// <summary>
	/// Key RedTournament_Reward_RedFrame00_Active with tag HD maps to
	/// RedTournament/HD/RedTournament_Reward_RedFrame00_Active_HD.png. The UD elements follow the
	/// same pattern with UD in place of HD.
	/// </summary>
	public static BELTEZA.Catalogs.CatalogElement RedTournament_Reward_RedFrame00_Active_HD = new BELTEZA.Catalogs.CatalogElement(true, "RedTournament_Reward_RedFrame00_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/RedTournament/HD/RedTournament_Reward_RedFrame00_Active_HD.png");
	
	public static BELTEZA.Catalogs.CatalogElement RedTournament_Reward_RedFrame00_Inactive_HD = new BELTEZA.Catalogs.CatalogElement(true, "RedTournament_Reward_RedFrame00_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/RedTournament/HD/RedTournament_Reward_RedFrame00_Inactive_HD.png");
	
	public static BELTEZA.Catalogs.CatalogElement RedTournament_Reward_RedFrame00_Rewarded_HD = new BELTEZA.Catalogs.CatalogElement(true, "RedTournament_Reward_RedFrame00_Rewarded", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/RedTournament/HD/RedTournament_Reward_RedFrame00_Rewarded_HD.png");
	
	public static BELTEZA.Catalogs.CatalogElement RedTournament_Reward_RedFrame01_Active_HD = new BELTEZA.Catalogs.CatalogElement(true, "RedTournament_Reward_RedFrame01_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/RedTournament/HD/RedTournament_Reward_RedFrame01_Active_HD.png");
	
	public static BELTEZA.Catalogs.CatalogElement RedTournament_Reward_RedFrame00_Active_UD = new BELTEZA.Catalogs.CatalogElement(true, "RedTournament_Reward_RedFrame00_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/RedTournament/UD/RedTournament_Reward_RedFrame00_Active_UD.png");
	
	public static BELTEZA.Catalogs.CatalogElement RedTournament_Reward_RedFrame00_Inactive_UD = new BELTEZA.Catalogs.CatalogElement(true, "RedTournament_Reward_RedFrame00_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/RedTournament/UD/RedTournament_Reward_RedFrame00_Inactive_UD.png");
	
	public static BELTEZA.Catalogs.CatalogElement RedTournament_Reward_RedFrame00_Rewarded_UD = new BELTEZA.Catalogs.CatalogElement(true, "RedTournament_Reward_RedFrame00_Rewarded", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/RedTournament/UD/RedTournament_Reward_RedFrame00_Rewarded_UD.png");
	
	public static BELTEZA.Catalogs.CatalogElement RedTournament_Reward_RedFrame01_Active_UD = new BELTEZA.Catalogs.CatalogElement(true, "RedTournament_Reward_RedFrame01_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/RedTournament/UD/RedTournament_Reward_RedFrame01_Active_UD.png");
	

	/// <summary>
	/// This array must stay after the element fields, because static initializers run top to bottom
	/// and earlier placement would store nulls. It holds four HD entries followed by the same four
	/// keys as UD.
	/// </summary>
	private static BELTEZA.Catalogs.CatalogElement[] m_Catalogs = new CatalogElement[]{RedTournament_Reward_RedFrame00_Active_HD, RedTournament_Reward_RedFrame00_Inactive_HD, RedTournament_Reward_RedFrame00_Rewarded_HD, RedTournament_Reward_RedFrame01_Active_HD, RedTournament_Reward_RedFrame00_Active_UD, RedTournament_Reward_RedFrame00_Inactive_UD, RedTournament_Reward_RedFrame00_Rewarded_UD, RedTournament_Reward_RedFrame01_Active_UD, };

	/// <summary>
	/// Returns null until OnEnable has run on an object of this class. After that, it returns the
	/// object that was enabled most recently.
	/// </summary>
	public static RedTournamentCatalog instance
	{
		get
		{
			return m_Instance;
		}
	}

	protected virtual void OnEnable()
	{
		m_Instance = this;
		LinkFallbacks();
	}

	/// <summary>
	/// Empty hook. OnEnable calls it only after instance has been set.
	/// </summary>
	protected virtual void LinkFallbacks()
	{
	}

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
			return RedTournamentCatalog.NAME;
		}
	}

	public override string bundleName
	{
		get
		{
			// The manifest is asked for "RedTournament" only while the cached name is null or
			// empty. A null or empty answer therefore causes a fresh lookup on each read.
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
			return RedTournamentCatalog.HAS_DOWNLOADED_CONTENT;
		}
	}
}
