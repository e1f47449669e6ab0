/*
 * Registers a fixed set of FallTournament texture assets as a resource catalog, in two tiers, HD
 * and UD, each with the same seventeen resource names. Each texture is a static CatalogElement
 * built from a resource name, a tier string and a project asset path. The m_Catalogs array gathers
 * all thirty-four of them for the catalogs override. OnEnable stores the enabled object in a
 * static slot exposed through instance and then runs LinkFallbacks. The bundle name is looked up
 * lazily from the settings manifest by catalog name and cached on the instance, while
 * ResourceTypes mirrors the resource names as string constants, plus NONE.
 */
using UnityEngine;
using BELTEZA.Catalogs;

[System.Serializable]
public class FallTournamentCatalog : ResourceCatalog
{
    /// <summary>
    /// Catalog key returned by catalogName and passed to the manifest lookup in bundleName. It also
    /// equals the FallTournament folder segment in every asset path below, but those paths are
    /// literals, so renaming this constant does not move any of them.
    /// </summary>
    public const string NAME = "FallTournament";
    /// <summary>
    /// Returned unchanged by hasDownloadedContent. As a const it is inlined into any code that
    /// reads it, so changing it requires recompiling those callers.
    /// </summary>
    public const bool HAS_DOWNLOADED_CONTENT = true;
    /// <summary>
    /// Assigned only in OnEnable, so it stays null until an instance is enabled; when several
    /// instances are enabled, the last one to run OnEnable wins.
    /// </summary>
    private static FallTournamentCatalog m_Instance;

    /// <summary>
    /// Each element pairs a resource name (the first string, equal to a ResourceTypes constant), a
    /// tier string and a path built as Asset
    /// Bundles/FallTournament/&lt;tier&gt;/&lt;name&gt;_&lt;tier&gt;.png. For example, the name
    /// FallTournament_BG_Fall with tier HD gives HD/FallTournament_BG_Fall_HD.png. A new texture
    /// has to be added here, in m_Catalogs and in ResourceTypes to stay consistent.
    /// </summary>
    public static CatalogElement FallTournament_BG_Fall_HD = new CatalogElement(true, "FallTournament_BG_Fall", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/FallTournament/HD/FallTournament_BG_Fall_HD.png");
    public static CatalogElement FallTournament_ButtonIcon_HD = new CatalogElement(true, "FallTournament_ButtonIcon", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/FallTournament/HD/FallTournament_ButtonIcon_HD.png");
    public static CatalogElement FallTournament_GameModes_HD = new CatalogElement(true, "FallTournament_GameModes", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/FallTournament/HD/FallTournament_GameModes_HD.png");
    /// <summary>
    /// Fall00 to Fall02 each come in Active, Inactive and Rewarded forms. The Mystery reward below
    /// has only Active and Inactive, so no FallTournament_Reward_Mystery_Fall_Rewarded element
    /// exists.
    /// </summary>
    public static CatalogElement FallTournament_Reward_Fall00_Active_HD = new CatalogElement(true, "FallTournament_Reward_Fall00_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/FallTournament/HD/FallTournament_Reward_Fall00_Active_HD.png");
    public static CatalogElement FallTournament_Reward_Fall00_Inactive_HD = new CatalogElement(true, "FallTournament_Reward_Fall00_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/FallTournament/HD/FallTournament_Reward_Fall00_Inactive_HD.png");
    public static CatalogElement FallTournament_Reward_Fall00_Rewarded_HD = new CatalogElement(true, "FallTournament_Reward_Fall00_Rewarded", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/FallTournament/HD/FallTournament_Reward_Fall00_Rewarded_HD.png");
    public static CatalogElement FallTournament_Reward_Fall01_Active_HD = new CatalogElement(true, "FallTournament_Reward_Fall01_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/FallTournament/HD/FallTournament_Reward_Fall01_Active_HD.png");
    public static CatalogElement FallTournament_Reward_Fall01_Inactive_HD = new CatalogElement(true, "FallTournament_Reward_Fall01_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/FallTournament/HD/FallTournament_Reward_Fall01_Inactive_HD.png");
    public static CatalogElement FallTournament_Reward_Fall01_Rewarded_HD = new CatalogElement(true, "FallTournament_Reward_Fall01_Rewarded", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/FallTournament/HD/FallTournament_Reward_Fall01_Rewarded_HD.png");
    public static CatalogElement FallTournament_Reward_Fall02_Active_HD = new CatalogElement(true, "FallTournament_Reward_Fall02_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/FallTournament/HD/FallTournament_Reward_Fall02_Active_HD.png");
    public static CatalogElement FallTournament_Reward_Fall02_Inactive_HD = new CatalogElement(true, "FallTournament_Reward_Fall02_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/FallTournament/HD/FallTournament_Reward_Fall02_Inactive_HD.png");
    public static CatalogElement FallTournament_Reward_Fall02_Rewarded_HD = new CatalogElement(true, "FallTournament_Reward_Fall02_Rewarded", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/FallTournament/HD/FallTournament_Reward_Fall02_Rewarded_HD.png");
    public static CatalogElement FallTournament_Reward_Mystery_Fall_Active_HD = new CatalogElement(true, "FallTournament_Reward_Mystery_Fall_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/FallTournament/HD/FallTournament_Reward_Mystery_Fall_Active_HD.png");
    public static CatalogElement FallTournament_Reward_Mystery_Fall_Inactive_HD = new CatalogElement(true, "FallTournament_Reward_Mystery_Fall_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/FallTournament/HD/FallTournament_Reward_Mystery_Fall_Inactive_HD.png");
    /// <summary>
    /// The three Tier entries close the HD block; m_Catalogs keeps this order, so they sit at
    /// indices 14 to 16.
    /// </summary>
    public static CatalogElement FallTournament_Tier1_HD = new CatalogElement(true, "FallTournament_Tier1", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/FallTournament/HD/FallTournament_Tier1_HD.png");
    public static CatalogElement FallTournament_Tier2_HD = new CatalogElement(true, "FallTournament_Tier2", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/FallTournament/HD/FallTournament_Tier2_HD.png");
    public static CatalogElement FallTournament_Tier3_HD = new CatalogElement(true, "FallTournament_Tier3", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/FallTournament/HD/FallTournament_Tier3_HD.png");
    /// <summary>
    /// The UD block repeats the HD names in the same order, with UD as both the tier argument and
    /// the folder. As a result, each UD element sits exactly seventeen places after its HD twin in
    /// m_Catalogs.
    /// </summary>
    public static CatalogElement FallTournament_BG_Fall_UD = new CatalogElement(true, "FallTournament_BG_Fall", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/FallTournament/UD/FallTournament_BG_Fall_UD.png");
    public static CatalogElement FallTournament_ButtonIcon_UD = new CatalogElement(true, "FallTournament_ButtonIcon", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/FallTournament/UD/FallTournament_ButtonIcon_UD.png");
    public static CatalogElement FallTournament_GameModes_UD = new CatalogElement(true, "FallTournament_GameModes", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/FallTournament/UD/FallTournament_GameModes_UD.png");
    public static CatalogElement FallTournament_Reward_Fall00_Active_UD = new CatalogElement(true, "FallTournament_Reward_Fall00_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/FallTournament/UD/FallTournament_Reward_Fall00_Active_UD.png");
    public static CatalogElement FallTournament_Reward_Fall00_Inactive_UD = new CatalogElement(true, "FallTournament_Reward_Fall00_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/FallTournament/UD/FallTournament_Reward_Fall00_Inactive_UD.png");
    public static CatalogElement FallTournament_Reward_Fall00_Rewarded_UD = new CatalogElement(true, "FallTournament_Reward_Fall00_Rewarded", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/FallTournament/UD/FallTournament_Reward_Fall00_Rewarded_UD.png");
    public static CatalogElement FallTournament_Reward_Fall01_Active_UD = new CatalogElement(true, "FallTournament_Reward_Fall01_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/FallTournament/UD/FallTournament_Reward_Fall01_Active_UD.png");
    public static CatalogElement FallTournament_Reward_Fall01_Inactive_UD = new CatalogElement(true, "FallTournament_Reward_Fall01_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/FallTournament/UD/FallTournament_Reward_Fall01_Inactive_UD.png");
    public static CatalogElement FallTournament_Reward_Fall01_Rewarded_UD = new CatalogElement(true, "FallTournament_Reward_Fall01_Rewarded", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/FallTournament/UD/FallTournament_Reward_Fall01_Rewarded_UD.png");
    public static CatalogElement FallTournament_Reward_Fall02_Active_UD = new CatalogElement(true, "FallTournament_Reward_Fall02_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/FallTournament/UD/FallTournament_Reward_Fall02_Active_UD.png");
    public static CatalogElement FallTournament_Reward_Fall02_Inactive_UD = new CatalogElement(true, "FallTournament_Reward_Fall02_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/FallTournament/UD/FallTournament_Reward_Fall02_Inactive_UD.png");
    public static CatalogElement FallTournament_Reward_Fall02_Rewarded_UD = new CatalogElement(true, "FallTournament_Reward_Fall02_Rewarded", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/FallTournament/UD/FallTournament_Reward_Fall02_Rewarded_UD.png");
    public static CatalogElement FallTournament_Reward_Mystery_Fall_Active_UD = new CatalogElement(true, "FallTournament_Reward_Mystery_Fall_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/FallTournament/UD/FallTournament_Reward_Mystery_Fall_Active_UD.png");
    public static CatalogElement FallTournament_Reward_Mystery_Fall_Inactive_UD = new CatalogElement(true, "FallTournament_Reward_Mystery_Fall_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/FallTournament/UD/FallTournament_Reward_Mystery_Fall_Inactive_UD.png");
    public static CatalogElement FallTournament_Tier1_UD = new CatalogElement(true, "FallTournament_Tier1", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/FallTournament/UD/FallTournament_Tier1_UD.png");
    public static CatalogElement FallTournament_Tier2_UD = new CatalogElement(true, "FallTournament_Tier2", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/FallTournament/UD/FallTournament_Tier2_UD.png");
    public static CatalogElement FallTournament_Tier3_UD = new CatalogElement(true, "FallTournament_Tier3", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/FallTournament/UD/FallTournament_Tier3_UD.png");

    /// <summary>
    /// C# runs static field initializers in textual order, so this array must stay below the
    /// elements; moved above them, it would be filled with nulls. It holds 34 entries: HD at
    /// indices 0 to 16, then UD at 17 to 33. For example, FallTournament_Tier3_HD is at 16 and
    /// FallTournament_Tier3_UD at 16 + 17 = 33.
    /// </summary>
    private static CatalogElement[] m_Catalogs = new CatalogElement[]
    {
        FallTournament_BG_Fall_HD,
        FallTournament_ButtonIcon_HD,
        FallTournament_GameModes_HD,
        FallTournament_Reward_Fall00_Active_HD,
        FallTournament_Reward_Fall00_Inactive_HD,
        FallTournament_Reward_Fall00_Rewarded_HD,
        FallTournament_Reward_Fall01_Active_HD,
        FallTournament_Reward_Fall01_Inactive_HD,
        FallTournament_Reward_Fall01_Rewarded_HD,
        FallTournament_Reward_Fall02_Active_HD,
        FallTournament_Reward_Fall02_Inactive_HD,
        FallTournament_Reward_Fall02_Rewarded_HD,
        FallTournament_Reward_Mystery_Fall_Active_HD,
        FallTournament_Reward_Mystery_Fall_Inactive_HD,
        FallTournament_Tier1_HD,
        FallTournament_Tier2_HD,
        FallTournament_Tier3_HD,
        FallTournament_BG_Fall_UD,
        FallTournament_ButtonIcon_UD,
        FallTournament_GameModes_UD,
        FallTournament_Reward_Fall00_Active_UD,
        FallTournament_Reward_Fall00_Inactive_UD,
        FallTournament_Reward_Fall00_Rewarded_UD,
        FallTournament_Reward_Fall01_Active_UD,
        FallTournament_Reward_Fall01_Inactive_UD,
        FallTournament_Reward_Fall01_Rewarded_UD,
        FallTournament_Reward_Fall02_Active_UD,
        FallTournament_Reward_Fall02_Inactive_UD,
        FallTournament_Reward_Fall02_Rewarded_UD,
        FallTournament_Reward_Mystery_Fall_Active_UD,
        FallTournament_Reward_Mystery_Fall_Inactive_UD,
        FallTournament_Tier1_UD,
        FallTournament_Tier2_UD,
        FallTournament_Tier3_UD
    };

    /// <summary>
    /// Returns null before any OnEnable has run, so code reading it early in startup has to handle
    /// that case.
    /// </summary>
    public static FallTournamentCatalog instance { get { return m_Instance; } }

    /// <summary>
    /// Assigns the shared instance before calling LinkFallbacks, so an override of LinkFallbacks
    /// can already reach this catalog through instance.
    /// </summary>
    protected virtual void OnEnable()
    {
        m_Instance = this;
        LinkFallbacks();
    }

    /// <summary>
    /// Has an empty body here. A subclass override runs once per OnEnable, after m_Instance has
    /// been set.
    /// </summary>
    protected virtual void LinkFallbacks()
    {
    }

    /// <summary>
    /// Returns the shared static array itself, not a copy. Every instance and caller therefore sees
    /// the same 34 elements, and a write into the array is visible to all of them.
    /// </summary>
    public override CatalogElement[] catalogs { get { return m_Catalogs; } }
    public override string catalogName { get { return NAME; } }
    public override string bundleName
    {
        get
        {
            // Caches the manifest answer in m_BundleName on this instance. A null or empty answer
            // fails this check again, so the lookup repeats on every access until it yields a
            // non-empty name.
            if (string.IsNullOrEmpty(m_BundleName))
            {
                // Requires BELTEZASettings.instance and its bundleManifest to be available on first
                // access. The lookup is keyed by catalogName, that is NAME.
                m_BundleName = BELTEZA.BELTEZASettings.instance.bundleManifest.GetBundleNameForCatalog(catalogName);
            }
            return m_BundleName;
        }
    }
    /// <summary>
    /// Always true for this catalog, because it comes straight from HAS_DOWNLOADED_CONTENT.
    /// </summary>
    public override bool hasDownloadedContent { get { return HAS_DOWNLOADED_CONTENT; } }

    /// <summary>
    /// Holds one constant per element name, without the tier suffix. Each value equals the first
    /// constructor argument of the matching HD and UD elements, so renaming a texture means
    /// changing both places.
    /// </summary>
    public class ResourceTypes
    {
        /// <summary>
        /// No CatalogElement in this catalog uses this name.
        /// </summary>
        public const string NONE = "NONE";
        public const string FallTournament_BG_Fall = "FallTournament_BG_Fall";
        public const string FallTournament_ButtonIcon = "FallTournament_ButtonIcon";
        public const string FallTournament_GameModes = "FallTournament_GameModes";
        public const string FallTournament_Reward_Fall00_Active = "FallTournament_Reward_Fall00_Active";
        public const string FallTournament_Reward_Fall00_Inactive = "FallTournament_Reward_Fall00_Inactive";
        public const string FallTournament_Reward_Fall00_Rewarded = "FallTournament_Reward_Fall00_Rewarded";
        public const string FallTournament_Reward_Fall01_Active = "FallTournament_Reward_Fall01_Active";
        public const string FallTournament_Reward_Fall01_Inactive = "FallTournament_Reward_Fall01_Inactive";
        public const string FallTournament_Reward_Fall01_Rewarded = "FallTournament_Reward_Fall01_Rewarded";
        public const string FallTournament_Reward_Fall02_Active = "FallTournament_Reward_Fall02_Active";
        public const string FallTournament_Reward_Fall02_Inactive = "FallTournament_Reward_Fall02_Inactive";
        public const string FallTournament_Reward_Fall02_Rewarded = "FallTournament_Reward_Fall02_Rewarded";
        public const string FallTournament_Reward_Mystery_Fall_Active = "FallTournament_Reward_Mystery_Fall_Active";
        public const string FallTournament_Reward_Mystery_Fall_Inactive = "FallTournament_Reward_Mystery_Fall_Inactive";
        /// <summary>
        /// The tier is never part of these names: FallTournament_Tier1 covers both
        /// FallTournament_Tier1_HD and FallTournament_Tier1_UD.
        /// </summary>
        public const string FallTournament_Tier1 = "FallTournament_Tier1";
        public const string FallTournament_Tier2 = "FallTournament_Tier2";
        public const string FallTournament_Tier3 = "FallTournament_Tier3";
    }
}
