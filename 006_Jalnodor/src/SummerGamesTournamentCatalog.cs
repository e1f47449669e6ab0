/*
 * Defines the asset catalog for the "SummerGamesTournament" group. It has sixteen resource types:
 * a background, a button icon, a game-mode image, three reward sets (00, 01, 02) each in Active,
 * Awarded and Inactive states, and four tiers. Every type is backed by one "HD" and one "UD"
 * CatalogElement naming a texture path, and all 32 are collected into a static array served by the
 * catalogs override. Enabling an object makes it the shared instance before LinkFallbacks runs.
 * The bundle name comes from the settings' bundle manifest, keyed by the catalog name, and is kept
 * once non-empty.
 */
using UnityEngine;
using BELTEZA;
using BELTEZA.Catalogs;

[System.Serializable]
public class SummerGamesTournamentCatalog : ResourceCatalog
{
    /// <summary>
    /// Serves as catalogName and therefore as the manifest key used by bundleName. Changing it
    /// changes which bundle entry is found.
    /// </summary>
    public const string NAME = "SummerGamesTournament";
    /// <summary>
    /// Read by hasDownloadedContent. Because it is a const, the value is fixed at compile time for
    /// every instance.
    /// </summary>
    public const bool HAS_DOWNLOADED_CONTENT = true;

    /// <summary>
    /// Static, so all instances share one slot. It is null before any OnEnable runs, and the most
    /// recently enabled object overwrites it.
    /// </summary>
    static SummerGamesTournamentCatalog m_Instance;

    /// <summary>
    /// Exposes m_Instance unchanged, so reads before the first enable return null.
    /// </summary>
    public static SummerGamesTournamentCatalog instance
    {
        get { return m_Instance; }
    }

    /// <summary>
    /// Each constant's value equals its name. NONE is the only one with no matching element, and
    /// the other fifteen shown here are type strings for the elements below.
    /// </summary>
    public class ResourceTypes
    {
        public const string NONE = "NONE";
        public const string SummerGamesTournament_BG = "SummerGamesTournament_BG";
        public const string SummerGamesTournament_ButtonIcon = "SummerGamesTournament_ButtonIcon";
        public const string SummerGamesTournament_GameModes = "SummerGamesTournament_GameModes";
        /// <summary>
        /// The three reward sets use the same three-state naming, giving nine reward types that
        /// each map to their own HD and UD textures.
        /// </summary>
        public const string SummerGamesTournament_Reward_SummerGames00_Active = "SummerGamesTournament_Reward_SummerGames00_Active";
        public const string SummerGamesTournament_Reward_SummerGames00_Awarded = "SummerGamesTournament_Reward_SummerGames00_Awarded";
        public const string SummerGamesTournament_Reward_SummerGames00_Inactive = "SummerGamesTournament_Reward_SummerGames00_Inactive";
        public const string SummerGamesTournament_Reward_SummerGames01_Active = "SummerGamesTournament_Reward_SummerGames01_Active";
        public const string SummerGamesTournament_Reward_SummerGames01_Awarded = "SummerGamesTournament_Reward_SummerGames01_Awarded";
        public const string SummerGamesTournament_Reward_SummerGames01_Inactive = "SummerGamesTournament_Reward_SummerGames01_Inactive";
        public const string SummerGamesTournament_Reward_SummerGames02_Active = "SummerGamesTournament_Reward_SummerGames02_Active";
        public const string SummerGamesTournament_Reward_SummerGames02_Awarded = "SummerGamesTournament_Reward_SummerGames02_Awarded";
        public const string SummerGamesTournament_Reward_SummerGames02_Inactive = "SummerGamesTournament_Reward_SummerGames02_Inactive";
        /// <summary>
        /// The four tier types each get an HD and a UD element, the same as every other type.
        /// </summary>
        public const string SummerGamesTournament_Tier1 = "SummerGamesTournament_Tier1";
        public const string SummerGamesTournament_Tier2 = "SummerGamesTournament_Tier2";
        public const string SummerGamesTournament_Tier3 = "SummerGamesTournament_Tier3";
        public const string SummerGamesTournament_Tier4 = "SummerGamesTournament_Tier4";
    }

    /// <summary>
    /// The background is the one type whose files are .jpg. Every other element in this catalog
    /// points at a .png.
    /// </summary>
    public static CatalogElement SummerGamesTournament_BG_HD = new CatalogElement(true, "SummerGamesTournament_BG", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/SummerGamesTournament/HD/SummerGamesTournament_BG_HD.jpg");

    /// <summary>
    /// The argument pattern matches every element here: a flag set to true, the resource type
    /// string, the variant, and a path built from the folder, the variant subfolder and a file name
    /// ending in the variant suffix.
    /// </summary>
    public static CatalogElement SummerGamesTournament_ButtonIcon_HD = new CatalogElement(true, "SummerGamesTournament_ButtonIcon", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/SummerGamesTournament/HD/SummerGamesTournament_ButtonIcon_HD.png");

    public static CatalogElement SummerGamesTournament_GameModes_HD = new CatalogElement(true, "SummerGamesTournament_GameModes", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/SummerGamesTournament/HD/SummerGamesTournament_GameModes_HD.png");

    /// <summary>
    /// Active, Awarded and Inactive are stored as three separate types, so each state selects its
    /// own texture by type string rather than by a variant.
    /// </summary>
    public static CatalogElement SummerGamesTournament_Reward_SummerGames00_Active_HD = new CatalogElement(true, "SummerGamesTournament_Reward_SummerGames00_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/SummerGamesTournament/HD/SummerGamesTournament_Reward_SummerGames00_Active_HD.png");

    public static CatalogElement SummerGamesTournament_Reward_SummerGames00_Awarded_HD = new CatalogElement(true, "SummerGamesTournament_Reward_SummerGames00_Awarded", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/SummerGamesTournament/HD/SummerGamesTournament_Reward_SummerGames00_Awarded_HD.png");

    public static CatalogElement SummerGamesTournament_Reward_SummerGames00_Inactive_HD = new CatalogElement(true, "SummerGamesTournament_Reward_SummerGames00_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/SummerGamesTournament/HD/SummerGamesTournament_Reward_SummerGames00_Inactive_HD.png");

    public static CatalogElement SummerGamesTournament_Reward_SummerGames01_Active_HD = new CatalogElement(true, "SummerGamesTournament_Reward_SummerGames01_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/SummerGamesTournament/HD/SummerGamesTournament_Reward_SummerGames01_Active_HD.png");

    public static CatalogElement SummerGamesTournament_Reward_SummerGames01_Awarded_HD = new CatalogElement(true, "SummerGamesTournament_Reward_SummerGames01_Awarded", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/SummerGamesTournament/HD/SummerGamesTournament_Reward_SummerGames01_Awarded_HD.png");

    public static CatalogElement SummerGamesTournament_Reward_SummerGames01_Inactive_HD = new CatalogElement(true, "SummerGamesTournament_Reward_SummerGames01_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/SummerGamesTournament/HD/SummerGamesTournament_Reward_SummerGames01_Inactive_HD.png");

    public static CatalogElement SummerGamesTournament_Reward_SummerGames02_Active_HD = new CatalogElement(true, "SummerGamesTournament_Reward_SummerGames02_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/SummerGamesTournament/HD/SummerGamesTournament_Reward_SummerGames02_Active_HD.png");

    public static CatalogElement SummerGamesTournament_Reward_SummerGames02_Awarded_HD = new CatalogElement(true, "SummerGamesTournament_Reward_SummerGames02_Awarded", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/SummerGamesTournament/HD/SummerGamesTournament_Reward_SummerGames02_Awarded_HD.png");

    public static CatalogElement SummerGamesTournament_Reward_SummerGames02_Inactive_HD = new CatalogElement(true, "SummerGamesTournament_Reward_SummerGames02_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/SummerGamesTournament/HD/SummerGamesTournament_Reward_SummerGames02_Inactive_HD.png");

    /// <summary>
    /// For example, the type SummerGamesTournament_Tier3 resolves to
    /// .../HD/SummerGamesTournament_Tier3_HD.png here and to
    /// .../UD/SummerGamesTournament_Tier3_UD.png in the UD block.
    /// </summary>
    public static CatalogElement SummerGamesTournament_Tier1_HD = new CatalogElement(true, "SummerGamesTournament_Tier1", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/SummerGamesTournament/HD/SummerGamesTournament_Tier1_HD.png");

    public static CatalogElement SummerGamesTournament_Tier2_HD = new CatalogElement(true, "SummerGamesTournament_Tier2", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/SummerGamesTournament/HD/SummerGamesTournament_Tier2_HD.png");

    public static CatalogElement SummerGamesTournament_Tier3_HD = new CatalogElement(true, "SummerGamesTournament_Tier3", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/SummerGamesTournament/HD/SummerGamesTournament_Tier3_HD.png");

    public static CatalogElement SummerGamesTournament_Tier4_HD = new CatalogElement(true, "SummerGamesTournament_Tier4", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/SummerGamesTournament/HD/SummerGamesTournament_Tier4_HD.png");

    /// <summary>
    /// The UD block mirrors the HD block one for one, keeping the same type strings and replacing
    /// HD with UD in the folder and the file suffix.
    /// </summary>
    public static CatalogElement SummerGamesTournament_BG_UD = new CatalogElement(true, "SummerGamesTournament_BG", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/SummerGamesTournament/UD/SummerGamesTournament_BG_UD.jpg");

    public static CatalogElement SummerGamesTournament_ButtonIcon_UD = new CatalogElement(true, "SummerGamesTournament_ButtonIcon", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/SummerGamesTournament/UD/SummerGamesTournament_ButtonIcon_UD.png");

    public static CatalogElement SummerGamesTournament_GameModes_UD = new CatalogElement(true, "SummerGamesTournament_GameModes", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/SummerGamesTournament/UD/SummerGamesTournament_GameModes_UD.png");

    /// <summary>
    /// Reward set 00 in UD keeps the Active, Awarded, Inactive order used for HD, and sets 01 and
    /// 02 follow the same order.
    /// </summary>
    public static CatalogElement SummerGamesTournament_Reward_SummerGames00_Active_UD = new CatalogElement(true, "SummerGamesTournament_Reward_SummerGames00_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/SummerGamesTournament/UD/SummerGamesTournament_Reward_SummerGames00_Active_UD.png");

    public static CatalogElement SummerGamesTournament_Reward_SummerGames00_Awarded_UD = new CatalogElement(true, "SummerGamesTournament_Reward_SummerGames00_Awarded", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/SummerGamesTournament/UD/SummerGamesTournament_Reward_SummerGames00_Awarded_UD.png");

    public static CatalogElement SummerGamesTournament_Reward_SummerGames00_Inactive_UD = new CatalogElement(true, "SummerGamesTournament_Reward_SummerGames00_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/SummerGamesTournament/UD/SummerGamesTournament_Reward_SummerGames00_Inactive_UD.png");

    public static CatalogElement SummerGamesTournament_Reward_SummerGames01_Active_UD = new CatalogElement(true, "SummerGamesTournament_Reward_SummerGames01_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/SummerGamesTournament/UD/SummerGamesTournament_Reward_SummerGames01_Active_UD.png");

    public static CatalogElement SummerGamesTournament_Reward_SummerGames01_Awarded_UD = new CatalogElement(true, "SummerGamesTournament_Reward_SummerGames01_Awarded", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/SummerGamesTournament/UD/SummerGamesTournament_Reward_SummerGames01_Awarded_UD.png");

    public static CatalogElement SummerGamesTournament_Reward_SummerGames01_Inactive_UD = new CatalogElement(true, "SummerGamesTournament_Reward_SummerGames01_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/SummerGamesTournament/UD/SummerGamesTournament_Reward_SummerGames01_Inactive_UD.png");

    public static CatalogElement SummerGamesTournament_Reward_SummerGames02_Active_UD = new CatalogElement(true, "SummerGamesTournament_Reward_SummerGames02_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/SummerGamesTournament/UD/SummerGamesTournament_Reward_SummerGames02_Active_UD.png");

    public static CatalogElement SummerGamesTournament_Reward_SummerGames02_Awarded_UD = new CatalogElement(true, "SummerGamesTournament_Reward_SummerGames02_Awarded", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/SummerGamesTournament/UD/SummerGamesTournament_Reward_SummerGames02_Awarded_UD.png");

    public static CatalogElement SummerGamesTournament_Reward_SummerGames02_Inactive_UD = new CatalogElement(true, "SummerGamesTournament_Reward_SummerGames02_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/SummerGamesTournament/UD/SummerGamesTournament_Reward_SummerGames02_Inactive_UD.png");

    /// <summary>
    /// The tiers close the UD block, just as they close the HD block.
    /// </summary>
    public static CatalogElement SummerGamesTournament_Tier1_UD = new CatalogElement(true, "SummerGamesTournament_Tier1", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/SummerGamesTournament/UD/SummerGamesTournament_Tier1_UD.png");

    public static CatalogElement SummerGamesTournament_Tier2_UD = new CatalogElement(true, "SummerGamesTournament_Tier2", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/SummerGamesTournament/UD/SummerGamesTournament_Tier2_UD.png");

    public static CatalogElement SummerGamesTournament_Tier3_UD = new CatalogElement(true, "SummerGamesTournament_Tier3", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/SummerGamesTournament/UD/SummerGamesTournament_Tier3_UD.png");

    public static CatalogElement SummerGamesTournament_Tier4_UD = new CatalogElement(true, "SummerGamesTournament_Tier4", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/SummerGamesTournament/UD/SummerGamesTournament_Tier4_UD.png");

    /// <summary>
    /// Entries 0–15 hold the HD variants and 16–31 the UD variants, both in the same type order, so
    /// entry i and entry i+16 share a type (for example, 0 and 16 are the background). Static field
    /// initializers run in textual order, so this array has to stay after the element fields;
    /// placed above them, it would capture nulls.
    /// </summary>
    static CatalogElement[] m_Catalogs = new CatalogElement[] {
        SummerGamesTournament_BG_HD,
        SummerGamesTournament_ButtonIcon_HD,
        SummerGamesTournament_GameModes_HD,
        SummerGamesTournament_Reward_SummerGames00_Active_HD,
        SummerGamesTournament_Reward_SummerGames00_Awarded_HD,
        SummerGamesTournament_Reward_SummerGames00_Inactive_HD,
        SummerGamesTournament_Reward_SummerGames01_Active_HD,
        SummerGamesTournament_Reward_SummerGames01_Awarded_HD,
        SummerGamesTournament_Reward_SummerGames01_Inactive_HD,
        SummerGamesTournament_Reward_SummerGames02_Active_HD,
        SummerGamesTournament_Reward_SummerGames02_Awarded_HD,
        SummerGamesTournament_Reward_SummerGames02_Inactive_HD,
        SummerGamesTournament_Tier1_HD,
        SummerGamesTournament_Tier2_HD,
        SummerGamesTournament_Tier3_HD,
        SummerGamesTournament_Tier4_HD,
        SummerGamesTournament_BG_UD,
        SummerGamesTournament_ButtonIcon_UD,
        SummerGamesTournament_GameModes_UD,
        SummerGamesTournament_Reward_SummerGames00_Active_UD,
        SummerGamesTournament_Reward_SummerGames00_Awarded_UD,
        SummerGamesTournament_Reward_SummerGames00_Inactive_UD,
        SummerGamesTournament_Reward_SummerGames01_Active_UD,
        SummerGamesTournament_Reward_SummerGames01_Awarded_UD,
        SummerGamesTournament_Reward_SummerGames01_Inactive_UD,
        SummerGamesTournament_Reward_SummerGames02_Active_UD,
        SummerGamesTournament_Reward_SummerGames02_Awarded_UD,
        SummerGamesTournament_Reward_SummerGames02_Inactive_UD,
        SummerGamesTournament_Tier1_UD,
        SummerGamesTournament_Tier2_UD,
        SummerGamesTournament_Tier3_UD,
        SummerGamesTournament_Tier4_UD
    };

    /// <summary>
    /// Assigns the shared instance and then calls the fallback hook, in that order.
    /// </summary>
    protected virtual void OnEnable()
    {
        // Comes first so that a LinkFallbacks override can already reach this object through
        // instance.
        m_Instance = this;
        LinkFallbacks();
    }

    /// <summary>
    /// Has no body here. An override is the place for setup that should repeat on each enable.
    /// </summary>
    protected virtual void LinkFallbacks()
    {
    }

    public override CatalogElement[] catalogs
    {
        // Returns the same static array to every caller, not a copy. Writing into it would change
        // what all instances report.
        get { return m_Catalogs; }
    }

    public override string catalogName
    {
        // Supplies NAME, which bundleName passes to the manifest lookup.
        get { return NAME; }
    }

    /// <summary>
    /// Looked up by catalogName on first read. This needs BELTEZASettings.instance and its bundle
    /// manifest to be loaded by then. An empty or null answer is never stored, so each later read
    /// asks the manifest again.
    /// </summary>
    public override string bundleName
    {
        get
        {
            if(string.IsNullOrEmpty(m_BundleName))
            {
                // Calls GetBundleNameForCatalog("SummerGamesTournament"). Nothing is caught here,
                // so a missing settings instance or manifest surfaces at this read.
                m_BundleName = BELTEZA.BELTEZASettings.instance.bundleManifest.GetBundleNameForCatalog(catalogName);
            }

            return m_BundleName;
        }
    }

    public override bool hasDownloadedContent
    {
        // Returns the HAS_DOWNLOADED_CONTENT constant, which is true.
        get { return HAS_DOWNLOADED_CONTENT; }
    }
}
