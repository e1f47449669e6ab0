/*
 * Declares the "Bookworm2Tournament" catalog: eight texture entries built from four names, each
 * paired with an "HD" and a "UD" variant, and collected into a static array returned by catalogs.
 * Enabling an instance stores it in the static instance field and then calls the LinkFallbacks
 * hook. The bundle name is fetched once from the BELTEZASettings bundle manifest, keyed by NAME,
 * and kept in the inherited m_BundleName field. ResourceTypes repeats the four shared names as
 * constants, with an extra NONE.
 */
using BELTEZA;
using BELTEZA.Catalogs;

[System.Serializable]
public class Bookworm2TournamentCatalog : ResourceCatalog
{
    /// <summary>
    /// Used as the key for the bundle manifest lookup in bundleName, through catalogName.
    /// </summary>
    public const string NAME = "Bookworm2Tournament";
    /// <summary>
    /// Being const, the true value is compiled into direct readers; the hasDownloadedContent
    /// override returns it.
    /// </summary>
    public const bool HAS_DOWNLOADED_CONTENT = true;

    // Resources

    public static CatalogElement Bookworm2Tournament_Reward_Bookworm00_Active_HD = new CatalogElement(true, "Bookworm2Tournament_Reward_Bookworm00_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Bookworm2Tournament/HD/Bookworm2Tournament_Reward_Bookworm00_Active_HD.png");
    public static CatalogElement Bookworm2Tournament_Reward_Bookworm00_Inactive_HD = new CatalogElement(true, "Bookworm2Tournament_Reward_Bookworm00_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Bookworm2Tournament/HD/Bookworm2Tournament_Reward_Bookworm00_Inactive_HD.png");
    public static CatalogElement Bookworm2Tournament_Reward_Bookworm00_Rewarded_HD = new CatalogElement(true, "Bookworm2Tournament_Reward_Bookworm00_Rewarded", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Bookworm2Tournament/HD/Bookworm2Tournament_Reward_Bookworm00_Rewarded_HD.png");
    public static CatalogElement Bookworm2Tournament_Reward_Bookworm01_Active_HD = new CatalogElement(true, "Bookworm2Tournament_Reward_Bookworm01_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Bookworm2Tournament/HD/Bookworm2Tournament_Reward_Bookworm01_Active_HD.png");
    public static CatalogElement Bookworm2Tournament_Reward_Bookworm00_Active_UD = new CatalogElement(true, "Bookworm2Tournament_Reward_Bookworm00_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Bookworm2Tournament/UD/Bookworm2Tournament_Reward_Bookworm00_Active_UD.png");
    public static CatalogElement Bookworm2Tournament_Reward_Bookworm00_Inactive_UD = new CatalogElement(true, "Bookworm2Tournament_Reward_Bookworm00_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Bookworm2Tournament/UD/Bookworm2Tournament_Reward_Bookworm00_Inactive_UD.png");
    public static CatalogElement Bookworm2Tournament_Reward_Bookworm00_Rewarded_UD = new CatalogElement(true, "Bookworm2Tournament_Reward_Bookworm00_Rewarded", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Bookworm2Tournament/UD/Bookworm2Tournament_Reward_Bookworm00_Rewarded_UD.png");
    public static CatalogElement Bookworm2Tournament_Reward_Bookworm01_Active_UD = new CatalogElement(true, "Bookworm2Tournament_Reward_Bookworm01_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Bookworm2Tournament/UD/Bookworm2Tournament_Reward_Bookworm01_Active_UD.png");

    /// <summary>
    /// Must come after all eight element fields, since static initializers run top to bottom and a
    /// field declared later would still be null here. HD entries come first, then UD, each group in
    /// the same name order.
    /// </summary>
    private static CatalogElement[] m_Catalogs = new CatalogElement[] { Bookworm2Tournament_Reward_Bookworm00_Active_HD, Bookworm2Tournament_Reward_Bookworm00_Inactive_HD, Bookworm2Tournament_Reward_Bookworm00_Rewarded_HD, Bookworm2Tournament_Reward_Bookworm01_Active_HD, Bookworm2Tournament_Reward_Bookworm00_Active_UD, Bookworm2Tournament_Reward_Bookworm00_Inactive_UD, Bookworm2Tournament_Reward_Bookworm00_Rewarded_UD, Bookworm2Tournament_Reward_Bookworm01_Active_UD };
    
    /// <summary>
    /// Null until the first OnEnable; every later OnEnable overwrites it with the instance being
    /// enabled.
    /// </summary>
    private static Bookworm2TournamentCatalog m_Instance;
    
    public static Bookworm2TournamentCatalog instance
    {
        get
        {
            return m_Instance;
        }
    }

    protected virtual void OnEnable()
    {
        // Ordered so that an overriding LinkFallbacks sees instance already pointing at this
        // object.
        m_Instance = this;
        LinkFallbacks();
    }

    /// <summary>
    /// Does nothing in this class, so OnEnable only sets the instance unless a subclass overrides
    /// this hook.
    /// </summary>
    protected virtual void LinkFallbacks()
    {
        
    }

#region ResourceCatalog_overrides
    
    public override CatalogElement[] catalogs
    {
        get
        {
            // The same static array is returned on every call, not a copy.
            return m_Catalogs;        
        }
    }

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
            // A null or empty cache triggers the manifest lookup with "Bookworm2Tournament"; a
            // non-empty answer is stored and served from then on, while an empty answer leaves the
            // lookup to run again on the next read.
            if (string.IsNullOrEmpty(m_BundleName))
            {
                m_BundleName = BELTEZASettings.instance.bundleManifest.GetBundleNameForCatalog(catalogName);
            }
            return m_BundleName;
        }
    }
    
    public override bool hasDownloadedContent
    {
        get
        {
            return HAS_DOWNLOADED_CONTENT;
        }
    }


 #endregion

 // Class that defines the resource types
 public class ResourceTypes
 {
		/// <summary>
		/// A sentinel value that names no entry in m_Catalogs.
		/// </summary>
		public const string NONE = "NONE";
		/// <summary>
		/// Each name below is shared by the HD and the UD entry built with it.
		/// </summary>
		public const string Bookworm2Tournament_Reward_Bookworm00_Active = "Bookworm2Tournament_Reward_Bookworm00_Active";
		public const string Bookworm2Tournament_Reward_Bookworm00_Inactive = "Bookworm2Tournament_Reward_Bookworm00_Inactive";
		public const string Bookworm2Tournament_Reward_Bookworm00_Rewarded = "Bookworm2Tournament_Reward_Bookworm00_Rewarded";
		public const string Bookworm2Tournament_Reward_Bookworm01_Active = "Bookworm2Tournament_Reward_Bookworm01_Active";
 }
 
}
