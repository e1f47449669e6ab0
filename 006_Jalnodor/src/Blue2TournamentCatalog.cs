/*
 * Lists the Blue2Tournament reward images. BlueElite and BlueFrame00 each have Active, Inactive
 * and Rewarded variants, and BlueFrame01 is a single key, making seven keys in all, each present
 * once in HD and once in UD. The 14 public static elements are collected at type initialization
 * into one shared array that catalogs returns. OnEnable records the enabled object as the static
 * instance, then calls LinkFallbacks. bundleName asks the settings' bundle manifest for the bundle
 * matching the catalog name and caches the result.
 */
using UnityEngine;
using BELTEZA;
using BELTEZA.Catalogs;

[System.Serializable]
public class Blue2TournamentCatalog : BELTEZA.Catalogs.ResourceCatalog {
    /// <summary>
    /// catalogName returns this, so it is also the bundle manifest key; the paths spell the
    /// Blue2Tournament folder as a separate literal.
    /// </summary>
    public const string NAME = "Blue2Tournament";
    /// <summary>
    /// hasDownloadedContent returns this const; code in other assemblies that reads it directly
    /// keeps the compiled value until rebuilt.
    /// </summary>
    public const bool HAS_DOWNLOADED_CONTENT = true;

    /// <summary>
    /// Shared across all Blue2TournamentCatalog objects and null until some object's OnEnable
    /// assigns it.
    /// </summary>
    private static Blue2TournamentCatalog m_Instance;

    public static BELTEZA.Catalogs.CatalogElement Blue2Tournament_Reward_BlueElite_Active_HD = new BELTEZA.Catalogs.CatalogElement(true, "Blue2Tournament_Reward_BlueElite_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Blue2Tournament/HD/Blue2Tournament_Reward_BlueElite_Active_HD.png");
    public static BELTEZA.Catalogs.CatalogElement Blue2Tournament_Reward_BlueElite_Inactive_HD = new BELTEZA.Catalogs.CatalogElement(true, "Blue2Tournament_Reward_BlueElite_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Blue2Tournament/HD/Blue2Tournament_Reward_BlueElite_Inactive_HD.png");
    public static BELTEZA.Catalogs.CatalogElement Blue2Tournament_Reward_BlueElite_Rewarded_HD = new BELTEZA.Catalogs.CatalogElement(true, "Blue2Tournament_Reward_BlueElite_Rewarded", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Blue2Tournament/HD/Blue2Tournament_Reward_BlueElite_Rewarded_HD.png");
    public static BELTEZA.Catalogs.CatalogElement Blue2Tournament_Reward_BlueFrame00_Active_HD = new BELTEZA.Catalogs.CatalogElement(true, "Blue2Tournament_Reward_BlueFrame00_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Blue2Tournament/HD/Blue2Tournament_Reward_BlueFrame00_Active_HD.png");
    public static BELTEZA.Catalogs.CatalogElement Blue2Tournament_Reward_BlueFrame00_Inactive_HD = new BELTEZA.Catalogs.CatalogElement(true, "Blue2Tournament_Reward_BlueFrame00_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Blue2Tournament/HD/Blue2Tournament_Reward_BlueFrame00_Inactive_HD.png");
    public static BELTEZA.Catalogs.CatalogElement Blue2Tournament_Reward_BlueFrame00_Rewarded_HD = new BELTEZA.Catalogs.CatalogElement(true, "Blue2Tournament_Reward_BlueFrame00_Rewarded", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Blue2Tournament/HD/Blue2Tournament_Reward_BlueFrame00_Rewarded_HD.png");
    /// <summary>
    /// BlueFrame01 has no Active, Inactive or Rewarded suffix, so it is one key rather than three.
    /// </summary>
    public static BELTEZA.Catalogs.CatalogElement Blue2Tournament_Reward_BlueFrame01_HD = new BELTEZA.Catalogs.CatalogElement(true, "Blue2Tournament_Reward_BlueFrame01", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Blue2Tournament/HD/Blue2Tournament_Reward_BlueFrame01_HD.png");
    /// <summary>
    /// The UD block repeats the seven HD keys in the same order, with paths under the UD folder.
    /// </summary>
    public static BELTEZA.Catalogs.CatalogElement Blue2Tournament_Reward_BlueElite_Active_UD = new BELTEZA.Catalogs.CatalogElement(true, "Blue2Tournament_Reward_BlueElite_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Blue2Tournament/UD/Blue2Tournament_Reward_BlueElite_Active_UD.png");
    public static BELTEZA.Catalogs.CatalogElement Blue2Tournament_Reward_BlueElite_Inactive_UD = new BELTEZA.Catalogs.CatalogElement(true, "Blue2Tournament_Reward_BlueElite_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Blue2Tournament/UD/Blue2Tournament_Reward_BlueElite_Inactive_UD.png");
    public static BELTEZA.Catalogs.CatalogElement Blue2Tournament_Reward_BlueElite_Rewarded_UD = new BELTEZA.Catalogs.CatalogElement(true, "Blue2Tournament_Reward_BlueElite_Rewarded", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Blue2Tournament/UD/Blue2Tournament_Reward_BlueElite_Rewarded_UD.png");
    public static BELTEZA.Catalogs.CatalogElement Blue2Tournament_Reward_BlueFrame00_Active_UD = new BELTEZA.Catalogs.CatalogElement(true, "Blue2Tournament_Reward_BlueFrame00_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Blue2Tournament/UD/Blue2Tournament_Reward_BlueFrame00_Active_UD.png");
    public static BELTEZA.Catalogs.CatalogElement Blue2Tournament_Reward_BlueFrame00_Inactive_UD = new BELTEZA.Catalogs.CatalogElement(true, "Blue2Tournament_Reward_BlueFrame00_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Blue2Tournament/UD/Blue2Tournament_Reward_BlueFrame00_Inactive_UD.png");
    public static BELTEZA.Catalogs.CatalogElement Blue2Tournament_Reward_BlueFrame00_Rewarded_UD = new BELTEZA.Catalogs.CatalogElement(true, "Blue2Tournament_Reward_BlueFrame00_Rewarded", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Blue2Tournament/UD/Blue2Tournament_Reward_BlueFrame00_Rewarded_UD.png");
    public static BELTEZA.Catalogs.CatalogElement Blue2Tournament_Reward_BlueFrame01_UD = new BELTEZA.Catalogs.CatalogElement(true, "Blue2Tournament_Reward_BlueFrame01", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Blue2Tournament/UD/Blue2Tournament_Reward_BlueFrame01_UD.png");
    /// <summary>
    /// Static initializers run in declaration order, so this array must stay below the elements or
    /// it would capture nulls. HD occupies indices 0 to 6 and UD 7 to 13; for example,
    /// Blue2Tournament_Reward_BlueFrame01 is at 6 and at 13. Reassigning a public element field
    /// later does not alter the array.
    /// </summary>
    private static BELTEZA.Catalogs.CatalogElement[] m_Catalogs = new BELTEZA.Catalogs.CatalogElement[]
    {
        Blue2Tournament_Reward_BlueElite_Active_HD, Blue2Tournament_Reward_BlueElite_Inactive_HD, Blue2Tournament_Reward_BlueElite_Rewarded_HD, Blue2Tournament_Reward_BlueFrame00_Active_HD, Blue2Tournament_Reward_BlueFrame00_Inactive_HD, Blue2Tournament_Reward_BlueFrame00_Rewarded_HD, Blue2Tournament_Reward_BlueFrame01_HD, Blue2Tournament_Reward_BlueElite_Active_UD, Blue2Tournament_Reward_BlueElite_Inactive_UD, Blue2Tournament_Reward_BlueElite_Rewarded_UD, Blue2Tournament_Reward_BlueFrame00_Active_UD, Blue2Tournament_Reward_BlueFrame00_Inactive_UD, Blue2Tournament_Reward_BlueFrame00_Rewarded_UD, Blue2Tournament_Reward_BlueFrame01_UD
    };

    /// <summary>
    /// Key strings without a tier; NONE has no matching element.
    /// </summary>
    public class ResourceTypes {
        public const string NONE = "NONE";
        public const string Blue2Tournament_Reward_BlueElite_Active = "Blue2Tournament_Reward_BlueElite_Active";
        public const string Blue2Tournament_Reward_BlueElite_Inactive = "Blue2Tournament_Reward_BlueElite_Inactive";
        public const string Blue2Tournament_Reward_BlueElite_Rewarded = "Blue2Tournament_Reward_BlueElite_Rewarded";
        public const string Blue2Tournament_Reward_BlueFrame00_Active = "Blue2Tournament_Reward_BlueFrame00_Active";
        public const string Blue2Tournament_Reward_BlueFrame00_Inactive = "Blue2Tournament_Reward_BlueFrame00_Inactive";
        public const string Blue2Tournament_Reward_BlueFrame00_Rewarded = "Blue2Tournament_Reward_BlueFrame00_Rewarded";
        public const string Blue2Tournament_Reward_BlueFrame01 = "Blue2Tournament_Reward_BlueFrame01";
    }

    /// <summary>
    /// Null before any OnEnable; afterwards, the most recently enabled object.
    /// </summary>
    public static Blue2TournamentCatalog instance { get { return m_Instance; } }

    /// <summary>
    /// Sets instance before LinkFallbacks so an override of the hook can use it.
    /// </summary>
    protected virtual void OnEnable() {
        m_Instance = this;
        LinkFallbacks();
    }

    /// <summary>
    /// Does nothing here; a derived class may override it to run setup on every OnEnable.
    /// </summary>
    protected virtual void LinkFallbacks() {
    }

    /// <summary>
    /// Returns the shared static array itself rather than a copy, so a write into it is seen by
    /// every Blue2TournamentCatalog object.
    /// </summary>
    public override BELTEZA.Catalogs.CatalogElement[] catalogs { get { return m_Catalogs; } }

    public override string catalogName { get { return NAME; } }

    public override string bundleName {
        get {
            // A null or empty manifest answer is not cached, so the next read asks again; the
            // first successful read needs BELTEZASettings.instance and its bundleManifest.
            if (string.IsNullOrEmpty(m_BundleName))
                m_BundleName = BELTEZA.BELTEZASettings.instance.bundleManifest.GetBundleNameForCatalog(catalogName);
            return m_BundleName;
        }
    }

    /// <summary>
    /// Always true, through the const above.
    /// </summary>
    public override bool hasDownloadedContent { get { return HAS_DOWNLOADED_CONTENT; } }
}
