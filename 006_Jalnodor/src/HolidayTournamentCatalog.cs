/*
 * Lists the 40 image assets that make up the "HolidayTournament" catalog and exposes them through
 * the overrides a ResourceCatalog requires. Each asset is a static CatalogElement that pairs a
 * ResourceTypes key with an "HD" or "UD" variant and an asset path. All 40 elements are gathered
 * into one static array, which the catalogs property returns. The bundle that holds them is not
 * fixed in code: bundleName asks the settings' bundle manifest for the bundle registered under
 * NAME, and caches the answer. When OnEnable runs, it publishes the instance through a static
 * accessor and then calls a LinkFallbacks hook, which is empty here.
 */
using BELTEZA.Catalogs;

/// <summary>
/// Each of the 20 resource keys appears exactly twice, once with "HD" and once with "UD", so the
/// element count is always twice the number of keys that are used. Adding an asset means adding a
/// key, one element for each variant, and both elements in the matching section of m_Catalogs.
/// </summary>
[System.Serializable]
public class HolidayTournamentCatalog : ResourceCatalog
{
	/// <summary>
	/// Serves both as catalogName and as the key bundleName passes to the manifest, so renaming it
	/// changes which manifest entry resolves this catalog's bundle.
	/// </summary>
	public const string NAME = "HolidayTournament";
	/// <summary>
	/// Returned unchanged by hasDownloadedContent. Because it is a const, code compiled against it
	/// gets the value inlined rather than reading it at run time.
	/// </summary>
	public const bool HAS_DOWNLOADED_CONTENT = true;
	
	/// <summary>
	/// Stays null until OnEnable runs. Every OnEnable overwrites it, so when more than one instance
	/// is enabled the last one enabled wins.
	/// </summary>
	private static HolidayTournamentCatalog m_Instance = null;
	/// <summary>
	/// Returns null when read before any OnEnable, so callers that read it early have to check for
	/// null.
	/// </summary>
	public static HolidayTournamentCatalog instance { get { return m_Instance; } }

	
	//hd Catalog Elements	
	public static CatalogElement HolidayTournament_ChristmasTier_HD = new CatalogElement(true,ResourceTypes.HolidayTournament_ChristmasTier, "HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/HolidayTournament/HD/HolidayTournament_ChristmasTier_HD.png");
	/// <summary>
	/// Traced example: this element uses the key "HolidayTournament_HowToPlay", variant "HD" and a
	/// path under the HD folder. Its twin in the UD section below uses the same key with "UD" and
	/// the UD folder. A lookup by key alone therefore matches two elements, and only the variant
	/// string tells them apart.
	/// </summary>
	public static CatalogElement HolidayTournament_HowToPlay_HD = new CatalogElement(true,ResourceTypes.HolidayTournament_HowToPlay, "HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/HolidayTournament/HD/HolidayTournament_HowToPlay_HD.png");
	public static CatalogElement HolidayTournament_Reward_Gift1_Active_HD = new CatalogElement(true,ResourceTypes.HolidayTournament_Reward_Gift1_Active, "HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/HolidayTournament/HD/HolidayTournament_Reward_Gift1_Active_HD.png");
	public static CatalogElement HolidayTournament_Reward_Gift1_Inactive_HD = new CatalogElement(true,ResourceTypes.HolidayTournament_Reward_Gift1_Inactive, "HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/HolidayTournament/HD/HolidayTournament_Reward_Gift1_Inactive_HD.png");
	public static CatalogElement HolidayTournament_Reward_Gift2_Active_HD = new CatalogElement(true,ResourceTypes.HolidayTournament_Reward_Gift2_Active, "HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/HolidayTournament/HD/HolidayTournament_Reward_Gift2_Active_HD.png");
	public static CatalogElement HolidayTournament_Reward_Gift2_Inactive_HD = new CatalogElement(true,ResourceTypes.HolidayTournament_Reward_Gift2_Inactive, "HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/HolidayTournament/HD/HolidayTournament_Reward_Gift2_Inactive_HD.png");
	public static CatalogElement HolidayTournament_Reward_Gift3_Active_HD = new CatalogElement(true,ResourceTypes.HolidayTournament_Reward_Gift3_Active, "HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/HolidayTournament/HD/HolidayTournament_Reward_Gift3_Active_HD.png");
	public static CatalogElement HolidayTournament_Reward_Gift3_Inactive_HD = new CatalogElement(true,ResourceTypes.HolidayTournament_Reward_Gift3_Inactive, "HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/HolidayTournament/HD/HolidayTournament_Reward_Gift3_Inactive_HD.png");
	public static CatalogElement HolidayTournament_Reward_HelpPowerup2_Rewarded_HD = new CatalogElement(true,ResourceTypes.HolidayTournament_Reward_HelpPowerup2_Rewarded, "HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/HolidayTournament/HD/HolidayTournament_Reward_HelpPowerup2_Rewarded_HD.png");
	public static CatalogElement HolidayTournament_Reward_HelpPowerup_Rewarded_HD = new CatalogElement(true,ResourceTypes.HolidayTournament_Reward_HelpPowerup_Rewarded, "HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/HolidayTournament/HD/HolidayTournament_Reward_HelpPowerup_Rewarded_HD.png");
	public static CatalogElement HolidayTournament_Reward_SantaFrame00_Active_HD = new CatalogElement(true,ResourceTypes.HolidayTournament_Reward_SantaFrame00_Active, "HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/HolidayTournament/HD/HolidayTournament_Reward_SantaFrame00_Active_HD.png");
	public static CatalogElement HolidayTournament_Reward_SantaFrame00_Inactive_HD = new CatalogElement(true,ResourceTypes.HolidayTournament_Reward_SantaFrame00_Inactive, "HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/HolidayTournament/HD/HolidayTournament_Reward_SantaFrame00_Inactive_HD.png");
	public static CatalogElement HolidayTournament_Reward_SantaFrame00_Rewarded_HD = new CatalogElement(true,ResourceTypes.HolidayTournament_Reward_SantaFrame00_Rewarded, "HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/HolidayTournament/HD/HolidayTournament_Reward_SantaFrame00_Rewarded_HD.png");
	public static CatalogElement HolidayTournament_Reward_TimePowerup2_Rewarded_HD = new CatalogElement(true,ResourceTypes.HolidayTournament_Reward_TimePowerup2_Rewarded, "HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/HolidayTournament/HD/HolidayTournament_Reward_TimePowerup2_Rewarded_HD.png");
	public static CatalogElement HolidayTournament_Reward_TimePowerup_Rewarded_HD = new CatalogElement(true,ResourceTypes.HolidayTournament_Reward_TimePowerup_Rewarded, "HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/HolidayTournament/HD/HolidayTournament_Reward_TimePowerup_Rewarded_HD.png");
	public static CatalogElement HolidayTournament_Reward_TreeFrame00_Active_HD = new CatalogElement(true,ResourceTypes.HolidayTournament_Reward_TreeFrame00_Active, "HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/HolidayTournament/HD/HolidayTournament_Reward_TreeFrame00_Active_HD.png");
	public static CatalogElement HolidayTournament_Reward_TreeFrame00_Inactive_HD = new CatalogElement(true,ResourceTypes.HolidayTournament_Reward_TreeFrame00_Inactive, "HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/HolidayTournament/HD/HolidayTournament_Reward_TreeFrame00_Inactive_HD.png");
	public static CatalogElement HolidayTournament_Reward_TreeFrame00_Rewarded_HD = new CatalogElement(true,ResourceTypes.HolidayTournament_Reward_TreeFrame00_Rewarded, "HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/HolidayTournament/HD/HolidayTournament_Reward_TreeFrame00_Rewarded_HD.png");
	public static CatalogElement HolidayTournament_SantaTier_HD = new CatalogElement(true,ResourceTypes.HolidayTournament_SantaTier, "HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/HolidayTournament/HD/HolidayTournament_SantaTier_HD.png");
	public static CatalogElement HolidayTournament_SnowmanTier_HD = new CatalogElement(true,ResourceTypes.HolidayTournament_SnowmanTier, "HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/HolidayTournament/HD/HolidayTournament_SnowmanTier_HD.png");
	//ud Catalog Elements	
	public static CatalogElement HolidayTournament_ChristmasTier_UD = new CatalogElement(true,ResourceTypes.HolidayTournament_ChristmasTier, "UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/HolidayTournament/UD/HolidayTournament_ChristmasTier_UD.png");
	/// <summary>
	/// Mirrors the HD section above line for line: same keys in the same order, with "UD" as the
	/// variant and the UD folder and suffix in the path. The two sections must stay in step when
	/// assets are added or removed.
	/// </summary>
	public static CatalogElement HolidayTournament_HowToPlay_UD = new CatalogElement(true,ResourceTypes.HolidayTournament_HowToPlay, "UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/HolidayTournament/UD/HolidayTournament_HowToPlay_UD.png");
	public static CatalogElement HolidayTournament_Reward_Gift1_Active_UD = new CatalogElement(true,ResourceTypes.HolidayTournament_Reward_Gift1_Active, "UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/HolidayTournament/UD/HolidayTournament_Reward_Gift1_Active_UD.png");
	public static CatalogElement HolidayTournament_Reward_Gift1_Inactive_UD = new CatalogElement(true,ResourceTypes.HolidayTournament_Reward_Gift1_Inactive, "UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/HolidayTournament/UD/HolidayTournament_Reward_Gift1_Inactive_UD.png");
	public static CatalogElement HolidayTournament_Reward_Gift2_Active_UD = new CatalogElement(true,ResourceTypes.HolidayTournament_Reward_Gift2_Active, "UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/HolidayTournament/UD/HolidayTournament_Reward_Gift2_Active_UD.png");
	public static CatalogElement HolidayTournament_Reward_Gift2_Inactive_UD = new CatalogElement(true,ResourceTypes.HolidayTournament_Reward_Gift2_Inactive, "UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/HolidayTournament/UD/HolidayTournament_Reward_Gift2_Inactive_UD.png");
	public static CatalogElement HolidayTournament_Reward_Gift3_Active_UD = new CatalogElement(true,ResourceTypes.HolidayTournament_Reward_Gift3_Active, "UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/HolidayTournament/UD/HolidayTournament_Reward_Gift3_Active_UD.png");
	public static CatalogElement HolidayTournament_Reward_Gift3_Inactive_UD = new CatalogElement(true,ResourceTypes.HolidayTournament_Reward_Gift3_Inactive, "UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/HolidayTournament/UD/HolidayTournament_Reward_Gift3_Inactive_UD.png");
	public static CatalogElement HolidayTournament_Reward_HelpPowerup2_Rewarded_UD = new CatalogElement(true,ResourceTypes.HolidayTournament_Reward_HelpPowerup2_Rewarded, "UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/HolidayTournament/UD/HolidayTournament_Reward_HelpPowerup2_Rewarded_UD.png");
	public static CatalogElement HolidayTournament_Reward_HelpPowerup_Rewarded_UD = new CatalogElement(true,ResourceTypes.HolidayTournament_Reward_HelpPowerup_Rewarded, "UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/HolidayTournament/UD/HolidayTournament_Reward_HelpPowerup_Rewarded_UD.png");
	public static CatalogElement HolidayTournament_Reward_SantaFrame00_Active_UD = new CatalogElement(true,ResourceTypes.HolidayTournament_Reward_SantaFrame00_Active, "UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/HolidayTournament/UD/HolidayTournament_Reward_SantaFrame00_Active_UD.png");
	public static CatalogElement HolidayTournament_Reward_SantaFrame00_Inactive_UD = new CatalogElement(true,ResourceTypes.HolidayTournament_Reward_SantaFrame00_Inactive, "UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/HolidayTournament/UD/HolidayTournament_Reward_SantaFrame00_Inactive_UD.png");
	public static CatalogElement HolidayTournament_Reward_SantaFrame00_Rewarded_UD = new CatalogElement(true,ResourceTypes.HolidayTournament_Reward_SantaFrame00_Rewarded, "UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/HolidayTournament/UD/HolidayTournament_Reward_SantaFrame00_Rewarded_UD.png");
	public static CatalogElement HolidayTournament_Reward_TimePowerup2_Rewarded_UD = new CatalogElement(true,ResourceTypes.HolidayTournament_Reward_TimePowerup2_Rewarded, "UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/HolidayTournament/UD/HolidayTournament_Reward_TimePowerup2_Rewarded_UD.png");
	public static CatalogElement HolidayTournament_Reward_TimePowerup_Rewarded_UD = new CatalogElement(true,ResourceTypes.HolidayTournament_Reward_TimePowerup_Rewarded, "UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/HolidayTournament/UD/HolidayTournament_Reward_TimePowerup_Rewarded_UD.png");
	public static CatalogElement HolidayTournament_Reward_TreeFrame00_Active_UD = new CatalogElement(true,ResourceTypes.HolidayTournament_Reward_TreeFrame00_Active, "UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/HolidayTournament/UD/HolidayTournament_Reward_TreeFrame00_Active_UD.png");
	public static CatalogElement HolidayTournament_Reward_TreeFrame00_Inactive_UD = new CatalogElement(true,ResourceTypes.HolidayTournament_Reward_TreeFrame00_Inactive, "UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/HolidayTournament/UD/HolidayTournament_Reward_TreeFrame00_Inactive_UD.png");
	public static CatalogElement HolidayTournament_Reward_TreeFrame00_Rewarded_UD = new CatalogElement(true,ResourceTypes.HolidayTournament_Reward_TreeFrame00_Rewarded, "UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/HolidayTournament/UD/HolidayTournament_Reward_TreeFrame00_Rewarded_UD.png");
	public static CatalogElement HolidayTournament_SantaTier_UD = new CatalogElement(true,ResourceTypes.HolidayTournament_SantaTier, "UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/HolidayTournament/UD/HolidayTournament_SantaTier_UD.png");
	public static CatalogElement HolidayTournament_SnowmanTier_UD = new CatalogElement(true,ResourceTypes.HolidayTournament_SnowmanTier, "UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/HolidayTournament/UD/HolidayTournament_SnowmanTier_UD.png");
	
	
	/// <summary>
	/// C# runs static field initializers in textual order, so this array must be declared after all
	/// 40 element fields. If it were moved above them, it would be filled with nulls. It holds the
	/// 20 HD elements first and then the 20 UD elements, both in the same key order.
	/// </summary>
	private static CatalogElement[] m_Catalogs = new CatalogElement[]
	{
		//hd elements
		HolidayTournament_ChristmasTier_HD,
		HolidayTournament_HowToPlay_HD,
		HolidayTournament_Reward_Gift1_Active_HD,
		HolidayTournament_Reward_Gift1_Inactive_HD,
		HolidayTournament_Reward_Gift2_Active_HD,
		HolidayTournament_Reward_Gift2_Inactive_HD,
		HolidayTournament_Reward_Gift3_Active_HD,
		HolidayTournament_Reward_Gift3_Inactive_HD,
		HolidayTournament_Reward_HelpPowerup2_Rewarded_HD,
		HolidayTournament_Reward_HelpPowerup_Rewarded_HD,
		HolidayTournament_Reward_SantaFrame00_Active_HD,
		HolidayTournament_Reward_SantaFrame00_Inactive_HD,
		HolidayTournament_Reward_SantaFrame00_Rewarded_HD,
		HolidayTournament_Reward_TimePowerup2_Rewarded_HD,
		HolidayTournament_Reward_TimePowerup_Rewarded_HD,
		HolidayTournament_Reward_TreeFrame00_Active_HD,
		HolidayTournament_Reward_TreeFrame00_Inactive_HD,
		HolidayTournament_Reward_TreeFrame00_Rewarded_HD,
		HolidayTournament_SantaTier_HD,
		HolidayTournament_SnowmanTier_HD,
		//ud elements
		HolidayTournament_ChristmasTier_UD,
		HolidayTournament_HowToPlay_UD,
		HolidayTournament_Reward_Gift1_Active_UD,
		HolidayTournament_Reward_Gift1_Inactive_UD,
		HolidayTournament_Reward_Gift2_Active_UD,
		HolidayTournament_Reward_Gift2_Inactive_UD,
		HolidayTournament_Reward_Gift3_Active_UD,
		HolidayTournament_Reward_Gift3_Inactive_UD,
		HolidayTournament_Reward_HelpPowerup2_Rewarded_UD,
		HolidayTournament_Reward_HelpPowerup_Rewarded_UD,
		HolidayTournament_Reward_SantaFrame00_Active_UD,
		HolidayTournament_Reward_SantaFrame00_Inactive_UD,
		HolidayTournament_Reward_SantaFrame00_Rewarded_UD,
		HolidayTournament_Reward_TimePowerup2_Rewarded_UD,
		HolidayTournament_Reward_TimePowerup_Rewarded_UD,
		HolidayTournament_Reward_TreeFrame00_Active_UD,
		HolidayTournament_Reward_TreeFrame00_Inactive_UD,
		HolidayTournament_Reward_TreeFrame00_Rewarded_UD,
		HolidayTournament_SantaTier_UD,
		HolidayTournament_SnowmanTier_UD,
	};
	
	/// <summary>
	/// Nested string constants used as resource keys. Each value is spelled the same as its
	/// constant's name, and the values are what CatalogElement receives. Like any const, they are
	/// inlined into callers at compile time.
	/// </summary>
	public class ResourceTypes {
		/// <summary>
		/// Has no element anywhere in this class, so a lookup with this key matches nothing in
		/// m_Catalogs.
		/// </summary>
		public const string NONE = "NONE";
		/// <summary>
		/// The 20 keys from here down each back exactly two elements, one "HD" and one "UD".
		/// </summary>
		public const string HolidayTournament_ChristmasTier = "HolidayTournament_ChristmasTier";
		public const string HolidayTournament_HowToPlay = "HolidayTournament_HowToPlay";
		public const string HolidayTournament_Reward_Gift1_Active = "HolidayTournament_Reward_Gift1_Active";
		public const string HolidayTournament_Reward_Gift1_Inactive = "HolidayTournament_Reward_Gift1_Inactive";
		public const string HolidayTournament_Reward_Gift2_Active = "HolidayTournament_Reward_Gift2_Active";
		public const string HolidayTournament_Reward_Gift2_Inactive = "HolidayTournament_Reward_Gift2_Inactive";
		public const string HolidayTournament_Reward_Gift3_Active = "HolidayTournament_Reward_Gift3_Active";
		public const string HolidayTournament_Reward_Gift3_Inactive = "HolidayTournament_Reward_Gift3_Inactive";
		public const string HolidayTournament_Reward_HelpPowerup2_Rewarded = "HolidayTournament_Reward_HelpPowerup2_Rewarded";
		public const string HolidayTournament_Reward_HelpPowerup_Rewarded = "HolidayTournament_Reward_HelpPowerup_Rewarded";
		public const string HolidayTournament_Reward_SantaFrame00_Active = "HolidayTournament_Reward_SantaFrame00_Active";
		public const string HolidayTournament_Reward_SantaFrame00_Inactive = "HolidayTournament_Reward_SantaFrame00_Inactive";
		public const string HolidayTournament_Reward_SantaFrame00_Rewarded = "HolidayTournament_Reward_SantaFrame00_Rewarded";
		public const string HolidayTournament_Reward_TimePowerup2_Rewarded = "HolidayTournament_Reward_TimePowerup2_Rewarded";
		public const string HolidayTournament_Reward_TimePowerup_Rewarded = "HolidayTournament_Reward_TimePowerup_Rewarded";
		public const string HolidayTournament_Reward_TreeFrame00_Active = "HolidayTournament_Reward_TreeFrame00_Active";
		public const string HolidayTournament_Reward_TreeFrame00_Inactive = "HolidayTournament_Reward_TreeFrame00_Inactive";
		public const string HolidayTournament_Reward_TreeFrame00_Rewarded = "HolidayTournament_Reward_TreeFrame00_Rewarded";
		public const string HolidayTournament_SantaTier = "HolidayTournament_SantaTier";
		public const string HolidayTournament_SnowmanTier = "HolidayTournament_SnowmanTier";
		
	}
	
	/// <summary>
	/// Returns NAME, and bundleName uses this override's value for its manifest lookup.
	/// </summary>
	public override string catalogName
	{
		get
		{
			return NAME;
		}
	}
	
	public override string bundleName
	{
		get
		{

			// The bundle name is resolved from the manifest on first read and cached in
			// m_BundleName, so later reads skip the lookup. A null or empty result is not cached,
			// so each read retries the manifest until a non-empty name comes back.
			// BELTEZASettings.instance and its bundleManifest must exist by the first read of this
			// property.
			if (string.IsNullOrEmpty(m_BundleName))
			{
				// The manifest lookup is keyed by catalogName, which here always returns NAME,
				// "HolidayTournament".
				m_BundleName = BELTEZA.BELTEZASettings.instance.bundleManifest.GetBundleNameForCatalog(catalogName);
			}
			// Returns whatever the lookup gave, so a manifest with no entry for NAME makes this
			// return that null or empty value.
			return m_BundleName;

		}
	}
	
	/// <summary>
	/// Returns the HAS_DOWNLOADED_CONTENT constant, which is true.
	/// </summary>
	public override bool hasDownloadedContent
	{
		get
		{
			return HAS_DOWNLOADED_CONTENT;
		}
	}
	
	/// <summary>
	/// Exposes the catalog's elements to callers that work only through the ResourceCatalog
	/// overrides.
	/// </summary>
	public override CatalogElement[] catalogs
	{
		get
		{
			// Returns the shared static array itself, not a copy, so any change a caller makes to
			// its slots is seen by every later reader of catalogs.
			return m_Catalogs;
		}
	}

	// Use this for initialization
	virtual protected void OnEnable()
	{
		// Runs before LinkFallbacks, so an override of that hook can already read instance.
		m_Instance = this;
		// Called only after instance is set. Here it resolves to the empty virtual method below
		// unless a subclass overrides it.
		LinkFallbacks();
	}
	
	/// <summary>
	/// Does nothing in this class. Because it is protected and virtual, a subclass can override it
	/// to run its own setup each time OnEnable runs, after instance has been assigned.
	/// </summary>
	virtual protected void LinkFallbacks() {

	}

}
