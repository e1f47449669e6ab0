/*
 * Lists the BlackTournament reward frame images: three frames, 00 to 02, each with Active,
 * Inactive and Rewarded variants. Each of those nine keys appears in both the HD and UD tiers,
 * giving 18 elements in all. The elements are public static fields gathered at type initialization
 * into one shared array, which the catalogs override returns to the ResourceCatalog base. OnEnable
 * makes the enabled object the static instance and then runs the LinkFallbacks hook. The bundle
 * name is looked up in the settings' bundle manifest by catalog name and cached.
 */
using UnityEngine;
using BELTEZA;
using BELTEZA.Catalogs;

[System.Serializable]
public class BlackTournamentCatalog : BELTEZA.Catalogs.ResourceCatalog {
    /// <summary>
    /// Doubles as the manifest lookup key in bundleName; the folder in each element path is a
    /// separate literal, so changing this does not move any asset.
    /// </summary>
    public const string NAME = "BlackTournament";
    /// <summary>
    /// A const, so other assemblies that read it directly keep the compiled-in value until rebuilt.
    /// </summary>
    public const bool HAS_DOWNLOADED_CONTENT = true;

    /// <summary>
    /// Shared by all BlackTournamentCatalog objects and null until an OnEnable runs.
    /// </summary>
    private static BlackTournamentCatalog m_Instance;

    /// <summary>
    /// Paths follow Asset Bundles/BlackTournament/{tier}/{key}_{tier}.png; for example, key
    /// BlackTournament_Reward_BlackFrame00_Active with tier HD gives
    /// BlackTournament_Reward_BlackFrame00_Active_HD.png in the HD folder.
    /// </summary>
    public static BELTEZA.Catalogs.CatalogElement BlackTournament_Reward_BlackFrame00_Active_HD = new BELTEZA.Catalogs.CatalogElement(true, "BlackTournament_Reward_BlackFrame00_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/BlackTournament/HD/BlackTournament_Reward_BlackFrame00_Active_HD.png");
    public static BELTEZA.Catalogs.CatalogElement BlackTournament_Reward_BlackFrame00_Inactive_HD = new BELTEZA.Catalogs.CatalogElement(true, "BlackTournament_Reward_BlackFrame00_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/BlackTournament/HD/BlackTournament_Reward_BlackFrame00_Inactive_HD.png");
    public static BELTEZA.Catalogs.CatalogElement BlackTournament_Reward_BlackFrame00_Rewarded_HD = new BELTEZA.Catalogs.CatalogElement(true, "BlackTournament_Reward_BlackFrame00_Rewarded", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/BlackTournament/HD/BlackTournament_Reward_BlackFrame00_Rewarded_HD.png");
    public static BELTEZA.Catalogs.CatalogElement BlackTournament_Reward_BlackFrame01_Active_HD = new BELTEZA.Catalogs.CatalogElement(true, "BlackTournament_Reward_BlackFrame01_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/BlackTournament/HD/BlackTournament_Reward_BlackFrame01_Active_HD.png");
    public static BELTEZA.Catalogs.CatalogElement BlackTournament_Reward_BlackFrame01_Inactive_HD = new BELTEZA.Catalogs.CatalogElement(true, "BlackTournament_Reward_BlackFrame01_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/BlackTournament/HD/BlackTournament_Reward_BlackFrame01_Inactive_HD.png");
    public static BELTEZA.Catalogs.CatalogElement BlackTournament_Reward_BlackFrame01_Rewarded_HD = new BELTEZA.Catalogs.CatalogElement(true, "BlackTournament_Reward_BlackFrame01_Rewarded", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/BlackTournament/HD/BlackTournament_Reward_BlackFrame01_Rewarded_HD.png");
    public static BELTEZA.Catalogs.CatalogElement BlackTournament_Reward_BlackFrame02_Active_HD = new BELTEZA.Catalogs.CatalogElement(true, "BlackTournament_Reward_BlackFrame02_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/BlackTournament/HD/BlackTournament_Reward_BlackFrame02_Active_HD.png");
    public static BELTEZA.Catalogs.CatalogElement BlackTournament_Reward_BlackFrame02_Inactive_HD = new BELTEZA.Catalogs.CatalogElement(true, "BlackTournament_Reward_BlackFrame02_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/BlackTournament/HD/BlackTournament_Reward_BlackFrame02_Inactive_HD.png");
    public static BELTEZA.Catalogs.CatalogElement BlackTournament_Reward_BlackFrame02_Rewarded_HD = new BELTEZA.Catalogs.CatalogElement(true, "BlackTournament_Reward_BlackFrame02_Rewarded", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/BlackTournament/HD/BlackTournament_Reward_BlackFrame02_Rewarded_HD.png");
    /// <summary>
    /// The UD block repeats the nine HD keys in the same frame-then-variant order, so each key has
    /// exactly one element per tier.
    /// </summary>
    public static BELTEZA.Catalogs.CatalogElement BlackTournament_Reward_BlackFrame00_Active_UD = new BELTEZA.Catalogs.CatalogElement(true, "BlackTournament_Reward_BlackFrame00_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/BlackTournament/UD/BlackTournament_Reward_BlackFrame00_Active_UD.png");
    public static BELTEZA.Catalogs.CatalogElement BlackTournament_Reward_BlackFrame00_Inactive_UD = new BELTEZA.Catalogs.CatalogElement(true, "BlackTournament_Reward_BlackFrame00_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/BlackTournament/UD/BlackTournament_Reward_BlackFrame00_Inactive_UD.png");
    public static BELTEZA.Catalogs.CatalogElement BlackTournament_Reward_BlackFrame00_Rewarded_UD = new BELTEZA.Catalogs.CatalogElement(true, "BlackTournament_Reward_BlackFrame00_Rewarded", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/BlackTournament/UD/BlackTournament_Reward_BlackFrame00_Rewarded_UD.png");
    public static BELTEZA.Catalogs.CatalogElement BlackTournament_Reward_BlackFrame01_Active_UD = new BELTEZA.Catalogs.CatalogElement(true, "BlackTournament_Reward_BlackFrame01_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/BlackTournament/UD/BlackTournament_Reward_BlackFrame01_Active_UD.png");
    public static BELTEZA.Catalogs.CatalogElement BlackTournament_Reward_BlackFrame01_Inactive_UD = new BELTEZA.Catalogs.CatalogElement(true, "BlackTournament_Reward_BlackFrame01_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/BlackTournament/UD/BlackTournament_Reward_BlackFrame01_Inactive_UD.png");
    public static BELTEZA.Catalogs.CatalogElement BlackTournament_Reward_BlackFrame01_Rewarded_UD = new BELTEZA.Catalogs.CatalogElement(true, "BlackTournament_Reward_BlackFrame01_Rewarded", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/BlackTournament/UD/BlackTournament_Reward_BlackFrame01_Rewarded_UD.png");
    public static BELTEZA.Catalogs.CatalogElement BlackTournament_Reward_BlackFrame02_Active_UD = new BELTEZA.Catalogs.CatalogElement(true, "BlackTournament_Reward_BlackFrame02_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/BlackTournament/UD/BlackTournament_Reward_BlackFrame02_Active_UD.png");
    public static BELTEZA.Catalogs.CatalogElement BlackTournament_Reward_BlackFrame02_Inactive_UD = new BELTEZA.Catalogs.CatalogElement(true, "BlackTournament_Reward_BlackFrame02_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/BlackTournament/UD/BlackTournament_Reward_BlackFrame02_Inactive_UD.png");
    public static BELTEZA.Catalogs.CatalogElement BlackTournament_Reward_BlackFrame02_Rewarded_UD = new BELTEZA.Catalogs.CatalogElement(true, "BlackTournament_Reward_BlackFrame02_Rewarded", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/BlackTournament/UD/BlackTournament_Reward_BlackFrame02_Rewarded_UD.png");
    /// <summary>
    /// Must stay after the 18 fields, because static initializers run top to bottom and an earlier
    /// position would fill the array with nulls. It holds the references taken at that moment, so
    /// reassigning a public field later leaves the array unchanged. Indices 0 to 8 are HD and 9 to
    /// 17 are UD, each block ordered by frame 00, 01, 02 with Active, Inactive, Rewarded inside.
    /// For example, BlackTournament_Reward_BlackFrame01_Inactive is at 4 and at 13, since 9 + 4 =
    /// 13.
    /// </summary>
    private static BELTEZA.Catalogs.CatalogElement[] m_Catalogs = new BELTEZA.Catalogs.CatalogElement[]
    {
        BlackTournament_Reward_BlackFrame00_Active_HD, BlackTournament_Reward_BlackFrame00_Inactive_HD, BlackTournament_Reward_BlackFrame00_Rewarded_HD, BlackTournament_Reward_BlackFrame01_Active_HD, BlackTournament_Reward_BlackFrame01_Inactive_HD, BlackTournament_Reward_BlackFrame01_Rewarded_HD, BlackTournament_Reward_BlackFrame02_Active_HD, BlackTournament_Reward_BlackFrame02_Inactive_HD, BlackTournament_Reward_BlackFrame02_Rewarded_HD, BlackTournament_Reward_BlackFrame00_Active_UD, BlackTournament_Reward_BlackFrame00_Inactive_UD, BlackTournament_Reward_BlackFrame00_Rewarded_UD, BlackTournament_Reward_BlackFrame01_Active_UD, BlackTournament_Reward_BlackFrame01_Inactive_UD, BlackTournament_Reward_BlackFrame01_Rewarded_UD, BlackTournament_Reward_BlackFrame02_Active_UD, BlackTournament_Reward_BlackFrame02_Inactive_UD, BlackTournament_Reward_BlackFrame02_Rewarded_UD
    };

    /// <summary>
    /// Tier-free key strings, one for each key used by the elements, plus NONE, which matches no
    /// element.
    /// </summary>
    public class ResourceTypes {
        public const string NONE = "NONE";
        public const string BlackTournament_Reward_BlackFrame00_Active = "BlackTournament_Reward_BlackFrame00_Active";
        public const string BlackTournament_Reward_BlackFrame00_Inactive = "BlackTournament_Reward_BlackFrame00_Inactive";
        public const string BlackTournament_Reward_BlackFrame00_Rewarded = "BlackTournament_Reward_BlackFrame00_Rewarded";
        public const string BlackTournament_Reward_BlackFrame01_Active = "BlackTournament_Reward_BlackFrame01_Active";
        public const string BlackTournament_Reward_BlackFrame01_Inactive = "BlackTournament_Reward_BlackFrame01_Inactive";
        public const string BlackTournament_Reward_BlackFrame01_Rewarded = "BlackTournament_Reward_BlackFrame01_Rewarded";
        public const string BlackTournament_Reward_BlackFrame02_Active = "BlackTournament_Reward_BlackFrame02_Active";
        public const string BlackTournament_Reward_BlackFrame02_Inactive = "BlackTournament_Reward_BlackFrame02_Inactive";
        public const string BlackTournament_Reward_BlackFrame02_Rewarded = "BlackTournament_Reward_BlackFrame02_Rewarded";
    }

    /// <summary>
    /// Returns the object whose OnEnable ran last, or null before any has run.
    /// </summary>
    public static BlackTournamentCatalog instance { get { return m_Instance; } }

    /// <summary>
    /// Assigning m_Instance first lets a LinkFallbacks override reach this object through instance;
    /// a later OnEnable on another object takes over the slot.
    /// </summary>
    protected virtual void OnEnable() {
        m_Instance = this;
        LinkFallbacks();
    }

    /// <summary>
    /// No body here; a subclass can override it to add work that runs on every OnEnable.
    /// </summary>
    protected virtual void LinkFallbacks() {
    }

    /// <summary>
    /// Returns the shared static array itself, so a write into it affects every
    /// BlackTournamentCatalog object.
    /// </summary>
    public override BELTEZA.Catalogs.CatalogElement[] catalogs { get { return m_Catalogs; } }

    /// <summary>
    /// Returns NAME, the string that bundleName passes to the manifest.
    /// </summary>
    public override string catalogName { get { return NAME; } }

    /// <summary>
    /// Resolved from the manifest on the first read and cached afterward. The first read requires
    /// BELTEZASettings.instance to be set.
    /// </summary>
    public override string bundleName {
        get {
            // Because the cache test is IsNullOrEmpty, a manifest result of null or an empty
            // string is never kept, and every later read calls the manifest again.
            if (string.IsNullOrEmpty(m_BundleName))
                m_BundleName = BELTEZA.BELTEZASettings.instance.bundleManifest.GetBundleNameForCatalog(catalogName);
            return m_BundleName;
        }
    }

    /// <summary>
    /// Fixed to true by the const above.
    /// </summary>
    public override bool hasDownloadedContent { get { return HAS_DOWNLOADED_CONTENT; } }
}
