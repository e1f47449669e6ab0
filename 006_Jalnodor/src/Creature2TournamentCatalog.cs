/*
 * Lists the Creature2 tournament reward textures as static CatalogElement entries and exposes them
 * through the same ResourceCatalog overrides as the other tournament catalogs. The EagleFrame00
 * reward has Active, Inactive and Rewarded images, while LionFrame00 has a single image, each in
 * an "HD" and a "UD" copy, giving eight entries for four resource types. OnEnable publishes the
 * object through instance and then calls LinkFallbacks, and bundleName is looked up by NAME in the
 * settings' bundle manifest and cached once non-empty.
 */
using UnityEngine;
using BELTEZA.Catalogs;

[System.Serializable]
public class Creature2TournamentCatalog : ResourceCatalog
{
	#region Properties
	public const string NAME = "Creature2Tournament";
	public const bool HAS_DOWNLOADED_CONTENT = true;
	#endregion

	#region Singleton
	/// <summary>
	/// Null until an instance's OnEnable runs; each later enabled instance replaces the earlier
	/// one.
	/// </summary>
	private static Creature2TournamentCatalog m_Instance;
	public static Creature2TournamentCatalog instance
	{
		get{ return m_Instance; }
	}
	#endregion

	#region Resource Catalog CatalogElements
	public static CatalogElement Creature2Tournament_Reward_EagleFrame00_Active_HD = new CatalogElement(true, "Creature2Tournament_Reward_EagleFrame00_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Creature2Tournament/HD/Creature2Tournament_Reward_EagleFrame00_Active_HD.png");
	public static CatalogElement Creature2Tournament_Reward_EagleFrame00_Inactive_HD = new CatalogElement(true, "Creature2Tournament_Reward_EagleFrame00_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Creature2Tournament/HD/Creature2Tournament_Reward_EagleFrame00_Inactive_HD.png");
	public static CatalogElement Creature2Tournament_Reward_EagleFrame00_Rewarded_HD = new CatalogElement(true, "Creature2Tournament_Reward_EagleFrame00_Rewarded", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Creature2Tournament/HD/Creature2Tournament_Reward_EagleFrame00_Rewarded_HD.png");
	/// <summary>
	/// LionFrame00 has no Active, Inactive or Rewarded variants, so its resource type name is the
	/// only one in this catalog without a state suffix.
	/// </summary>
	public static CatalogElement Creature2Tournament_Reward_LionFrame00_HD = new CatalogElement(true, "Creature2Tournament_Reward_LionFrame00", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Creature2Tournament/HD/Creature2Tournament_Reward_LionFrame00_HD.png");
	public static CatalogElement Creature2Tournament_Reward_EagleFrame00_Active_UD = new CatalogElement(true, "Creature2Tournament_Reward_EagleFrame00_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Creature2Tournament/UD/Creature2Tournament_Reward_EagleFrame00_Active_UD.png");
	public static CatalogElement Creature2Tournament_Reward_EagleFrame00_Inactive_UD = new CatalogElement(true, "Creature2Tournament_Reward_EagleFrame00_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Creature2Tournament/UD/Creature2Tournament_Reward_EagleFrame00_Inactive_UD.png");
	public static CatalogElement Creature2Tournament_Reward_EagleFrame00_Rewarded_UD = new CatalogElement(true, "Creature2Tournament_Reward_EagleFrame00_Rewarded", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Creature2Tournament/UD/Creature2Tournament_Reward_EagleFrame00_Rewarded_UD.png");
	public static CatalogElement Creature2Tournament_Reward_LionFrame00_UD = new CatalogElement(true, "Creature2Tournament_Reward_LionFrame00", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Creature2Tournament/UD/Creature2Tournament_Reward_LionFrame00_UD.png");
	#endregion

	#region Resource Catalog Types
	/// <summary>
	/// Each constant except NONE matches the name argument of one HD and one UD entry above.
	/// </summary>
	public class ResourceTypes
	{
		public const string NONE = "NONE";
		public const string Creature2Tournament_Reward_EagleFrame00_Active = "Creature2Tournament_Reward_EagleFrame00_Active";
		public const string Creature2Tournament_Reward_EagleFrame00_Inactive = "Creature2Tournament_Reward_EagleFrame00_Inactive";
		public const string Creature2Tournament_Reward_EagleFrame00_Rewarded = "Creature2Tournament_Reward_EagleFrame00_Rewarded";
		public const string Creature2Tournament_Reward_LionFrame00 = "Creature2Tournament_Reward_LionFrame00";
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
	/// Must stay below the element fields because static initializers run in textual order; the
	/// four HD entries come first, then the four UD entries, in declaration order.
	/// </summary>
	private static CatalogElement[] m_Catalogs = new CatalogElement[]{ Creature2Tournament_Reward_EagleFrame00_Active_HD, Creature2Tournament_Reward_EagleFrame00_Inactive_HD, Creature2Tournament_Reward_EagleFrame00_Rewarded_HD, Creature2Tournament_Reward_LionFrame00_HD, Creature2Tournament_Reward_EagleFrame00_Active_UD, Creature2Tournament_Reward_EagleFrame00_Inactive_UD, Creature2Tournament_Reward_EagleFrame00_Rewarded_UD, Creature2Tournament_Reward_LionFrame00_UD };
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
			// Null or empty results are not kept, so the manifest is asked again on the next read.
			if(string.IsNullOrEmpty(m_BundleName))
			{
				m_BundleName = BELTEZA.BELTEZASettings.instance.bundleManifest.GetBundleNameForCatalog(catalogName);
			}
			return m_BundleName;
		}
	}

	public override bool hasDownloadedContent
	{
		// Returns the literal true, which matches HAS_DOWNLOADED_CONTENT without reading it.
		get{ return true; }
	}
	#endregion
}
