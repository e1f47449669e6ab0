/*
 * Lists the Avatar images and hands them to the ResourceCatalog base. Each image is an element
 * built from a key, a tier string (HD or UD) and an asset path under the Avatar folder. The public
 * static elements are gathered into one static array when the type initializes, so every
 * AvatarCatalog object shares the same element list. OnEnable publishes the enabled object through
 * the static instance property and then runs the LinkFallbacks hook. The bundle name is looked up
 * by catalog name in the settings' bundle manifest.
 */
using UnityEngine;
using BELTEZA;
using BELTEZA.Catalogs;

/// <summary>
/// Neither .NET nor Unity serialization stores static fields, so the element list below comes from
/// code and not from serialized data.
/// </summary>
[System.Serializable]
public class AvatarCatalog : BELTEZA.Catalogs.ResourceCatalog {
    /// <summary>
    /// catalogName returns this, so it is also the key for the bundle manifest lookup; each element
    /// path spells the Avatar folder as a separate literal, so changing this value does not move
    /// any asset.
    /// </summary>
    public const string NAME = "Avatar";
    /// <summary>
    /// A const, so code in other assemblies that reads it directly keeps the compiled-in value
    /// until rebuilt; hasDownloadedContent returns it.
    /// </summary>
    public const bool HAS_DOWNLOADED_CONTENT = true;

    /// <summary>
    /// Shared by every AvatarCatalog object and null until an OnEnable call assigns it.
    /// </summary>
    private static AvatarCatalog m_Instance;

    /// <summary>
    /// Each path has the form Asset Bundles/Avatar/{tier}/{key}_{tier}.png, and a key appears once
    /// per tier, so a key alone does not pick out one element.
    /// </summary>
    public static BELTEZA.Catalogs.CatalogElement Avatar_Avatar_Mask_HD = new BELTEZA.Catalogs.CatalogElement(true, "Avatar_Avatar_Mask", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Avatar/HD/Avatar_Avatar_Mask_HD.png");
    public static BELTEZA.Catalogs.CatalogElement Avatar_Player_Photo_0_HD = new BELTEZA.Catalogs.CatalogElement(true, "Avatar_Player_Photo_0", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Avatar/HD/Avatar_Player_Photo_0_HD.png");
    public static BELTEZA.Catalogs.CatalogElement Avatar_Player_Photo_1_HD = new BELTEZA.Catalogs.CatalogElement(true, "Avatar_Player_Photo_1", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Avatar/HD/Avatar_Player_Photo_1_HD.png");
    public static BELTEZA.Catalogs.CatalogElement Avatar_Player_Photo_2_HD = new BELTEZA.Catalogs.CatalogElement(true, "Avatar_Player_Photo_2", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Avatar/HD/Avatar_Player_Photo_2_HD.png");
    public static BELTEZA.Catalogs.CatalogElement Avatar_Player_Photo_3_HD = new BELTEZA.Catalogs.CatalogElement(true, "Avatar_Player_Photo_3", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Avatar/HD/Avatar_Player_Photo_3_HD.png");
    public static BELTEZA.Catalogs.CatalogElement Avatar_Player_Photo_4_HD = new BELTEZA.Catalogs.CatalogElement(true, "Avatar_Player_Photo_4", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Avatar/HD/Avatar_Player_Photo_4_HD.png");
    public static BELTEZA.Catalogs.CatalogElement Avatar_Player_Photo_5_HD = new BELTEZA.Catalogs.CatalogElement(true, "Avatar_Player_Photo_5", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Avatar/HD/Avatar_Player_Photo_5_HD.png");
    public static BELTEZA.Catalogs.CatalogElement Avatar_Player_Photo_6_HD = new BELTEZA.Catalogs.CatalogElement(true, "Avatar_Player_Photo_6", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Avatar/HD/Avatar_Player_Photo_6_HD.png");
    public static BELTEZA.Catalogs.CatalogElement Avatar_Player_Photo_7_HD = new BELTEZA.Catalogs.CatalogElement(true, "Avatar_Player_Photo_7", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Avatar/HD/Avatar_Player_Photo_7_HD.png");
    public static BELTEZA.Catalogs.CatalogElement Avatar_Player_Photo_8_HD = new BELTEZA.Catalogs.CatalogElement(true, "Avatar_Player_Photo_8", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Avatar/HD/Avatar_Player_Photo_8_HD.png");
    /// <summary>
    /// The UD block has one more element than HD: Avatar_Avatar_Shadow exists only in UD and has no
    /// HD counterpart.
    /// </summary>
    public static BELTEZA.Catalogs.CatalogElement Avatar_Avatar_Mask_UD = new BELTEZA.Catalogs.CatalogElement(true, "Avatar_Avatar_Mask", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Avatar/UD/Avatar_Avatar_Mask_UD.png");
    public static BELTEZA.Catalogs.CatalogElement Avatar_Avatar_Shadow_UD = new BELTEZA.Catalogs.CatalogElement(true, "Avatar_Avatar_Shadow", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Avatar/UD/Avatar_Avatar_Shadow_UD.png");
    public static BELTEZA.Catalogs.CatalogElement Avatar_Player_Photo_0_UD = new BELTEZA.Catalogs.CatalogElement(true, "Avatar_Player_Photo_0", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Avatar/UD/Avatar_Player_Photo_0_UD.png");
    public static BELTEZA.Catalogs.CatalogElement Avatar_Player_Photo_1_UD = new BELTEZA.Catalogs.CatalogElement(true, "Avatar_Player_Photo_1", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Avatar/UD/Avatar_Player_Photo_1_UD.png");
    public static BELTEZA.Catalogs.CatalogElement Avatar_Player_Photo_2_UD = new BELTEZA.Catalogs.CatalogElement(true, "Avatar_Player_Photo_2", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Avatar/UD/Avatar_Player_Photo_2_UD.png");
    public static BELTEZA.Catalogs.CatalogElement Avatar_Player_Photo_3_UD = new BELTEZA.Catalogs.CatalogElement(true, "Avatar_Player_Photo_3", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Avatar/UD/Avatar_Player_Photo_3_UD.png");
    public static BELTEZA.Catalogs.CatalogElement Avatar_Player_Photo_4_UD = new BELTEZA.Catalogs.CatalogElement(true, "Avatar_Player_Photo_4", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Avatar/UD/Avatar_Player_Photo_4_UD.png");
    public static BELTEZA.Catalogs.CatalogElement Avatar_Player_Photo_5_UD = new BELTEZA.Catalogs.CatalogElement(true, "Avatar_Player_Photo_5", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Avatar/UD/Avatar_Player_Photo_5_UD.png");
    public static BELTEZA.Catalogs.CatalogElement Avatar_Player_Photo_6_UD = new BELTEZA.Catalogs.CatalogElement(true, "Avatar_Player_Photo_6", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Avatar/UD/Avatar_Player_Photo_6_UD.png");
    public static BELTEZA.Catalogs.CatalogElement Avatar_Player_Photo_7_UD = new BELTEZA.Catalogs.CatalogElement(true, "Avatar_Player_Photo_7", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Avatar/UD/Avatar_Player_Photo_7_UD.png");
    public static BELTEZA.Catalogs.CatalogElement Avatar_Player_Photo_8_UD = new BELTEZA.Catalogs.CatalogElement(true, "Avatar_Player_Photo_8", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Avatar/UD/Avatar_Player_Photo_8_UD.png");
    /// <summary>
    /// Static initializers run in textual order, so this array must stay below the fields it lists;
    /// placed above them it would capture 21 nulls. It keeps the references taken at that moment,
    /// so assigning a new element to a public field later leaves the array unchanged. HD fills
    /// indices 0 to 9 and UD fills 10 to 20; for example, Avatar_Player_Photo_3 sits at index 4 and
    /// at index 15.
    /// </summary>
    private static BELTEZA.Catalogs.CatalogElement[] m_Catalogs = new BELTEZA.Catalogs.CatalogElement[]
    {
        Avatar_Avatar_Mask_HD, Avatar_Player_Photo_0_HD, Avatar_Player_Photo_1_HD, Avatar_Player_Photo_2_HD, Avatar_Player_Photo_3_HD, Avatar_Player_Photo_4_HD, Avatar_Player_Photo_5_HD, Avatar_Player_Photo_6_HD, Avatar_Player_Photo_7_HD, Avatar_Player_Photo_8_HD, Avatar_Avatar_Mask_UD, Avatar_Avatar_Shadow_UD, Avatar_Player_Photo_0_UD, Avatar_Player_Photo_1_UD, Avatar_Player_Photo_2_UD, Avatar_Player_Photo_3_UD, Avatar_Player_Photo_4_UD, Avatar_Player_Photo_5_UD, Avatar_Player_Photo_6_UD, Avatar_Player_Photo_7_UD, Avatar_Player_Photo_8_UD
    };

    /// <summary>
    /// Tier-free key strings for callers that name a key without choosing HD or UD.
    /// </summary>
    public class ResourceTypes {
        /// <summary>
        /// No element carries this key.
        /// </summary>
        public const string NONE = "NONE";
        public const string Avatar_Avatar_Mask = "Avatar_Avatar_Mask";
        public const string Avatar_Player_Photo_0 = "Avatar_Player_Photo_0";
        public const string Avatar_Player_Photo_1 = "Avatar_Player_Photo_1";
        public const string Avatar_Player_Photo_2 = "Avatar_Player_Photo_2";
        public const string Avatar_Player_Photo_3 = "Avatar_Player_Photo_3";
        public const string Avatar_Player_Photo_4 = "Avatar_Player_Photo_4";
        public const string Avatar_Player_Photo_5 = "Avatar_Player_Photo_5";
        public const string Avatar_Player_Photo_6 = "Avatar_Player_Photo_6";
        public const string Avatar_Player_Photo_7 = "Avatar_Player_Photo_7";
        public const string Avatar_Player_Photo_8 = "Avatar_Player_Photo_8";
        /// <summary>
        /// Listed last, although its element sits between the UD mask and the UD photos; this list
        /// does not follow the array order.
        /// </summary>
        public const string Avatar_Avatar_Shadow = "Avatar_Avatar_Shadow";
    }

    /// <summary>
    /// Returns the object whose OnEnable ran most recently, or null if none has run.
    /// </summary>
    public static AvatarCatalog instance { get { return m_Instance; } }

    /// <summary>
    /// m_Instance is set before LinkFallbacks, so an override of the hook already sees this object
    /// through instance; enabling a second object replaces the first.
    /// </summary>
    protected virtual void OnEnable() {
        m_Instance = this;
        LinkFallbacks();
    }

    /// <summary>
    /// Empty here; a derived class can override it to add work that runs on every OnEnable.
    /// </summary>
    protected virtual void LinkFallbacks() {
    }

    /// <summary>
    /// Returns the shared static array itself, not a copy, so a write into it changes the list that
    /// every AvatarCatalog object sees.
    /// </summary>
    public override BELTEZA.Catalogs.CatalogElement[] catalogs { get { return m_Catalogs; } }

    public override string catalogName { get { return NAME; } }

    /// <summary>
    /// Lazily resolved and cached in m_BundleName. The first read needs BELTEZASettings.instance and
    /// its bundleManifest to be available.
    /// </summary>
    public override string bundleName {
        get {
            // The emptiness test means a null or empty lookup result is not kept, and each later
            // read repeats the manifest call until a non-empty name comes back.
            if (string.IsNullOrEmpty(m_BundleName))
                m_BundleName = BELTEZA.BELTEZASettings.instance.bundleManifest.GetBundleNameForCatalog(catalogName);
            return m_BundleName;
        }
    }

    /// <summary>
    /// Always true, taken from the const above.
    /// </summary>
    public override bool hasDownloadedContent { get { return HAS_DOWNLOADED_CONTENT; } }
}
