/*
 * Defines the asset catalog for the "Store" group: seven resource type strings, each backed by one
 * "HD" and one "UD" CatalogElement that points at a texture path. The elements are gathered into
 * one static array, which the catalogs override hands out. OnEnable records the enabled object as
 * the shared instance and then runs LinkFallbacks. The bundle name is looked up from the settings'
 * bundle manifest by catalog name and stored on the first non-empty result.
 */
using UnityEngine;
using BELTEZA;
using BELTEZA.Catalogs;

[System.Serializable]
public class StoreCatalog : ResourceCatalog
{
    /// <summary>
    /// Returned by catalogName, so it is also the key sent to the bundle manifest in bundleName.
    /// </summary>
    public const string NAME = "Store";
    public const bool HAS_DOWNLOADED_CONTENT = true;

    /// <summary>
    /// Holds whichever object last ran OnEnable. It stays null until one does, and a later enable
    /// replaces it.
    /// </summary>
    static StoreCatalog m_Instance;

    public static StoreCatalog instance
    {
        get { return m_Instance; }
    }

    /// <summary>
    /// Each constant's value is its own name. The seven non-NONE values are the type strings passed
    /// to the elements below, and no element uses NONE.
    /// </summary>
    public class ResourceTypes
    {
        public const string NONE = "NONE";
        public const string Store_CoinIcons_Large = "Store_CoinIcons_Large";
        public const string Store_CoinIcons_Medium = "Store_CoinIcons_Medium";
        public const string Store_CoinIcons_Small = "Store_CoinIcons_Small";
        public const string Store_CoinPack_Large = "Store_CoinPack_Large";
        public const string Store_CoinPack_Medium = "Store_CoinPack_Medium";
        public const string Store_NotEnoughCoins = "Store_NotEnoughCoins";
        public const string Store_SaleBanner = "Store_SaleBanner";
    }

    /// <summary>
    /// Arguments are a flag, the resource type, the variant ("HD" or "UD") and the texture path.
    /// The variant appears in both the folder and the file suffix.
    /// </summary>
    public static CatalogElement Store_CoinIcons_Large_HD = new CatalogElement(true, "Store_CoinIcons_Large", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Store/HD/Store_CoinIcons_Large_HD.png");

    public static CatalogElement Store_CoinIcons_Medium_HD = new CatalogElement(true, "Store_CoinIcons_Medium", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Store/HD/Store_CoinIcons_Medium_HD.png");

    public static CatalogElement Store_CoinIcons_Small_HD = new CatalogElement(true, "Store_CoinIcons_Small", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Store/HD/Store_CoinIcons_Small_HD.png");

    public static CatalogElement Store_CoinPack_Large_HD = new CatalogElement(true, "Store_CoinPack_Large", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Store/HD/Store_CoinPack_Large_HD.png");

    public static CatalogElement Store_CoinPack_Medium_HD = new CatalogElement(true, "Store_CoinPack_Medium", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Store/HD/Store_CoinPack_Medium_HD.png");

    public static CatalogElement Store_NotEnoughCoins_HD = new CatalogElement(true, "Store_NotEnoughCoins", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Store/HD/Store_NotEnoughCoins_HD.png");

    public static CatalogElement Store_SaleBanner_HD = new CatalogElement(true, "Store_SaleBanner", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Store/HD/Store_SaleBanner_HD.png");

    public static CatalogElement Store_CoinIcons_Large_UD = new CatalogElement(true, "Store_CoinIcons_Large", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Store/UD/Store_CoinIcons_Large_UD.png");

    public static CatalogElement Store_CoinIcons_Medium_UD = new CatalogElement(true, "Store_CoinIcons_Medium", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Store/UD/Store_CoinIcons_Medium_UD.png");

    public static CatalogElement Store_CoinIcons_Small_UD = new CatalogElement(true, "Store_CoinIcons_Small", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Store/UD/Store_CoinIcons_Small_UD.png");

    public static CatalogElement Store_CoinPack_Large_UD = new CatalogElement(true, "Store_CoinPack_Large", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Store/UD/Store_CoinPack_Large_UD.png");

    public static CatalogElement Store_CoinPack_Medium_UD = new CatalogElement(true, "Store_CoinPack_Medium", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Store/UD/Store_CoinPack_Medium_UD.png");

    public static CatalogElement Store_NotEnoughCoins_UD = new CatalogElement(true, "Store_NotEnoughCoins", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Store/UD/Store_NotEnoughCoins_UD.png");

    public static CatalogElement Store_SaleBanner_UD = new CatalogElement(true, "Store_SaleBanner", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Store/UD/Store_SaleBanner_UD.png");

    /// <summary>
    /// Entries 0–6 are the HD variants and 7–13 the UD variants in the same type order, so entries
    /// i and i+7 share a type. Static initializers run in textual order, so this array must stay
    /// below the fields it lists, or it would hold nulls.
    /// </summary>
    static CatalogElement[] m_Catalogs = new CatalogElement[] {
        Store_CoinIcons_Large_HD,
        Store_CoinIcons_Medium_HD,
        Store_CoinIcons_Small_HD,
        Store_CoinPack_Large_HD,
        Store_CoinPack_Medium_HD,
        Store_NotEnoughCoins_HD,
        Store_SaleBanner_HD,
        Store_CoinIcons_Large_UD,
        Store_CoinIcons_Medium_UD,
        Store_CoinIcons_Small_UD,
        Store_CoinPack_Large_UD,
        Store_CoinPack_Medium_UD,
        Store_NotEnoughCoins_UD,
        Store_SaleBanner_UD
    };

    protected virtual void OnEnable()
    {
        // Set before LinkFallbacks so an override can already reach the catalog through instance.
        m_Instance = this;
        LinkFallbacks();
    }

    /// <summary>
    /// Empty here. Subclasses override it to run extra setup every time the catalog is enabled.
    /// </summary>
    protected virtual void LinkFallbacks()
    {
    }

    public override CatalogElement[] catalogs
    {
        // Hands out the shared static array itself rather than a copy, so a caller writing into it
        // changes the list for every reader.
        get { return m_Catalogs; }
    }

    public override string catalogName
    {
        get { return NAME; }
    }

    /// <summary>
    /// Resolved lazily from the bundle manifest, which requires BELTEZASettings.instance and its
    /// manifest to exist on first read. A null or empty result is not cached, so the lookup runs
    /// again on the next read.
    /// </summary>
    public override string bundleName
    {
        get
        {
            if(string.IsNullOrEmpty(m_BundleName))
            {
                // The key is "Store" from NAME. If NAME changed, a different manifest entry would
                // be matched.
                m_BundleName = BELTEZA.BELTEZASettings.instance.bundleManifest.GetBundleNameForCatalog(catalogName);
            }

            return m_BundleName;
        }
    }

    public override bool hasDownloadedContent
    {
        // Fixed to the true constant, so every instance reports downloaded content.
        get { return HAS_DOWNLOADED_CONTENT; }
    }
}
