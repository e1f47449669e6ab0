/*
 * Registers the PurpleTournament reward frame images as static CatalogElement entries, each tagged
 * "HD" or "UD", and serves them through the ResourceCatalog overrides. Keys come from
 * ResourceTypes, and each entry's PNG path is built from its key and tag. Only the bundle name is
 * resolved at run time: it is looked up in BELTEZASettings' manifest by NAME and cached. OnEnable
 * records the most recently enabled instance and then calls the LinkFallbacks hook.
 */
using BELTEZA.Catalogs;

[System.Serializable]
public class PurpleTournamentCatalog : ResourceCatalog
{
  #region Constants

  /// <summary>
  /// Returned by catalogName. Bundle lookup uses it as the key, and it also forms the folder
  /// segment and key prefix of every path.
  /// </summary>
  public const string NAME = "PurpleTournament";
  public const bool HAS_DOWNLOADED_CONTENT = true;

  #endregion

  #region Singleton
  /// <summary>
  /// A single static slot shared by all instances. It stays null until an instance's OnEnable runs.
  /// </summary>
  private static PurpleTournamentCatalog m_Instance;

  public static PurpleTournamentCatalog instance
  {
    get {
      return m_Instance;
    }
  }

  protected virtual void OnEnable()
  {
    // Runs before LinkFallbacks, so the hook sees instance already pointing at this object. A
    // later OnEnable on another instance replaces it.
    m_Instance = this;
    LinkFallbacks();
  }

  /// <summary>
  /// Has no body in this class. It runs once per OnEnable, after instance is set, for subclasses
  /// that override it.
  /// </summary>
  protected virtual void LinkFallbacks()
  {
  }

  #endregion

  #region Resource Types

  /// <summary>
  /// Seven keys besides NONE: PurpleFrame00 and PurpleFrame02 each have Active, Inactive and
  /// Rewarded, while PurpleFrame01 has only Active. Each of the seven appears in one HD and one UD
  /// element; NONE appears in none.
  /// </summary>
  public class ResourceTypes
  {
    public const string NONE = "NONE";
    public const string PurpleTournament_Reward_PurpleFrame00_Active = "PurpleTournament_Reward_PurpleFrame00_Active";
    public const string PurpleTournament_Reward_PurpleFrame00_Inactive = "PurpleTournament_Reward_PurpleFrame00_Inactive";
    public const string PurpleTournament_Reward_PurpleFrame00_Rewarded = "PurpleTournament_Reward_PurpleFrame00_Rewarded";
    public const string PurpleTournament_Reward_PurpleFrame01_Active = "PurpleTournament_Reward_PurpleFrame01_Active";
    public const string PurpleTournament_Reward_PurpleFrame02_Active = "PurpleTournament_Reward_PurpleFrame02_Active";
    public const string PurpleTournament_Reward_PurpleFrame02_Inactive = "PurpleTournament_Reward_PurpleFrame02_Inactive";
    public const string PurpleTournament_Reward_PurpleFrame02_Rewarded = "PurpleTournament_Reward_PurpleFrame02_Rewarded";
  }

  #endregion

  #region Catalogs

  /// <summary>
  /// The path pattern is ".../Asset
  /// Bundles/PurpleTournament/&lt;tag&gt;/&lt;key&gt;_&lt;tag&gt;.png". With key
  /// PurpleTournament_Reward_PurpleFrame00_Active and tag HD, that gives this line's path. Adding a
  /// key means adding an element for each tag and listing both in m_Catalogs.
  /// </summary>
  public static CatalogElement PurpleTournament_Reward_PurpleFrame00_Active_HD = new CatalogElement(true, "PurpleTournament_Reward_PurpleFrame00_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/PurpleTournament/HD/PurpleTournament_Reward_PurpleFrame00_Active_HD.png");
  public static CatalogElement PurpleTournament_Reward_PurpleFrame00_Inactive_HD = new CatalogElement(true, "PurpleTournament_Reward_PurpleFrame00_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/PurpleTournament/HD/PurpleTournament_Reward_PurpleFrame00_Inactive_HD.png");
  public static CatalogElement PurpleTournament_Reward_PurpleFrame00_Rewarded_HD = new CatalogElement(true, "PurpleTournament_Reward_PurpleFrame00_Rewarded", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/PurpleTournament/HD/PurpleTournament_Reward_PurpleFrame00_Rewarded_HD.png");
  public static CatalogElement PurpleTournament_Reward_PurpleFrame01_Active_HD = new CatalogElement(true, "PurpleTournament_Reward_PurpleFrame01_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/PurpleTournament/HD/PurpleTournament_Reward_PurpleFrame01_Active_HD.png");
  public static CatalogElement PurpleTournament_Reward_PurpleFrame02_Active_HD = new CatalogElement(true, "PurpleTournament_Reward_PurpleFrame02_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/PurpleTournament/HD/PurpleTournament_Reward_PurpleFrame02_Active_HD.png");
  public static CatalogElement PurpleTournament_Reward_PurpleFrame02_Inactive_HD = new CatalogElement(true, "PurpleTournament_Reward_PurpleFrame02_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/PurpleTournament/HD/PurpleTournament_Reward_PurpleFrame02_Inactive_HD.png");
  public static CatalogElement PurpleTournament_Reward_PurpleFrame02_Rewarded_HD = new CatalogElement(true, "PurpleTournament_Reward_PurpleFrame02_Rewarded", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/PurpleTournament/HD/PurpleTournament_Reward_PurpleFrame02_Rewarded_HD.png");
  /// <summary>
  /// These UD elements mirror the seven HD keys in the same order, differing only in tag, folder
  /// and file suffix.
  /// </summary>
  public static CatalogElement PurpleTournament_Reward_PurpleFrame00_Active_UD = new CatalogElement(true, "PurpleTournament_Reward_PurpleFrame00_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/PurpleTournament/UD/PurpleTournament_Reward_PurpleFrame00_Active_UD.png");
  public static CatalogElement PurpleTournament_Reward_PurpleFrame00_Inactive_UD = new CatalogElement(true, "PurpleTournament_Reward_PurpleFrame00_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/PurpleTournament/UD/PurpleTournament_Reward_PurpleFrame00_Inactive_UD.png");
  public static CatalogElement PurpleTournament_Reward_PurpleFrame00_Rewarded_UD = new CatalogElement(true, "PurpleTournament_Reward_PurpleFrame00_Rewarded", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/PurpleTournament/UD/PurpleTournament_Reward_PurpleFrame00_Rewarded_UD.png");
  public static CatalogElement PurpleTournament_Reward_PurpleFrame01_Active_UD = new CatalogElement(true, "PurpleTournament_Reward_PurpleFrame01_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/PurpleTournament/UD/PurpleTournament_Reward_PurpleFrame01_Active_UD.png");
  public static CatalogElement PurpleTournament_Reward_PurpleFrame02_Active_UD = new CatalogElement(true, "PurpleTournament_Reward_PurpleFrame02_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/PurpleTournament/UD/PurpleTournament_Reward_PurpleFrame02_Active_UD.png");
  public static CatalogElement PurpleTournament_Reward_PurpleFrame02_Inactive_UD = new CatalogElement(true, "PurpleTournament_Reward_PurpleFrame02_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/PurpleTournament/UD/PurpleTournament_Reward_PurpleFrame02_Inactive_UD.png");
  public static CatalogElement PurpleTournament_Reward_PurpleFrame02_Rewarded_UD = new CatalogElement(true, "PurpleTournament_Reward_PurpleFrame02_Rewarded", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/PurpleTournament/UD/PurpleTournament_Reward_PurpleFrame02_Rewarded_UD.png");

  /// <summary>
  /// Static initializers run top to bottom, so this array must follow the elements; moved above
  /// them, it would contain nulls. It holds 14 entries: seven HD, then seven UD.
  /// </summary>
  static CatalogElement[] m_Catalogs = new CatalogElement[]{
    PurpleTournament_Reward_PurpleFrame00_Active_HD,
    PurpleTournament_Reward_PurpleFrame00_Inactive_HD,
    PurpleTournament_Reward_PurpleFrame00_Rewarded_HD,
    PurpleTournament_Reward_PurpleFrame01_Active_HD,
    PurpleTournament_Reward_PurpleFrame02_Active_HD,
    PurpleTournament_Reward_PurpleFrame02_Inactive_HD,
    PurpleTournament_Reward_PurpleFrame02_Rewarded_HD,
    PurpleTournament_Reward_PurpleFrame00_Active_UD,
    PurpleTournament_Reward_PurpleFrame00_Inactive_UD,
    PurpleTournament_Reward_PurpleFrame00_Rewarded_UD,
    PurpleTournament_Reward_PurpleFrame01_Active_UD,
    PurpleTournament_Reward_PurpleFrame02_Active_UD,
    PurpleTournament_Reward_PurpleFrame02_Inactive_UD,
    PurpleTournament_Reward_PurpleFrame02_Rewarded_UD,
};

  /// <summary>
  /// The same static array is returned on every read, not a copy, so writes through it affect all
  /// callers.
  /// </summary>
  override public CatalogElement[] catalogs 
  {
    get {
      return m_Catalogs;
    }
  }

  override public string catalogName
  {
    get {
      return NAME;
    }
  }

  /// <summary>
  /// The bundle name is fetched from the manifest with key "PurpleTournament" on the first read and
  /// stored in m_BundleName. A null or empty result is not kept, so the lookup is retried on the
  /// next read. BELTEZASettings.instance must be set before the first read.
  /// </summary>
  override public string bundleName
  {
    get {
      if( string.IsNullOrEmpty(m_BundleName) ) {
        m_BundleName = BELTEZA.BELTEZASettings.instance.bundleManifest.GetBundleNameForCatalog(catalogName);
      }
      return m_BundleName;
    }
  }

  /// <summary>
  /// Always true, because it returns the HAS_DOWNLOADED_CONTENT constant.
  /// </summary>
  override public bool hasDownloadedContent
  {
    get {
      return HAS_DOWNLOADED_CONTENT;
    }
  }

  #endregion
}
