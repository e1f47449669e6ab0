/*
 * Declares the Crystal2 tournament catalog, whose only resource type is the VipCrystal01 Active
 * image, held as one "HD" and one "UD" CatalogElement. OnEnable publishes instance and calls
 * LinkFallbacks, and bundleName is fetched from the settings' bundle manifest by NAME and cached
 * once non-empty.
 */
using UnityEngine;
using BELTEZA.Catalogs;

[System.Serializable]
public class Crystal2TournamentCatalog : ResourceCatalog
{
	#region Properties
	public const string NAME = "Crystal2Tournament";
	public const bool HAS_DOWNLOADED_CONTENT = true;
	#endregion

	#region Singleton
	private static Crystal2TournamentCatalog m_Instance;
	public static Crystal2TournamentCatalog instance
	{
		get{ return m_Instance; }
	}
	#endregion

	#region Resource Catalog CatalogElements
	/// <summary>
	/// Unlike CrystalTournament, there are no Inactive or Rewarded entries here; only the Active
	/// name has elements.
	/// </summary>
	public static CatalogElement Crystal2Tournament_Reward_VipCrystal01_Active_HD = new CatalogElement(true, "Crystal2Tournament_Reward_VipCrystal01_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Crystal2Tournament/HD/Crystal2Tournament_Reward_VipCrystal01_Active_HD.png");
	public static CatalogElement Crystal2Tournament_Reward_VipCrystal01_Active_UD = new CatalogElement(true, "Crystal2Tournament_Reward_VipCrystal01_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Crystal2Tournament/UD/Crystal2Tournament_Reward_VipCrystal01_Active_UD.png");
	#endregion

	#region Resource Catalog Types
	public class ResourceTypes
	{
		public const string NONE = "NONE";
		public const string Crystal2Tournament_Reward_VipCrystal01_Active = "Crystal2Tournament_Reward_VipCrystal01_Active";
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
	protected virtual void LinkFallbacks()
	{

	}

	/// <summary>
	/// Declared after both element fields so they are already assigned when the static initializer
	/// builds this two-entry array.
	/// </summary>
	private static CatalogElement[] m_Catalogs = new CatalogElement[]{ Crystal2Tournament_Reward_VipCrystal01_Active_HD, Crystal2Tournament_Reward_VipCrystal01_Active_UD };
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
			if(string.IsNullOrEmpty(m_BundleName))
			{
				m_BundleName = BELTEZA.BELTEZASettings.instance.bundleManifest.GetBundleNameForCatalog(catalogName);
			}
			return m_BundleName;
		}
	}

	public override bool hasDownloadedContent
	{
		// Literal true, kept equal to HAS_DOWNLOADED_CONTENT by hand.
		get{ return true; }
	}
	#endregion
}
