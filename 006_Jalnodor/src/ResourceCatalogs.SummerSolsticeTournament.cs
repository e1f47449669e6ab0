/*
 * Declares a catalog of 11 texture resources for the summer solstice tournament, each in an HD and
 * a UD variant, and hands them to the ResourceCatalog base through overridden properties. The
 * nested ResourceTypes constants are the keys. Each static CatalogElement pairs one key with a
 * variant name and an asset path, and m_Catalogs gathers all 22 elements for the catalogs
 * property. OnEnable stores the enabled object in a static slot read by instance, then calls
 * LinkFallbacks. The catalog name drives the bundle lookup in bundleName, which runs on first
 * access and keeps a non-empty result.
 */
using UnityEngine;
using BELTEZA.Catalogs;
#region SummerSolsticeTournamentCatalog
[System.Serializable]
public class SummerSolsticeTournamentCatalog : ResourceCatalog
{
	/// <summary>
	/// Returned by catalogName and passed to the bundle manifest lookup in bundleName, so changing
	/// it changes which bundle name is resolved.
	/// </summary>
	public const string NAME = "SummerSolsticeTournament";
	/// <summary>
	/// Returned by hasDownloadedContent. As a const, it is compiled into any caller in another
	/// assembly that reads it directly, so those callers must be rebuilt after a change.
	/// </summary>
	public const bool HAS_DOWNLOADED_CONTENT = true;
	/// <summary>
	/// Keys for the resources in this catalog. Every key except NONE matches the second argument of
	/// exactly two CatalogElement fields below, one HD and one UD.
	/// </summary>
	public class ResourceTypes
	{
		/// <summary>
		/// NONE has no CatalogElement, so it names no asset in this catalog.
		/// </summary>
		public const string NONE = "NONE";
		/// <summary>
		/// Solstice00 and Solstice01 each have three state keys (Active, Inactive, Rewarded), while
		/// the unnumbered Solstice entry below has only Active and Inactive.
		/// </summary>
		public const string SummerSolsticeTournament_Reward_Solstice00_Active = "SummerSolsticeTournament_Reward_Solstice00_Active";
		public const string SummerSolsticeTournament_Reward_Solstice00_Inactive = "SummerSolsticeTournament_Reward_Solstice00_Inactive";
		public const string SummerSolsticeTournament_Reward_Solstice00_Rewarded = "SummerSolsticeTournament_Reward_Solstice00_Rewarded";
		public const string SummerSolsticeTournament_Reward_Solstice01_Active = "SummerSolsticeTournament_Reward_Solstice01_Active";
		public const string SummerSolsticeTournament_Reward_Solstice01_Inactive = "SummerSolsticeTournament_Reward_Solstice01_Inactive";
		public const string SummerSolsticeTournament_Reward_Solstice01_Rewarded = "SummerSolsticeTournament_Reward_Solstice01_Rewarded";
		public const string SummerSolsticeTournament_Reward_Solstice_Active = "SummerSolsticeTournament_Reward_Solstice_Active";
		public const string SummerSolsticeTournament_Reward_Solstice_Inactive = "SummerSolsticeTournament_Reward_Solstice_Inactive";
		/// <summary>
		/// Three numbered images, 00 to 02, each with a single key and no state suffix.
		/// </summary>
		public const string SummerSolsticeTournament_SummerSolstice_00 = "SummerSolsticeTournament_SummerSolstice_00";
		public const string SummerSolsticeTournament_SummerSolstice_01 = "SummerSolsticeTournament_SummerSolstice_01";
		public const string SummerSolsticeTournament_SummerSolstice_02 = "SummerSolsticeTournament_SummerSolstice_02";
	}
	/// <summary>
	/// Set only by OnEnable. It stays null until an instance is enabled, and if several are enabled
	/// it holds whichever ran OnEnable last.
	/// </summary>
	private static SummerSolsticeTournamentCatalog m_Instance;
	
	/// <summary>
	/// Each element takes true, the resource key, the variant name and the asset path. The path
	/// puts the file in a folder named for the variant, and the file name is the key plus _HD.png:
	/// key SummerSolsticeTournament_Reward_Solstice00_Active gives file
	/// SummerSolsticeTournament_Reward_Solstice00_Active_HD.png. The HD block lists the keys in the
	/// same order as ResourceTypes.
	/// </summary>
	public static CatalogElement SummerSolsticeTournament_Reward_Solstice00_Active_HD = new CatalogElement(true, "SummerSolsticeTournament_Reward_Solstice00_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/SummerSolsticeTournament/HD/SummerSolsticeTournament_Reward_Solstice00_Active_HD.png");
	public static CatalogElement SummerSolsticeTournament_Reward_Solstice00_Inactive_HD = new CatalogElement(true, "SummerSolsticeTournament_Reward_Solstice00_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/SummerSolsticeTournament/HD/SummerSolsticeTournament_Reward_Solstice00_Inactive_HD.png");
	public static CatalogElement SummerSolsticeTournament_Reward_Solstice00_Rewarded_HD = new CatalogElement(true, "SummerSolsticeTournament_Reward_Solstice00_Rewarded", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/SummerSolsticeTournament/HD/SummerSolsticeTournament_Reward_Solstice00_Rewarded_HD.png");
	public static CatalogElement SummerSolsticeTournament_Reward_Solstice01_Active_HD = new CatalogElement(true, "SummerSolsticeTournament_Reward_Solstice01_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/SummerSolsticeTournament/HD/SummerSolsticeTournament_Reward_Solstice01_Active_HD.png");
	public static CatalogElement SummerSolsticeTournament_Reward_Solstice01_Inactive_HD = new CatalogElement(true, "SummerSolsticeTournament_Reward_Solstice01_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/SummerSolsticeTournament/HD/SummerSolsticeTournament_Reward_Solstice01_Inactive_HD.png");
	public static CatalogElement SummerSolsticeTournament_Reward_Solstice01_Rewarded_HD = new CatalogElement(true, "SummerSolsticeTournament_Reward_Solstice01_Rewarded", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/SummerSolsticeTournament/HD/SummerSolsticeTournament_Reward_Solstice01_Rewarded_HD.png");
	public static CatalogElement SummerSolsticeTournament_Reward_Solstice_Active_HD = new CatalogElement(true, "SummerSolsticeTournament_Reward_Solstice_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/SummerSolsticeTournament/HD/SummerSolsticeTournament_Reward_Solstice_Active_HD.png");
	public static CatalogElement SummerSolsticeTournament_Reward_Solstice_Inactive_HD = new CatalogElement(true, "SummerSolsticeTournament_Reward_Solstice_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/SummerSolsticeTournament/HD/SummerSolsticeTournament_Reward_Solstice_Inactive_HD.png");
	public static CatalogElement SummerSolsticeTournament_SummerSolstice_00_HD = new CatalogElement(true, "SummerSolsticeTournament_SummerSolstice_00", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/SummerSolsticeTournament/HD/SummerSolsticeTournament_SummerSolstice_00_HD.png");
	public static CatalogElement SummerSolsticeTournament_SummerSolstice_01_HD = new CatalogElement(true, "SummerSolsticeTournament_SummerSolstice_01", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/SummerSolsticeTournament/HD/SummerSolsticeTournament_SummerSolstice_01_HD.png");
	public static CatalogElement SummerSolsticeTournament_SummerSolstice_02_HD = new CatalogElement(true, "SummerSolsticeTournament_SummerSolstice_02", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/SummerSolsticeTournament/HD/SummerSolsticeTournament_SummerSolstice_02_HD.png");
	/// <summary>
	/// The UD block repeats the 11 keys in the same order. Only the variant argument and the folder
	/// and suffix of the path change to UD.
	/// </summary>
	public static CatalogElement SummerSolsticeTournament_Reward_Solstice00_Active_UD = new CatalogElement(true, "SummerSolsticeTournament_Reward_Solstice00_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/SummerSolsticeTournament/UD/SummerSolsticeTournament_Reward_Solstice00_Active_UD.png");
	public static CatalogElement SummerSolsticeTournament_Reward_Solstice00_Inactive_UD = new CatalogElement(true, "SummerSolsticeTournament_Reward_Solstice00_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/SummerSolsticeTournament/UD/SummerSolsticeTournament_Reward_Solstice00_Inactive_UD.png");
	public static CatalogElement SummerSolsticeTournament_Reward_Solstice00_Rewarded_UD = new CatalogElement(true, "SummerSolsticeTournament_Reward_Solstice00_Rewarded", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/SummerSolsticeTournament/UD/SummerSolsticeTournament_Reward_Solstice00_Rewarded_UD.png");
	public static CatalogElement SummerSolsticeTournament_Reward_Solstice01_Active_UD = new CatalogElement(true, "SummerSolsticeTournament_Reward_Solstice01_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/SummerSolsticeTournament/UD/SummerSolsticeTournament_Reward_Solstice01_Active_UD.png");
	public static CatalogElement SummerSolsticeTournament_Reward_Solstice01_Inactive_UD = new CatalogElement(true, "SummerSolsticeTournament_Reward_Solstice01_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/SummerSolsticeTournament/UD/SummerSolsticeTournament_Reward_Solstice01_Inactive_UD.png");
	public static CatalogElement SummerSolsticeTournament_Reward_Solstice01_Rewarded_UD = new CatalogElement(true, "SummerSolsticeTournament_Reward_Solstice01_Rewarded", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/SummerSolsticeTournament/UD/SummerSolsticeTournament_Reward_Solstice01_Rewarded_UD.png");
	public static CatalogElement SummerSolsticeTournament_Reward_Solstice_Active_UD = new CatalogElement(true, "SummerSolsticeTournament_Reward_Solstice_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/SummerSolsticeTournament/UD/SummerSolsticeTournament_Reward_Solstice_Active_UD.png");
	public static CatalogElement SummerSolsticeTournament_Reward_Solstice_Inactive_UD = new CatalogElement(true, "SummerSolsticeTournament_Reward_Solstice_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/SummerSolsticeTournament/UD/SummerSolsticeTournament_Reward_Solstice_Inactive_UD.png");
	public static CatalogElement SummerSolsticeTournament_SummerSolstice_00_UD = new CatalogElement(true, "SummerSolsticeTournament_SummerSolstice_00", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/SummerSolsticeTournament/UD/SummerSolsticeTournament_SummerSolstice_00_UD.png");
	public static CatalogElement SummerSolsticeTournament_SummerSolstice_01_UD = new CatalogElement(true, "SummerSolsticeTournament_SummerSolstice_01", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/SummerSolsticeTournament/UD/SummerSolsticeTournament_SummerSolstice_01_UD.png");
	public static CatalogElement SummerSolsticeTournament_SummerSolstice_02_UD = new CatalogElement(true, "SummerSolsticeTournament_SummerSolstice_02", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/SummerSolsticeTournament/UD/SummerSolsticeTournament_SummerSolstice_02_UD.png");

	/// <summary>
	/// C# runs static field initializers in textual order, so this array must stay below the
	/// element fields; declared above them, it would capture 22 null entries. It takes the
	/// references at type initialization, so reassigning a public element field later does not
	/// change this array. The order is 11 HD elements, then 11 UD elements. A new resource needs
	/// one key, two elements and two entries here.
	/// </summary>
	private static CatalogElement[] m_Catalogs = new CatalogElement[]{SummerSolsticeTournament_Reward_Solstice00_Active_HD
,SummerSolsticeTournament_Reward_Solstice00_Inactive_HD
,SummerSolsticeTournament_Reward_Solstice00_Rewarded_HD
,SummerSolsticeTournament_Reward_Solstice01_Active_HD
,SummerSolsticeTournament_Reward_Solstice01_Inactive_HD
,SummerSolsticeTournament_Reward_Solstice01_Rewarded_HD
,SummerSolsticeTournament_Reward_Solstice_Active_HD
,SummerSolsticeTournament_Reward_Solstice_Inactive_HD
,SummerSolsticeTournament_SummerSolstice_00_HD
,SummerSolsticeTournament_SummerSolstice_01_HD
,SummerSolsticeTournament_SummerSolstice_02_HD
			,SummerSolsticeTournament_Reward_Solstice00_Active_UD
,SummerSolsticeTournament_Reward_Solstice00_Inactive_UD
,SummerSolsticeTournament_Reward_Solstice00_Rewarded_UD
,SummerSolsticeTournament_Reward_Solstice01_Active_UD
,SummerSolsticeTournament_Reward_Solstice01_Inactive_UD
,SummerSolsticeTournament_Reward_Solstice01_Rewarded_UD
,SummerSolsticeTournament_Reward_Solstice_Active_UD
,SummerSolsticeTournament_Reward_Solstice_Inactive_UD
,SummerSolsticeTournament_SummerSolstice_00_UD
,SummerSolsticeTournament_SummerSolstice_01_UD
,SummerSolsticeTournament_SummerSolstice_02_UD
};
	
	/// <summary>
	/// Returns null until OnEnable has run on some instance.
	/// </summary>
	public static SummerSolsticeTournamentCatalog instance { get { return m_Instance; } }
	
	/// <summary>
	/// Publishes this object as the static instance before calling LinkFallbacks, so an override of
	/// LinkFallbacks can already read instance.
	/// </summary>
	protected virtual void OnEnable()
	{
		m_Instance = this;
		LinkFallbacks();
	}

	/// <summary>
	/// Empty here. It is virtual so a derived catalog can override it, and OnEnable calls it on
	/// every enable.
	/// </summary>
	protected virtual void LinkFallbacks()
	{
	}

	/// <summary>
	/// Returns the shared static array itself. Every instance reports the same 22 elements, and a
	/// write to a slot of the returned array is seen by all of them.
	/// </summary>
	public override CatalogElement[] catalogs         { get { return m_Catalogs; } }
	public override string catalogName                { get { return NAME; } }
	/// <summary>
	/// The bundle name is looked up once and then cached. An empty or null result is not cached, so
	/// the lookup repeats on each access. BELTEZASettings.instance and its bundleManifest must exist
	/// before the first access.
	/// </summary>
	public override string bundleName                 { get { if(string.IsNullOrEmpty(m_BundleName)) { m_BundleName = BELTEZA.BELTEZASettings.instance.bundleManifest.GetBundleNameForCatalog(catalogName); } return m_BundleName; } }
	/// <summary>
	/// True for this catalog, through the HAS_DOWNLOADED_CONTENT constant.
	/// </summary>
	public override bool hasDownloadedContent         { get { return HAS_DOWNLOADED_CONTENT; } }
}
#endregion
