/*
 * Registers one key, Sapphire2Tournament_Reward_VipSapphire01_Active, under the catalog name
 * Sapphire2Tournament, with an HD and a UD element. The two elements form the static array
 * returned by catalogs. OnEnable stores the enabled object as instance and then runs
 * LinkFallbacks. bundleName looks up and caches the bundle through the settings manifest.
 */
using System;
using BELTEZA;
using BELTEZA.Catalogs;

[Serializable]
public class Sapphire2TournamentCatalog : ResourceCatalog
{
	public class ResourceTypes
	{
		public const string NONE = "NONE";


		public const string Sapphire2Tournament_Reward_VipSapphire01_Active = "Sapphire2Tournament_Reward_VipSapphire01_Active";
		
	}

	public const string NAME = "Sapphire2Tournament";
	public const bool HAS_DOWNLOADED_CONTENT = true;
	private static Sapphire2TournamentCatalog m_Instance;

	/// <summary>
	/// Both elements use the same key, so a lookup by key alone matches two entries, told apart by
	/// tag.
	/// </summary>
	public static BELTEZA.Catalogs.CatalogElement Sapphire2Tournament_Reward_VipSapphire01_Active_HD = new BELTEZA.Catalogs.CatalogElement(true, "Sapphire2Tournament_Reward_VipSapphire01_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Sapphire2Tournament/HD/Sapphire2Tournament_Reward_VipSapphire01_Active_HD.png");
	
	public static BELTEZA.Catalogs.CatalogElement Sapphire2Tournament_Reward_VipSapphire01_Active_UD = new BELTEZA.Catalogs.CatalogElement(true, "Sapphire2Tournament_Reward_VipSapphire01_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Sapphire2Tournament/UD/Sapphire2Tournament_Reward_VipSapphire01_Active_UD.png");
	

	/// <summary>
	/// Holds two entries, HD first. It must be declared after the fields it lists, because static
	/// fields initialize in textual order.
	/// </summary>
	private static BELTEZA.Catalogs.CatalogElement[] m_Catalogs = new CatalogElement[]{Sapphire2Tournament_Reward_VipSapphire01_Active_HD, Sapphire2Tournament_Reward_VipSapphire01_Active_UD, };

	public static Sapphire2TournamentCatalog instance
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
			return Sapphire2TournamentCatalog.NAME;
		}
	}

	public override string bundleName
	{
		get
		{
			// The manifest lookup for "Sapphire2Tournament" runs only while the cached name is
			// null or empty.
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
			return Sapphire2TournamentCatalog.HAS_DOWNLOADED_CONTENT;
		}
	}
}
