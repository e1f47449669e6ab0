/*
 * Registers eight image assets under the catalog name ScienceTournament: four keys, each with an
 * HD and a UD variant. They are gathered into one static array that catalogs returns. OnEnable
 * sets the static instance and then calls LinkFallbacks. bundleName fetches the bundle name for
 * ScienceTournament from the settings manifest once and reuses it.
 */
using System;
using BELTEZA;
using BELTEZA.Catalogs;

[Serializable]
public class ScienceTournamentCatalog : ResourceCatalog
{
	/// <summary>
	/// Except for NONE, every key is used by one HD element and one UD element. The third key ends
	/// in Reward, not Rewarded, and lookups must use it exactly as written here.
	/// </summary>
	public class ResourceTypes
	{
		public const string NONE = "NONE";


		public const string ScienceTournament_Reward_Science00_Active = "ScienceTournament_Reward_Science00_Active";
		
		public const string ScienceTournament_Reward_Science00_Inactive = "ScienceTournament_Reward_Science00_Inactive";
		
		public const string ScienceTournament_Reward_Science00_Reward = "ScienceTournament_Reward_Science00_Reward";
		
		public const string ScienceTournament_Reward_Science01_Active = "ScienceTournament_Reward_Science01_Active";
		
	}

	public const string NAME = "ScienceTournament";
	public const bool HAS_DOWNLOADED_CONTENT = true;
	private static ScienceTournamentCatalog m_Instance;

	/// <summary>
	/// Key ScienceTournament_Reward_Science00_Active with tag HD maps to
	/// ScienceTournament/HD/ScienceTournament_Reward_Science00_Active_HD.png. Each UD element swaps
	/// HD for UD in all three places.
	/// </summary>
	public static BELTEZA.Catalogs.CatalogElement ScienceTournament_Reward_Science00_Active_HD = new BELTEZA.Catalogs.CatalogElement(true, "ScienceTournament_Reward_Science00_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ScienceTournament/HD/ScienceTournament_Reward_Science00_Active_HD.png");
	
	public static BELTEZA.Catalogs.CatalogElement ScienceTournament_Reward_Science00_Inactive_HD = new BELTEZA.Catalogs.CatalogElement(true, "ScienceTournament_Reward_Science00_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ScienceTournament/HD/ScienceTournament_Reward_Science00_Inactive_HD.png");
	
	public static BELTEZA.Catalogs.CatalogElement ScienceTournament_Reward_Science00_Reward_HD = new BELTEZA.Catalogs.CatalogElement(true, "ScienceTournament_Reward_Science00_Reward", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ScienceTournament/HD/ScienceTournament_Reward_Science00_Reward_HD.png");
	
	public static BELTEZA.Catalogs.CatalogElement ScienceTournament_Reward_Science01_Active_HD = new BELTEZA.Catalogs.CatalogElement(true, "ScienceTournament_Reward_Science01_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ScienceTournament/HD/ScienceTournament_Reward_Science01_Active_HD.png");
	
	public static BELTEZA.Catalogs.CatalogElement ScienceTournament_Reward_Science00_Active_UD = new BELTEZA.Catalogs.CatalogElement(true, "ScienceTournament_Reward_Science00_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ScienceTournament/UD/ScienceTournament_Reward_Science00_Active_UD.png");
	
	public static BELTEZA.Catalogs.CatalogElement ScienceTournament_Reward_Science00_Inactive_UD = new BELTEZA.Catalogs.CatalogElement(true, "ScienceTournament_Reward_Science00_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ScienceTournament/UD/ScienceTournament_Reward_Science00_Inactive_UD.png");
	
	public static BELTEZA.Catalogs.CatalogElement ScienceTournament_Reward_Science00_Reward_UD = new BELTEZA.Catalogs.CatalogElement(true, "ScienceTournament_Reward_Science00_Reward", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ScienceTournament/UD/ScienceTournament_Reward_Science00_Reward_UD.png");
	
	public static BELTEZA.Catalogs.CatalogElement ScienceTournament_Reward_Science01_Active_UD = new BELTEZA.Catalogs.CatalogElement(true, "ScienceTournament_Reward_Science01_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ScienceTournament/UD/ScienceTournament_Reward_Science01_Active_UD.png");
	

	/// <summary>
	/// This array must stay below the eight element fields, because static initializers run in
	/// declaration order. It holds four HD entries followed by the same four keys as UD, and
	/// catalogs returns this same array rather than a copy.
	/// </summary>
	private static BELTEZA.Catalogs.CatalogElement[] m_Catalogs = new CatalogElement[]{ScienceTournament_Reward_Science00_Active_HD, ScienceTournament_Reward_Science00_Inactive_HD, ScienceTournament_Reward_Science00_Reward_HD, ScienceTournament_Reward_Science01_Active_HD, ScienceTournament_Reward_Science00_Active_UD, ScienceTournament_Reward_Science00_Inactive_UD, ScienceTournament_Reward_Science00_Reward_UD, ScienceTournament_Reward_Science01_Active_UD, };

	/// <summary>
	/// Null until OnEnable runs. If several objects of this class are enabled, the last one wins.
	/// </summary>
	public static ScienceTournamentCatalog instance
	{
		get
		{
			return m_Instance;
		}
	}

	/// <summary>
	/// LinkFallbacks runs after instance is set, so an override can use instance.
	/// </summary>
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
			return ScienceTournamentCatalog.NAME;
		}
	}

	public override string bundleName
	{
		get
		{
			// The first read with an empty cache asks the manifest for "ScienceTournament" and
			// stores the answer, and later reads return it directly. BELTEZASettings.instance must
			// exist before that first read.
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
			return ScienceTournamentCatalog.HAS_DOWNLOADED_CONTENT;
		}
	}
}
