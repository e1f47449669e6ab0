/*
 * Registers the FamilyTournament textures as a resource catalog: eleven resource names, each in an
 * HD and a UD tier, giving twenty-two static CatalogElement entries collected in m_Catalogs. It
 * follows the same pattern as the fall catalog. OnEnable publishes the object through the static
 * instance and then calls LinkFallbacks, and bundleName fetches the bundle name from the settings
 * manifest under NAME and caches it. ResourceTypes lists the eleven names without a tier suffix,
 * plus NONE.
 */
using UnityEngine;
using BELTEZA.Catalogs;

[System.Serializable]
public class FamilyTournamentCatalog : ResourceCatalog
{
    /// <summary>
    /// Used as catalogName and as the manifest lookup key. It matches the FamilyTournament folder
    /// in each path below, but those paths are literals and do not follow a rename.
    /// </summary>
    public const string NAME = "FamilyTournament";
    public const bool HAS_DOWNLOADED_CONTENT = true;
    /// <summary>
    /// Null until OnEnable runs on some instance; after that it holds the most recently enabled
    /// one.
    /// </summary>
    private static FamilyTournamentCatalog m_Instance;

    /// <summary>
    /// The arguments are the resource name (equal to a ResourceTypes constant), the tier string,
    /// and a path under FamilyTournament/&lt;tier&gt;/&lt;name&gt;_&lt;tier&gt;.png. For example,
    /// FamilyTournament_Family_00 with HD maps to HD/FamilyTournament_Family_00_HD.png.
    /// </summary>
    public static CatalogElement FamilyTournament_Family_00_HD = new CatalogElement(true, "FamilyTournament_Family_00", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/FamilyTournament/HD/FamilyTournament_Family_00_HD.png");
    public static CatalogElement FamilyTournament_Family_01_HD = new CatalogElement(true, "FamilyTournament_Family_01", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/FamilyTournament/HD/FamilyTournament_Family_01_HD.png");
    public static CatalogElement FamilyTournament_Family_02_HD = new CatalogElement(true, "FamilyTournament_Family_02", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/FamilyTournament/HD/FamilyTournament_Family_02_HD.png");
    public static CatalogElement FamilyTournament_Reward_Family00_Active_HD = new CatalogElement(true, "FamilyTournament_Reward_Family00_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/FamilyTournament/HD/FamilyTournament_Reward_Family00_Active_HD.png");
    public static CatalogElement FamilyTournament_Reward_Family00_Inactive_HD = new CatalogElement(true, "FamilyTournament_Reward_Family00_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/FamilyTournament/HD/FamilyTournament_Reward_Family00_Inactive_HD.png");
    public static CatalogElement FamilyTournament_Reward_Family00_Rewarded_HD = new CatalogElement(true, "FamilyTournament_Reward_Family00_Rewarded", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/FamilyTournament/HD/FamilyTournament_Reward_Family00_Rewarded_HD.png");
    public static CatalogElement FamilyTournament_Reward_Family01_Active_HD = new CatalogElement(true, "FamilyTournament_Reward_Family01_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/FamilyTournament/HD/FamilyTournament_Reward_Family01_Active_HD.png");
    public static CatalogElement FamilyTournament_Reward_Family01_Inactive_HD = new CatalogElement(true, "FamilyTournament_Reward_Family01_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/FamilyTournament/HD/FamilyTournament_Reward_Family01_Inactive_HD.png");
    public static CatalogElement FamilyTournament_Reward_Family01_Rewarded_HD = new CatalogElement(true, "FamilyTournament_Reward_Family01_Rewarded", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/FamilyTournament/HD/FamilyTournament_Reward_Family01_Rewarded_HD.png");
    /// <summary>
    /// Unlike Family00 and Family01, this reward has only Active and Inactive forms, with no
    /// Rewarded element.
    /// </summary>
    public static CatalogElement FamilyTournament_Reward_Family_Active_HD = new CatalogElement(true, "FamilyTournament_Reward_Family_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/FamilyTournament/HD/FamilyTournament_Reward_Family_Active_HD.png");
    public static CatalogElement FamilyTournament_Reward_Family_Inactive_HD = new CatalogElement(true, "FamilyTournament_Reward_Family_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/FamilyTournament/HD/FamilyTournament_Reward_Family_Inactive_HD.png");
    /// <summary>
    /// The UD block repeats the eleven HD names in the same order, so each UD element is eleven
    /// places after its HD twin in m_Catalogs.
    /// </summary>
    public static CatalogElement FamilyTournament_Family_00_UD = new CatalogElement(true, "FamilyTournament_Family_00", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/FamilyTournament/UD/FamilyTournament_Family_00_UD.png");
    public static CatalogElement FamilyTournament_Family_01_UD = new CatalogElement(true, "FamilyTournament_Family_01", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/FamilyTournament/UD/FamilyTournament_Family_01_UD.png");
    public static CatalogElement FamilyTournament_Family_02_UD = new CatalogElement(true, "FamilyTournament_Family_02", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/FamilyTournament/UD/FamilyTournament_Family_02_UD.png");
    public static CatalogElement FamilyTournament_Reward_Family00_Active_UD = new CatalogElement(true, "FamilyTournament_Reward_Family00_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/FamilyTournament/UD/FamilyTournament_Reward_Family00_Active_UD.png");
    public static CatalogElement FamilyTournament_Reward_Family00_Inactive_UD = new CatalogElement(true, "FamilyTournament_Reward_Family00_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/FamilyTournament/UD/FamilyTournament_Reward_Family00_Inactive_UD.png");
    public static CatalogElement FamilyTournament_Reward_Family00_Rewarded_UD = new CatalogElement(true, "FamilyTournament_Reward_Family00_Rewarded", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/FamilyTournament/UD/FamilyTournament_Reward_Family00_Rewarded_UD.png");
    public static CatalogElement FamilyTournament_Reward_Family01_Active_UD = new CatalogElement(true, "FamilyTournament_Reward_Family01_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/FamilyTournament/UD/FamilyTournament_Reward_Family01_Active_UD.png");
    public static CatalogElement FamilyTournament_Reward_Family01_Inactive_UD = new CatalogElement(true, "FamilyTournament_Reward_Family01_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/FamilyTournament/UD/FamilyTournament_Reward_Family01_Inactive_UD.png");
    public static CatalogElement FamilyTournament_Reward_Family01_Rewarded_UD = new CatalogElement(true, "FamilyTournament_Reward_Family01_Rewarded", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/FamilyTournament/UD/FamilyTournament_Reward_Family01_Rewarded_UD.png");
    public static CatalogElement FamilyTournament_Reward_Family_Active_UD = new CatalogElement(true, "FamilyTournament_Reward_Family_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/FamilyTournament/UD/FamilyTournament_Reward_Family_Active_UD.png");
    public static CatalogElement FamilyTournament_Reward_Family_Inactive_UD = new CatalogElement(true, "FamilyTournament_Reward_Family_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/FamilyTournament/UD/FamilyTournament_Reward_Family_Inactive_UD.png");

    /// <summary>
    /// Must stay below the element fields, because static initializers run in textual order and an
    /// earlier array would capture nulls. It holds 22 entries: HD at 0 to 10, UD at 11 to 21. For
    /// example, FamilyTournament_Reward_Family_Inactive_HD is at 10 and its UD twin at 10 + 11 =
    /// 21.
    /// </summary>
    private static CatalogElement[] m_Catalogs = new CatalogElement[]
    {
        FamilyTournament_Family_00_HD,
        FamilyTournament_Family_01_HD,
        FamilyTournament_Family_02_HD,
        FamilyTournament_Reward_Family00_Active_HD,
        FamilyTournament_Reward_Family00_Inactive_HD,
        FamilyTournament_Reward_Family00_Rewarded_HD,
        FamilyTournament_Reward_Family01_Active_HD,
        FamilyTournament_Reward_Family01_Inactive_HD,
        FamilyTournament_Reward_Family01_Rewarded_HD,
        FamilyTournament_Reward_Family_Active_HD,
        FamilyTournament_Reward_Family_Inactive_HD,
        FamilyTournament_Family_00_UD,
        FamilyTournament_Family_01_UD,
        FamilyTournament_Family_02_UD,
        FamilyTournament_Reward_Family00_Active_UD,
        FamilyTournament_Reward_Family00_Inactive_UD,
        FamilyTournament_Reward_Family00_Rewarded_UD,
        FamilyTournament_Reward_Family01_Active_UD,
        FamilyTournament_Reward_Family01_Inactive_UD,
        FamilyTournament_Reward_Family01_Rewarded_UD,
        FamilyTournament_Reward_Family_Active_UD,
        FamilyTournament_Reward_Family_Inactive_UD
    };

    /// <summary>
    /// Returns null before the first OnEnable, so callers need to check for it.
    /// </summary>
    public static FamilyTournamentCatalog instance { get { return m_Instance; } }

    /// <summary>
    /// Sets the static instance first so that LinkFallbacks, including any override, can rely on
    /// instance being this object.
    /// </summary>
    protected virtual void OnEnable()
    {
        m_Instance = this;
        LinkFallbacks();
    }

    /// <summary>
    /// Does nothing here. An override runs on every OnEnable, after m_Instance has been assigned.
    /// </summary>
    protected virtual void LinkFallbacks()
    {
    }

    /// <summary>
    /// Hands out the shared static array, not a copy, so changes made by any caller affect all
    /// readers.
    /// </summary>
    public override CatalogElement[] catalogs { get { return m_Catalogs; } }
    public override string catalogName { get { return NAME; } }
    public override string bundleName
    {
        get
        {
            // Only a null or empty cached value triggers the manifest query. If the manifest
            // returns null or empty, the query runs again on the next access.
            if (string.IsNullOrEmpty(m_BundleName))
            {
                // Needs BELTEZASettings.instance and its bundleManifest at first access.
                m_BundleName = BELTEZA.BELTEZASettings.instance.bundleManifest.GetBundleNameForCatalog(catalogName);
            }
            return m_BundleName;
        }
    }
    /// <summary>
    /// Constant true here, taken from HAS_DOWNLOADED_CONTENT.
    /// </summary>
    public override bool hasDownloadedContent { get { return HAS_DOWNLOADED_CONTENT; } }

    /// <summary>
    /// The values equal the elements' first constructor argument; a name changed in one place and
    /// not the other leaves the two out of step.
    /// </summary>
    public class ResourceTypes
    {
        /// <summary>
        /// No element in m_Catalogs carries this name.
        /// </summary>
        public const string NONE = "NONE";
        public const string FamilyTournament_Family_00 = "FamilyTournament_Family_00";
        public const string FamilyTournament_Family_01 = "FamilyTournament_Family_01";
        public const string FamilyTournament_Family_02 = "FamilyTournament_Family_02";
        public const string FamilyTournament_Reward_Family00_Active = "FamilyTournament_Reward_Family00_Active";
        public const string FamilyTournament_Reward_Family00_Inactive = "FamilyTournament_Reward_Family00_Inactive";
        public const string FamilyTournament_Reward_Family00_Rewarded = "FamilyTournament_Reward_Family00_Rewarded";
        public const string FamilyTournament_Reward_Family01_Active = "FamilyTournament_Reward_Family01_Active";
        public const string FamilyTournament_Reward_Family01_Inactive = "FamilyTournament_Reward_Family01_Inactive";
        public const string FamilyTournament_Reward_Family01_Rewarded = "FamilyTournament_Reward_Family01_Rewarded";
        /// <summary>
        /// Covers both FamilyTournament_Reward_Family_Active_HD and
        /// FamilyTournament_Reward_Family_Active_UD, because the tier is not part of the name.
        /// </summary>
        public const string FamilyTournament_Reward_Family_Active = "FamilyTournament_Reward_Family_Active";
        public const string FamilyTournament_Reward_Family_Inactive = "FamilyTournament_Reward_Family_Inactive";
    }
}
