/*
 * Registers the single key Ruby2Tournament_Reward_VipRuby01_Active in two variants, HD and UD,
 * under the catalog name Ruby2Tournament. It follows the same pattern as the other catalogs: a
 * static element array, an instance set in OnEnable, and a bundle name cached after one manifest
 * lookup.
 */
using System;
using BELTEZA;
using BELTEZA.Catalogs;

[Serializable]
public class Ruby2TournamentCatalog : ResourceCatalog
{
	public class ResourceTypes
	{
		public const string NONE = "NONE";


		public const string Ruby2Tournament_Reward_VipRuby01_Active = "Ruby2Tournament_Reward_VipRuby01_Active";
		
	}

	public const string NAME = "Ruby2Tournament";
	public const bool HAS_DOWNLOADED_CONTENT = true;
	private static Ruby2TournamentCatalog m_Instance;

	/// <summary>
	/// The HD and UD elements share a key and differ only in tag, folder and file suffix.
	/// </summary>
	public static BELTEZA.Catalogs.CatalogElement Ruby2Tournament_Reward_VipRuby01_Active_HD = new BELTEZA.Catalogs.CatalogElement(true, "Ruby2Tournament_Reward_VipRuby01_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Ruby2Tournament/HD/Ruby2Tournament_Reward_VipRuby01_Active_HD.png");
	
	public static BELTEZA.Catalogs.CatalogElement Ruby2Tournament_Reward_VipRuby01_Active_UD = new BELTEZA.Catalogs.CatalogElement(true, "Ruby2Tournament_Reward_VipRuby01_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Ruby2Tournament/UD/Ruby2Tournament_Reward_VipRuby01_Active_UD.png");
	

	/// <summary>
	/// Holds two entries, HD first. It must come after both element fields, or it would capture
	/// nulls.
	/// </summary>
	private static BELTEZA.Catalogs.CatalogElement[] m_Catalogs = new CatalogElement[]{Ruby2Tournament_Reward_VipRuby01_Active_HD, Ruby2Tournament_Reward_VipRuby01_Active_UD, };

	public static Ruby2TournamentCatalog instance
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
			return Ruby2TournamentCatalog.NAME;
		}
	}

	public override string bundleName
	{
		get
		{
			// The manifest is queried for "Ruby2Tournament" until it returns a non-empty name,
			// which is then kept.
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
			return Ruby2TournamentCatalog.HAS_DOWNLOADED_CONTENT;
		}
	}
}
