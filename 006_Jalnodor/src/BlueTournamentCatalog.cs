/*
 * Lists the eight texture entries of the "BlueTournament" catalog and exposes them through the
 * ResourceCatalog overrides. Four resource names are each declared twice, once with "HD" and once
 * with "UD" as the second constructor argument. All eight are gathered into one static array that
 * the catalogs property hands out. An enabled instance registers itself as the static instance and
 * then runs the LinkFallbacks hook, while bundleName is resolved on first use from the settings
 * bundle manifest by catalog name.
 */
using BELTEZA;
using BELTEZA.Catalogs;

[System.Serializable]
public class BlueTournamentCatalog : ResourceCatalog
{
    /// <summary>
    /// catalogName returns this value, so it is the key passed to GetBundleNameForCatalog; changing
    /// it changes which bundle is looked up.
    /// </summary>
    public const string NAME = "BlueTournament";
    /// <summary>
    /// As a const, this value is copied into any code that reads HAS_DOWNLOADED_CONTENT directly;
    /// hasDownloadedContent returns it for the override.
    /// </summary>
    public const bool HAS_DOWNLOADED_CONTENT = true;

    // Resources

    public static CatalogElement BlueTournament_Reward_BlueFrame00_Active_HD = new CatalogElement(true, "BlueTournament_Reward_BlueFrame00_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/BlueTournament/HD/BlueTournament_Reward_BlueFrame00_Active_HD.png");
    public static CatalogElement BlueTournament_Reward_BlueFrame00_Inactive_HD = new CatalogElement(true, "BlueTournament_Reward_BlueFrame00_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/BlueTournament/HD/BlueTournament_Reward_BlueFrame00_Inactive_HD.png");
    public static CatalogElement BlueTournament_Reward_BlueFrame00_Rewarded_HD = new CatalogElement(true, "BlueTournament_Reward_BlueFrame00_Rewarded", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/BlueTournament/HD/BlueTournament_Reward_BlueFrame00_Rewarded_HD.png");
    public static CatalogElement BlueTournament_Reward_BlueFrame01_HD = new CatalogElement(true, "BlueTournament_Reward_BlueFrame01", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/BlueTournament/HD/BlueTournament_Reward_BlueFrame01_HD.png");
    public static CatalogElement BlueTournament_Reward_BlueFrame00_Active_UD = new CatalogElement(true, "BlueTournament_Reward_BlueFrame00_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/BlueTournament/UD/BlueTournament_Reward_BlueFrame00_Active_UD.png");
    public static CatalogElement BlueTournament_Reward_BlueFrame00_Inactive_UD = new CatalogElement(true, "BlueTournament_Reward_BlueFrame00_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/BlueTournament/UD/BlueTournament_Reward_BlueFrame00_Inactive_UD.png");
    public static CatalogElement BlueTournament_Reward_BlueFrame00_Rewarded_UD = new CatalogElement(true, "BlueTournament_Reward_BlueFrame00_Rewarded", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/BlueTournament/UD/BlueTournament_Reward_BlueFrame00_Rewarded_UD.png");
    public static CatalogElement BlueTournament_Reward_BlueFrame01_UD = new CatalogElement(true, "BlueTournament_Reward_BlueFrame01", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/BlueTournament/UD/BlueTournament_Reward_BlueFrame01_UD.png");

    /// <summary>
    /// Static initializers run in textual order, so every element listed here must be declared
    /// above this line; an entry declared below it would still be null when the array is built.
    /// </summary>
    private static CatalogElement[] m_Catalogs = new CatalogElement[] { BlueTournament_Reward_BlueFrame00_Active_HD, BlueTournament_Reward_BlueFrame00_Inactive_HD, BlueTournament_Reward_BlueFrame00_Rewarded_HD, BlueTournament_Reward_BlueFrame01_HD, BlueTournament_Reward_BlueFrame00_Active_UD, BlueTournament_Reward_BlueFrame00_Inactive_UD, BlueTournament_Reward_BlueFrame00_Rewarded_UD, BlueTournament_Reward_BlueFrame01_UD };
    
    /// <summary>
    /// Stays null until OnEnable runs on some instance; a later-enabled instance replaces an
    /// earlier one.
    /// </summary>
    private static BlueTournamentCatalog m_Instance;
    
    public static BlueTournamentCatalog instance
    {
        get
        {
            return m_Instance;
        }
    }

    protected virtual void OnEnable()
    {
        // Assigned before LinkFallbacks so an override of that hook can already reach this catalog
        // through instance.
        m_Instance = this;
        LinkFallbacks();
    }

    protected virtual void LinkFallbacks()
    {
        
    }

#region ResourceCatalog_overrides
    
    public override CatalogElement[] catalogs
    {
        get
        {
            // Hands out the shared static array itself, so a change made through it by any caller
            // shows up in every later read.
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
            // Result is cached in the inherited m_BundleName: the first read asks the manifest for
            // "BlueTournament", and if the manifest answers null or empty the lookup repeats on
            // every read. BELTEZASettings.instance must be set by then.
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
		/// Matches no entry in m_Catalogs.
		/// </summary>
		public const string NONE = "NONE";
		/// <summary>
		/// Each constant below equals the name argument of two entries, one HD and one UD.
		/// </summary>
		public const string BlueTournament_Reward_BlueFrame00_Active = "BlueTournament_Reward_BlueFrame00_Active";
		public const string BlueTournament_Reward_BlueFrame00_Inactive = "BlueTournament_Reward_BlueFrame00_Inactive";
		public const string BlueTournament_Reward_BlueFrame00_Rewarded = "BlueTournament_Reward_BlueFrame00_Rewarded";
		public const string BlueTournament_Reward_BlueFrame01 = "BlueTournament_Reward_BlueFrame01";
 }
 
}
