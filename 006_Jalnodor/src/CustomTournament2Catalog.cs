/*
 * Registers sixteen image assets for the CustomTournament2 group with the BELTEZA ResourceCatalog
 * machinery: eight resource type names, each in an HD and a UD variant. The static CatalogElement
 * fields describe each asset, and m_Catalogs gathers them for the catalogs override. ResourceTypes
 * repeats the type names as string constants. The static instance is filled only when OnEnable
 * runs, which then calls LinkFallbacks. bundleName is looked up from the bundle manifest by
 * catalogName on first use and then cached.
 */
using BELTEZA.Catalogs;
using BELTEZA;
using System;

[System.Serializable]
public class CustomTournament2Catalog : ResourceCatalog
{
	/// <summary>
	/// Each element is built from a flag, the resource type name, a quality tag and the asset path.
	/// The type name must equal the matching ResourceTypes constant, and the path repeats the tag
	/// as both folder and file suffix (HD/..._HD.png).
	/// </summary>
	public static CatalogElement CustomTournament2_Reward_Coins_Active_HD = new CatalogElement (true, "CustomTournament2_Reward_Coins_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CustomTournament2/HD/CustomTournament2_Reward_Coins_Active_HD.png");
	public static CatalogElement CustomTournament2_Reward_Coins_Inactive_HD = new CatalogElement (true, "CustomTournament2_Reward_Coins_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CustomTournament2/HD/CustomTournament2_Reward_Coins_Inactive_HD.png");
	public static CatalogElement CustomTournament2_Reward_Coins_Rewarded_HD = new CatalogElement (true, "CustomTournament2_Reward_Coins_Rewarded", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CustomTournament2/HD/CustomTournament2_Reward_Coins_Rewarded_HD.png");
	public static CatalogElement CustomTournament2_Tier_BronzeCup_HD = new CatalogElement (true, "CustomTournament2_Tier_BronzeCup", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CustomTournament2/HD/CustomTournament2_Tier_BronzeCup_HD.png");
	public static CatalogElement CustomTournament2_Tier_GoldCup_HD = new CatalogElement (true, "CustomTournament2_Tier_GoldCup", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CustomTournament2/HD/CustomTournament2_Tier_GoldCup_HD.png");
	public static CatalogElement CustomTournament2_Tier_RedCup_HD = new CatalogElement (true, "CustomTournament2_Tier_RedCup", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CustomTournament2/HD/CustomTournament2_Tier_RedCup_HD.png");
	public static CatalogElement CustomTournament2_Tier_SilverCup_HD = new CatalogElement (true, "CustomTournament2_Tier_SilverCup", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CustomTournament2/HD/CustomTournament2_Tier_SilverCup_HD.png");
	public static CatalogElement CustomTournament2_unranked_HD = new CatalogElement (true, "CustomTournament2_unranked", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CustomTournament2/HD/CustomTournament2_unranked_HD.png");
	/// <summary>
	/// The UD block repeats the same eight type names as the HD block with only the tag and folder
	/// switched. Each type therefore has exactly two elements, and none has an SD tag.
	/// </summary>
	public static CatalogElement CustomTournament2_Reward_Coins_Active_UD = new CatalogElement (true, "CustomTournament2_Reward_Coins_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CustomTournament2/UD/CustomTournament2_Reward_Coins_Active_UD.png");
	public static CatalogElement CustomTournament2_Reward_Coins_Inactive_UD = new CatalogElement (true, "CustomTournament2_Reward_Coins_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CustomTournament2/UD/CustomTournament2_Reward_Coins_Inactive_UD.png");
	public static CatalogElement CustomTournament2_Reward_Coins_Rewarded_UD = new CatalogElement (true, "CustomTournament2_Reward_Coins_Rewarded", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CustomTournament2/UD/CustomTournament2_Reward_Coins_Rewarded_UD.png");
	public static CatalogElement CustomTournament2_Tier_BronzeCup_UD = new CatalogElement (true, "CustomTournament2_Tier_BronzeCup", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CustomTournament2/UD/CustomTournament2_Tier_BronzeCup_UD.png");
	public static CatalogElement CustomTournament2_Tier_GoldCup_UD = new CatalogElement (true, "CustomTournament2_Tier_GoldCup", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CustomTournament2/UD/CustomTournament2_Tier_GoldCup_UD.png");
	public static CatalogElement CustomTournament2_Tier_RedCup_UD = new CatalogElement (true, "CustomTournament2_Tier_RedCup", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CustomTournament2/UD/CustomTournament2_Tier_RedCup_UD.png");
	public static CatalogElement CustomTournament2_Tier_SilverCup_UD = new CatalogElement (true, "CustomTournament2_Tier_SilverCup", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CustomTournament2/UD/CustomTournament2_Tier_SilverCup_UD.png");
	public static CatalogElement CustomTournament2_unranked_UD = new CatalogElement (true, "CustomTournament2_unranked", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CustomTournament2/UD/CustomTournament2_unranked_UD.png");

	/// <summary>
	/// Static fields initialise in textual order, so this array must stay below the element fields
	/// it lists; moved above them it would capture sixteen nulls. Entries run HD first, then UD. A
	/// new element is returned by catalogs only once it is also added here.
	/// </summary>
	private static CatalogElement[] m_Catalogs = new CatalogElement[] {
		CustomTournament2_Reward_Coins_Active_HD,
		CustomTournament2_Reward_Coins_Inactive_HD,
		CustomTournament2_Reward_Coins_Rewarded_HD,
		CustomTournament2_Tier_BronzeCup_HD,
		CustomTournament2_Tier_GoldCup_HD,
		CustomTournament2_Tier_RedCup_HD,
		CustomTournament2_Tier_SilverCup_HD,
		CustomTournament2_unranked_HD,
		CustomTournament2_Reward_Coins_Active_UD,
		CustomTournament2_Reward_Coins_Inactive_UD,
		CustomTournament2_Reward_Coins_Rewarded_UD,
		CustomTournament2_Tier_BronzeCup_UD,
		CustomTournament2_Tier_GoldCup_UD,
		CustomTournament2_Tier_RedCup_UD,
		CustomTournament2_Tier_SilverCup_UD,
		CustomTournament2_unranked_UD
	};
	/// <summary>
	/// Type names without the quality suffix; NONE has no matching element in m_Catalogs.
	/// </summary>
	public class ResourceTypes
	{
		public const string NONE = "NONE";
		public const string CustomTournament2_Reward_Coins_Active = "CustomTournament2_Reward_Coins_Active";
		public const string CustomTournament2_Reward_Coins_Inactive = "CustomTournament2_Reward_Coins_Inactive";
		public const string CustomTournament2_Reward_Coins_Rewarded = "CustomTournament2_Reward_Coins_Rewarded";
		public const string CustomTournament2_Tier_BronzeCup = "CustomTournament2_Tier_BronzeCup";
		public const string CustomTournament2_Tier_GoldCup = "CustomTournament2_Tier_GoldCup";
		public const string CustomTournament2_Tier_RedCup = "CustomTournament2_Tier_RedCup";
		public const string CustomTournament2_Tier_SilverCup = "CustomTournament2_Tier_SilverCup";
		public const string CustomTournament2_unranked = "CustomTournament2_unranked";
	}

	/// <summary>
	/// Returned by catalogName and passed as the key to GetBundleNameForCatalog, so it decides
	/// which bundle name the manifest gives back.
	/// </summary>
	public const string NAME = "CustomTournament2";

	/// <summary>
	/// Returns null until some instance's OnEnable has run; if several instances are enabled, the
	/// one enabled last is returned.
	/// </summary>
	public static CustomTournament2Catalog instance
	{
		get
		{ 
			return m_Instance;
		}
	}
	private static CustomTournament2Catalog m_Instance = null;

	public CustomTournament2Catalog()
	{
	}
	#region implemented abstract members of ResourceCatalog
	protected virtual void OnEnable ()
	{
		m_Instance = this;
		LinkFallbacks ();
	}
	/// <summary>
	/// Empty here; it is virtual so a subclass can link fallbacks, and OnEnable runs it right after
	/// setting instance.
	/// </summary>
	virtual protected void LinkFallbacks ()
	{
	}

	public override CatalogElement[] catalogs {
		get {
			return m_Catalogs;
		}
	}
	public override string catalogName {
		get { return NAME; }
	}
	/// <summary>
	/// On first access asks the bundle manifest for the bundle of catalogName and caches the answer
	/// in the inherited m_BundleName. A null or empty answer is not kept, so the lookup repeats on
	/// the next read. BELTEZASettings.instance and its bundleManifest must be available when this
	/// is first read.
	/// </summary>
	public override string bundleName {
		get { 
			if( string.IsNullOrEmpty( m_BundleName ) )
			{
				m_BundleName = BELTEZASettings.instance.bundleManifest.GetBundleNameForCatalog( catalogName );
			}
			return m_BundleName;
		}
	}
	/// <summary>
	/// True here, and hasDownloadedContent reports this constant; DiamondTournamentCatalog, which
	/// has no elements, sets it false.
	/// </summary>
	public const bool HAS_DOWNLOADED_CONTENT = true;

	public override bool hasDownloadedContent {
		get {
			return HAS_DOWNLOADED_CONTENT;
		}
	}
	#endregion

}
