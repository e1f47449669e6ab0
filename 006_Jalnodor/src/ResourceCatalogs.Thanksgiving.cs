/*
 * Declares a catalog of 17 texture resources for a Thanksgiving event, each in an HD and a UD
 * variant, behind the overridden properties of the ResourceCatalog base. ResourceTypes holds the
 * keys. Each static CatalogElement binds one key to a variant and an asset path, and m_Catalogs
 * collects all 34 elements for the catalogs property. Enabling an instance makes it the static
 * instance, then runs LinkFallbacks. bundleName resolves the bundle from the catalog name on first
 * access and keeps a non-empty result.
 */
using UnityEngine;
using BELTEZA.Catalogs;
#region ThanksgivingCatalog
[System.Serializable]
public class ThanksgivingCatalog : ResourceCatalog
{
	/// <summary>
	/// Used as catalogName and as the key for the bundle manifest lookup, so it decides which
	/// bundle name bundleName resolves.
	/// </summary>
	public const string NAME = "Thanksgiving";
	/// <summary>
	/// Returned by hasDownloadedContent. Being a const, its value is copied into callers in other
	/// assemblies that read it directly, so those callers must be rebuilt if it changes.
	/// </summary>
	public const bool HAS_DOWNLOADED_CONTENT = true;
	/// <summary>
	/// Keys for this catalog's resources. Each key except NONE is the second argument of exactly
	/// two CatalogElement fields below, one for HD and one for UD.
	/// </summary>
	public class ResourceTypes
	{
		/// <summary>
		/// NONE has no CatalogElement, so it names no asset here.
		/// </summary>
		public const string NONE = "NONE";
		/// <summary>
		/// Background, ButtonIcon and GameModes are single images with no state suffix. Background
		/// is the only .jpg file in this catalog; all other files are .png.
		/// </summary>
		public const string Thanksgiving_Background = "Thanksgiving_Background";
		public const string Thanksgiving_ButtonIcon = "Thanksgiving_ButtonIcon";
		public const string Thanksgiving_GameModes = "Thanksgiving_GameModes";
		/// <summary>
		/// Thanksgiving00, 01 and 02 each come in Active, Inactive and Rewarded states, nine keys
		/// in all.
		/// </summary>
		public const string Thanksgiving_Reward_Thanksgiving00_Active = "Thanksgiving_Reward_Thanksgiving00_Active";
		public const string Thanksgiving_Reward_Thanksgiving00_Inactive = "Thanksgiving_Reward_Thanksgiving00_Inactive";
		public const string Thanksgiving_Reward_Thanksgiving00_Rewarded = "Thanksgiving_Reward_Thanksgiving00_Rewarded";
		public const string Thanksgiving_Reward_Thanksgiving01_Active = "Thanksgiving_Reward_Thanksgiving01_Active";
		public const string Thanksgiving_Reward_Thanksgiving01_Inactive = "Thanksgiving_Reward_Thanksgiving01_Inactive";
		public const string Thanksgiving_Reward_Thanksgiving01_Rewarded = "Thanksgiving_Reward_Thanksgiving01_Rewarded";
		public const string Thanksgiving_Reward_Thanksgiving02_Active = "Thanksgiving_Reward_Thanksgiving02_Active";
		public const string Thanksgiving_Reward_Thanksgiving02_Inactive = "Thanksgiving_Reward_Thanksgiving02_Inactive";
		public const string Thanksgiving_Reward_Thanksgiving02_Rewarded = "Thanksgiving_Reward_Thanksgiving02_Rewarded";
		/// <summary>
		/// Tiers 1 to 3 have only an Active key. Tier 4 has an extra Mystery part in its name and
		/// has both Active and Inactive keys, so the tier keys do not share one naming pattern.
		/// </summary>
		public const string Thanksgiving_Tier1_Active = "Thanksgiving_Tier1_Active";
		public const string Thanksgiving_Tier2_Active = "Thanksgiving_Tier2_Active";
		public const string Thanksgiving_Tier3_Active = "Thanksgiving_Tier3_Active";
		public const string Thanksgiving_Tier4_Mystery_Active = "Thanksgiving_Tier4_Mystery_Active";
		public const string Thanksgiving_Tier4_Mystery_Inactive = "Thanksgiving_Tier4_Mystery_Inactive";
	}
	/// <summary>
	/// Written only in OnEnable. It is null before any instance is enabled, and with several
	/// enabled instances it holds the one that ran OnEnable last.
	/// </summary>
	private static ThanksgivingCatalog m_Instance;
	
	/// <summary>
	/// Each element takes true, the resource key, the variant name and the asset path. The path
	/// uses a folder named for the variant and a file name made of the key plus the variant suffix:
	/// Thanksgiving_Background with HD maps to Thanksgiving_Background_HD.jpg in the HD folder. The
	/// HD block follows the order of ResourceTypes.
	/// </summary>
	public static CatalogElement Thanksgiving_Background_HD = new CatalogElement(true, "Thanksgiving_Background", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Thanksgiving/HD/Thanksgiving_Background_HD.jpg");
	public static CatalogElement Thanksgiving_ButtonIcon_HD = new CatalogElement(true, "Thanksgiving_ButtonIcon", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Thanksgiving/HD/Thanksgiving_ButtonIcon_HD.png");
	public static CatalogElement Thanksgiving_GameModes_HD = new CatalogElement(true, "Thanksgiving_GameModes", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Thanksgiving/HD/Thanksgiving_GameModes_HD.png");
	public static CatalogElement Thanksgiving_Reward_Thanksgiving00_Active_HD = new CatalogElement(true, "Thanksgiving_Reward_Thanksgiving00_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Thanksgiving/HD/Thanksgiving_Reward_Thanksgiving00_Active_HD.png");
	public static CatalogElement Thanksgiving_Reward_Thanksgiving00_Inactive_HD = new CatalogElement(true, "Thanksgiving_Reward_Thanksgiving00_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Thanksgiving/HD/Thanksgiving_Reward_Thanksgiving00_Inactive_HD.png");
	public static CatalogElement Thanksgiving_Reward_Thanksgiving00_Rewarded_HD = new CatalogElement(true, "Thanksgiving_Reward_Thanksgiving00_Rewarded", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Thanksgiving/HD/Thanksgiving_Reward_Thanksgiving00_Rewarded_HD.png");
	public static CatalogElement Thanksgiving_Reward_Thanksgiving01_Active_HD = new CatalogElement(true, "Thanksgiving_Reward_Thanksgiving01_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Thanksgiving/HD/Thanksgiving_Reward_Thanksgiving01_Active_HD.png");
	public static CatalogElement Thanksgiving_Reward_Thanksgiving01_Inactive_HD = new CatalogElement(true, "Thanksgiving_Reward_Thanksgiving01_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Thanksgiving/HD/Thanksgiving_Reward_Thanksgiving01_Inactive_HD.png");
	public static CatalogElement Thanksgiving_Reward_Thanksgiving01_Rewarded_HD = new CatalogElement(true, "Thanksgiving_Reward_Thanksgiving01_Rewarded", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Thanksgiving/HD/Thanksgiving_Reward_Thanksgiving01_Rewarded_HD.png");
	public static CatalogElement Thanksgiving_Reward_Thanksgiving02_Active_HD = new CatalogElement(true, "Thanksgiving_Reward_Thanksgiving02_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Thanksgiving/HD/Thanksgiving_Reward_Thanksgiving02_Active_HD.png");
	public static CatalogElement Thanksgiving_Reward_Thanksgiving02_Inactive_HD = new CatalogElement(true, "Thanksgiving_Reward_Thanksgiving02_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Thanksgiving/HD/Thanksgiving_Reward_Thanksgiving02_Inactive_HD.png");
	public static CatalogElement Thanksgiving_Reward_Thanksgiving02_Rewarded_HD = new CatalogElement(true, "Thanksgiving_Reward_Thanksgiving02_Rewarded", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Thanksgiving/HD/Thanksgiving_Reward_Thanksgiving02_Rewarded_HD.png");
	public static CatalogElement Thanksgiving_Tier1_Active_HD = new CatalogElement(true, "Thanksgiving_Tier1_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Thanksgiving/HD/Thanksgiving_Tier1_Active_HD.png");
	public static CatalogElement Thanksgiving_Tier2_Active_HD = new CatalogElement(true, "Thanksgiving_Tier2_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Thanksgiving/HD/Thanksgiving_Tier2_Active_HD.png");
	public static CatalogElement Thanksgiving_Tier3_Active_HD = new CatalogElement(true, "Thanksgiving_Tier3_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Thanksgiving/HD/Thanksgiving_Tier3_Active_HD.png");
	public static CatalogElement Thanksgiving_Tier4_Mystery_Active_HD = new CatalogElement(true, "Thanksgiving_Tier4_Mystery_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Thanksgiving/HD/Thanksgiving_Tier4_Mystery_Active_HD.png");
	public static CatalogElement Thanksgiving_Tier4_Mystery_Inactive_HD = new CatalogElement(true, "Thanksgiving_Tier4_Mystery_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Thanksgiving/HD/Thanksgiving_Tier4_Mystery_Inactive_HD.png");
	/// <summary>
	/// The UD block repeats all 17 keys in the same order, changing only the variant argument and
	/// the folder and suffix of the path. Background keeps the .jpg extension here too.
	/// </summary>
	public static CatalogElement Thanksgiving_Background_UD = new CatalogElement(true, "Thanksgiving_Background", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Thanksgiving/UD/Thanksgiving_Background_UD.jpg");
	public static CatalogElement Thanksgiving_ButtonIcon_UD = new CatalogElement(true, "Thanksgiving_ButtonIcon", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Thanksgiving/UD/Thanksgiving_ButtonIcon_UD.png");
	public static CatalogElement Thanksgiving_GameModes_UD = new CatalogElement(true, "Thanksgiving_GameModes", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Thanksgiving/UD/Thanksgiving_GameModes_UD.png");
	public static CatalogElement Thanksgiving_Reward_Thanksgiving00_Active_UD = new CatalogElement(true, "Thanksgiving_Reward_Thanksgiving00_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Thanksgiving/UD/Thanksgiving_Reward_Thanksgiving00_Active_UD.png");
	public static CatalogElement Thanksgiving_Reward_Thanksgiving00_Inactive_UD = new CatalogElement(true, "Thanksgiving_Reward_Thanksgiving00_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Thanksgiving/UD/Thanksgiving_Reward_Thanksgiving00_Inactive_UD.png");
	public static CatalogElement Thanksgiving_Reward_Thanksgiving00_Rewarded_UD = new CatalogElement(true, "Thanksgiving_Reward_Thanksgiving00_Rewarded", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Thanksgiving/UD/Thanksgiving_Reward_Thanksgiving00_Rewarded_UD.png");
	public static CatalogElement Thanksgiving_Reward_Thanksgiving01_Active_UD = new CatalogElement(true, "Thanksgiving_Reward_Thanksgiving01_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Thanksgiving/UD/Thanksgiving_Reward_Thanksgiving01_Active_UD.png");
	public static CatalogElement Thanksgiving_Reward_Thanksgiving01_Inactive_UD = new CatalogElement(true, "Thanksgiving_Reward_Thanksgiving01_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Thanksgiving/UD/Thanksgiving_Reward_Thanksgiving01_Inactive_UD.png");
	public static CatalogElement Thanksgiving_Reward_Thanksgiving01_Rewarded_UD = new CatalogElement(true, "Thanksgiving_Reward_Thanksgiving01_Rewarded", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Thanksgiving/UD/Thanksgiving_Reward_Thanksgiving01_Rewarded_UD.png");
	public static CatalogElement Thanksgiving_Reward_Thanksgiving02_Active_UD = new CatalogElement(true, "Thanksgiving_Reward_Thanksgiving02_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Thanksgiving/UD/Thanksgiving_Reward_Thanksgiving02_Active_UD.png");
	public static CatalogElement Thanksgiving_Reward_Thanksgiving02_Inactive_UD = new CatalogElement(true, "Thanksgiving_Reward_Thanksgiving02_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Thanksgiving/UD/Thanksgiving_Reward_Thanksgiving02_Inactive_UD.png");
	public static CatalogElement Thanksgiving_Reward_Thanksgiving02_Rewarded_UD = new CatalogElement(true, "Thanksgiving_Reward_Thanksgiving02_Rewarded", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Thanksgiving/UD/Thanksgiving_Reward_Thanksgiving02_Rewarded_UD.png");
	public static CatalogElement Thanksgiving_Tier1_Active_UD = new CatalogElement(true, "Thanksgiving_Tier1_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Thanksgiving/UD/Thanksgiving_Tier1_Active_UD.png");
	public static CatalogElement Thanksgiving_Tier2_Active_UD = new CatalogElement(true, "Thanksgiving_Tier2_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Thanksgiving/UD/Thanksgiving_Tier2_Active_UD.png");
	public static CatalogElement Thanksgiving_Tier3_Active_UD = new CatalogElement(true, "Thanksgiving_Tier3_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Thanksgiving/UD/Thanksgiving_Tier3_Active_UD.png");
	public static CatalogElement Thanksgiving_Tier4_Mystery_Active_UD = new CatalogElement(true, "Thanksgiving_Tier4_Mystery_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Thanksgiving/UD/Thanksgiving_Tier4_Mystery_Active_UD.png");
	public static CatalogElement Thanksgiving_Tier4_Mystery_Inactive_UD = new CatalogElement(true, "Thanksgiving_Tier4_Mystery_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Thanksgiving/UD/Thanksgiving_Tier4_Mystery_Inactive_UD.png");

	/// <summary>
	/// Static initializers run in textual order, so this array must stay below the 34 element
	/// fields, or it would hold nulls. It keeps the references taken at type initialization, so
	/// reassigning one of the public element fields later leaves this array unchanged. Entries run
	/// 17 HD, then 17 UD, in matching order. A new resource needs one key, two elements and two
	/// entries here.
	/// </summary>
	private static CatalogElement[] m_Catalogs = new CatalogElement[]{Thanksgiving_Background_HD
,Thanksgiving_ButtonIcon_HD
,Thanksgiving_GameModes_HD
,Thanksgiving_Reward_Thanksgiving00_Active_HD
,Thanksgiving_Reward_Thanksgiving00_Inactive_HD
,Thanksgiving_Reward_Thanksgiving00_Rewarded_HD
,Thanksgiving_Reward_Thanksgiving01_Active_HD
,Thanksgiving_Reward_Thanksgiving01_Inactive_HD
,Thanksgiving_Reward_Thanksgiving01_Rewarded_HD
,Thanksgiving_Reward_Thanksgiving02_Active_HD
,Thanksgiving_Reward_Thanksgiving02_Inactive_HD
,Thanksgiving_Reward_Thanksgiving02_Rewarded_HD
,Thanksgiving_Tier1_Active_HD
,Thanksgiving_Tier2_Active_HD
,Thanksgiving_Tier3_Active_HD
,Thanksgiving_Tier4_Mystery_Active_HD
,Thanksgiving_Tier4_Mystery_Inactive_HD
			,Thanksgiving_Background_UD
,Thanksgiving_ButtonIcon_UD
,Thanksgiving_GameModes_UD
,Thanksgiving_Reward_Thanksgiving00_Active_UD
,Thanksgiving_Reward_Thanksgiving00_Inactive_UD
,Thanksgiving_Reward_Thanksgiving00_Rewarded_UD
,Thanksgiving_Reward_Thanksgiving01_Active_UD
,Thanksgiving_Reward_Thanksgiving01_Inactive_UD
,Thanksgiving_Reward_Thanksgiving01_Rewarded_UD
,Thanksgiving_Reward_Thanksgiving02_Active_UD
,Thanksgiving_Reward_Thanksgiving02_Inactive_UD
,Thanksgiving_Reward_Thanksgiving02_Rewarded_UD
,Thanksgiving_Tier1_Active_UD
,Thanksgiving_Tier2_Active_UD
,Thanksgiving_Tier3_Active_UD
,Thanksgiving_Tier4_Mystery_Active_UD
,Thanksgiving_Tier4_Mystery_Inactive_UD
};
	
	/// <summary>
	/// Returns null until OnEnable has run on some instance.
	/// </summary>
	public static ThanksgivingCatalog instance { get { return m_Instance; } }
	
	/// <summary>
	/// Sets the static instance first and only then calls LinkFallbacks, so an override can use
	/// instance.
	/// </summary>
	protected virtual void OnEnable()
	{
		m_Instance = this;
		LinkFallbacks();
	}

	/// <summary>
	/// No body here. A derived catalog can override it, and it runs after every OnEnable.
	/// </summary>
	protected virtual void LinkFallbacks()
	{
	}

	/// <summary>
	/// Hands out the one static array, not a copy. All instances report the same 34 elements, and
	/// writing into the returned array changes it for every caller.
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
	/// True for this catalog, through HAS_DOWNLOADED_CONTENT.
	/// </summary>
	public override bool hasDownloadedContent         { get { return HAS_DOWNLOADED_CONTENT; } }
}
#endregion
