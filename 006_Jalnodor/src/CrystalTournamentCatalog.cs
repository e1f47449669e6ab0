/*
 * Lists the CrystalTournament reward textures: one VipCrystal01 image in Active, Inactive and
 * Rewarded states, each as an "HD" and a "UD" CatalogElement, six entries in all. They are exposed
 * through the catalogs override, with catalogName returning NAME and bundleName resolving the
 * bundle from the settings' bundle manifest on first use. OnEnable makes the enabled object the
 * static instance and then calls LinkFallbacks, which does nothing here.
 */
using UnityEngine;
using BELTEZA.Catalogs;

[System.Serializable]
public class CrystalTournamentCatalog : ResourceCatalog
{
	#region Properties
	public const string NAME = "CrystalTournament";
	public const bool HAS_DOWNLOADED_CONTENT = true;
	#endregion

	#region Singleton
	/// <summary>
	/// Shared by all instances and overwritten by each OnEnable, so it holds the most recently
	/// enabled one, or null before any.
	/// </summary>
	private static CrystalTournamentCatalog m_Instance;
	public static CrystalTournamentCatalog instance
	{
		get{ return m_Instance; }
	}
	#endregion

	#region Resource Catalog CatalogElements
	public static CatalogElement CrystalTournament_Reward_VipCrystal01_Active_HD = new CatalogElement(true, "CrystalTournament_Reward_VipCrystal01_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CrystalTournament/HD/CrystalTournament_Reward_VipCrystal01_Active_HD.png");
	public static CatalogElement CrystalTournament_Reward_VipCrystal01_Inactive_HD = new CatalogElement(true, "CrystalTournament_Reward_VipCrystal01_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CrystalTournament/HD/CrystalTournament_Reward_VipCrystal01_Inactive_HD.png");
	public static CatalogElement CrystalTournament_Reward_VipCrystal01_Rewarded_HD = new CatalogElement(true, "CrystalTournament_Reward_VipCrystal01_Rewarded", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CrystalTournament/HD/CrystalTournament_Reward_VipCrystal01_Rewarded_HD.png");
	public static CatalogElement CrystalTournament_Reward_VipCrystal01_Active_UD = new CatalogElement(true, "CrystalTournament_Reward_VipCrystal01_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CrystalTournament/UD/CrystalTournament_Reward_VipCrystal01_Active_UD.png");
	public static CatalogElement CrystalTournament_Reward_VipCrystal01_Inactive_UD = new CatalogElement(true, "CrystalTournament_Reward_VipCrystal01_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CrystalTournament/UD/CrystalTournament_Reward_VipCrystal01_Inactive_UD.png");
	public static CatalogElement CrystalTournament_Reward_VipCrystal01_Rewarded_UD = new CatalogElement(true, "CrystalTournament_Reward_VipCrystal01_Rewarded", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CrystalTournament/UD/CrystalTournament_Reward_VipCrystal01_Rewarded_UD.png");
	#endregion

	#region Resource Catalog Types
	public class ResourceTypes
	{
		/// <summary>
		/// NONE has no element; the other three constants equal the name arguments of the HD and UD
		/// entries above.
		/// </summary>
		public const string NONE = "NONE";
		public const string CrystalTournament_Reward_VipCrystal01_Active = "CrystalTournament_Reward_VipCrystal01_Active";
		public const string CrystalTournament_Reward_VipCrystal01_Inactive = "CrystalTournament_Reward_VipCrystal01_Inactive";
		public const string CrystalTournament_Reward_VipCrystal01_Rewarded = "CrystalTournament_Reward_VipCrystal01_Rewarded";
	}
	#endregion

	#region Monobehaviours
	protected virtual void OnEnable()
	{
		m_Instance = this;
		LinkFallbacks();
	}
	#endregion

	#region ResourceCatalog Implementation
	/// <summary>
	/// Empty hook that OnEnable calls after instance is set; being virtual, a subclass can override
	/// it.
	/// </summary>
	protected virtual void LinkFallbacks()
	{

	}

	/// <summary>
	/// Order follows the declarations, three HD entries then three UD entries; this line must stay
	/// after the element fields since static initializers run top to bottom.
	/// </summary>
	private static CatalogElement[] m_Catalogs = new CatalogElement[]{ CrystalTournament_Reward_VipCrystal01_Active_HD, CrystalTournament_Reward_VipCrystal01_Inactive_HD, CrystalTournament_Reward_VipCrystal01_Rewarded_HD, CrystalTournament_Reward_VipCrystal01_Active_UD, CrystalTournament_Reward_VipCrystal01_Inactive_UD, CrystalTournament_Reward_VipCrystal01_Rewarded_UD };
	public override CatalogElement[] catalogs
	{
		get{ return m_Catalogs; }
	}

	public override string catalogName
	{
		get{ return NAME; }
	}

	public override string bundleName
	{
		get
		{
			// Lookup goes through BELTEZASettings, so it fails if settings are not yet available.
			if(string.IsNullOrEmpty(m_BundleName))
			{
				m_BundleName = BELTEZA.BELTEZASettings.instance.bundleManifest.GetBundleNameForCatalog(catalogName);
			}
			// A null or empty manifest result is returned as is and, failing the check, is looked
			// up again on the next read.
			return m_BundleName;
		}
	}

	public override bool hasDownloadedContent
	{
		// Returns the literal rather than HAS_DOWNLOADED_CONTENT; the two agree only while both
		// are edited together.
		get{ return true; }
	}
	#endregion
}
