/*
 * Registers one key, SapphireTournament_Reward_VipSapphire01_Active, under the catalog name
 * SapphireTournament, with an HD element and a UD element. catalogs exposes them as a shared
 * static array. OnEnable publishes instance and then calls LinkFallbacks. bundleName resolves the
 * bundle through the settings manifest and caches the answer in the inherited field.
 */
using System;
using BELTEZA;
using BELTEZA.Catalogs;

[Serializable]
public class SapphireTournamentCatalog : ResourceCatalog
{
	public class ResourceTypes
	{
		public const string NONE = "NONE";


		public const string SapphireTournament_Reward_VipSapphire01_Active = "SapphireTournament_Reward_VipSapphire01_Active";
		
	}

	public const string NAME = "SapphireTournament";
	public const bool HAS_DOWNLOADED_CONTENT = true;
	private static SapphireTournamentCatalog m_Instance;

	/// <summary>
	/// The key, tag, folder and suffix must agree by hand, because nothing derives the path from
	/// the key.
	/// </summary>
	public static BELTEZA.Catalogs.CatalogElement SapphireTournament_Reward_VipSapphire01_Active_HD = new BELTEZA.Catalogs.CatalogElement(true, "SapphireTournament_Reward_VipSapphire01_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/SapphireTournament/HD/SapphireTournament_Reward_VipSapphire01_Active_HD.png");
	
	public static BELTEZA.Catalogs.CatalogElement SapphireTournament_Reward_VipSapphire01_Active_UD = new BELTEZA.Catalogs.CatalogElement(true, "SapphireTournament_Reward_VipSapphire01_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/SapphireTournament/UD/SapphireTournament_Reward_VipSapphire01_Active_UD.png");
	

	/// <summary>
	/// Two entries, HD then UD. Moving this declaration above the element fields would fill it with
	/// nulls.
	/// </summary>
	private static BELTEZA.Catalogs.CatalogElement[] m_Catalogs = new CatalogElement[]{SapphireTournament_Reward_VipSapphire01_Active_HD, SapphireTournament_Reward_VipSapphire01_Active_UD, };

	public static SapphireTournamentCatalog instance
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
			return SapphireTournamentCatalog.NAME;
		}
	}

	public override string bundleName
	{
		get
		{
			// The manifest is called with "SapphireTournament" only while the cached name is
			// empty, so a null answer causes a retry on the next read.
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
			return SapphireTournamentCatalog.HAS_DOWNLOADED_CONTENT;
		}
	}
}
