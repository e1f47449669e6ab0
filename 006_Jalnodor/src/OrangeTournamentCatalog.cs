/*
 * Registers the reward images of the OrangeTournament catalog as static CatalogElement entries and
 * serves them through the ResourceCatalog overrides. Each entry pairs a resource-type key from
 * ResourceTypes with an "HD" or "UD" tag and a PNG path built from those two values. Because the
 * entries and their array are static, every instance returns the same data; OnEnable only records
 * the latest instance for the static instance property. The bundle name is the one value fetched
 * from elsewhere: BELTEZASettings' bundle manifest is asked for it by NAME, and the answer is
 * cached.
 */
using BELTEZA.Catalogs;

[System.Serializable]
public class OrangeTournamentCatalog : ResourceCatalog
{
  #region Constants

  /// <summary>
  /// Returned by catalogName and used as the manifest key in bundleName, and it also appears as the
  /// folder segment and key prefix in every entry below.
  /// </summary>
  public const string NAME = "OrangeTournament";
  /// <summary>
  /// Read by hasDownloadedContent. A const is copied into other assemblies at compile time, so any
  /// assembly that reads it must be rebuilt after a change.
  /// </summary>
  public const bool HAS_DOWNLOADED_CONTENT = true;

  #endregion

  #region Singleton
  /// <summary>
  /// Static, so it is shared by all instances of this class. It is null until some instance's
  /// OnEnable has run.
  /// </summary>
  private static OrangeTournamentCatalog m_Instance;

  /// <summary>
  /// Returns null before any OnEnable call. If several instances are enabled, the one enabled last
  /// is returned.
  /// </summary>
  public static OrangeTournamentCatalog instance
  {
    get {
      return m_Instance;
    }
  }

  protected virtual void OnEnable()
  {
    // Assigned before LinkFallbacks so that an override of the hook can already reach this object
    // through instance.
    m_Instance = this;
    LinkFallbacks();
  }

  /// <summary>
  /// Has no body here and is called once per OnEnable. Subclasses can override it to run work after
  /// instance is set.
  /// </summary>
  protected virtual void LinkFallbacks()
  {
  }

  #endregion

  #region Resource Types

  /// <summary>
  /// Except for NONE, each key here is the second argument of exactly two CatalogElements, one per
  /// tag. NONE has no entry in m_Catalogs.
  /// </summary>
  public class ResourceTypes
  {
    public const string NONE = "NONE";
    public const string OrangeTournament_Reward_OrangeElite_Active = "OrangeTournament_Reward_OrangeElite_Active";
    public const string OrangeTournament_Reward_OrangeElite_Inactive = "OrangeTournament_Reward_OrangeElite_Inactive";
    public const string OrangeTournament_Reward_OrangeElite_Rewarded = "OrangeTournament_Reward_OrangeElite_Rewarded";
    public const string OrangeTournament_Reward_OrangeFrame00_Active = "OrangeTournament_Reward_OrangeFrame00_Active";
    public const string OrangeTournament_Reward_OrangeFrame00_Inactive = "OrangeTournament_Reward_OrangeFrame00_Inactive";
    public const string OrangeTournament_Reward_OrangeFrame00_Rewarded = "OrangeTournament_Reward_OrangeFrame00_Rewarded";
    public const string OrangeTournament_Reward_OrangeFrame01_Active = "OrangeTournament_Reward_OrangeFrame01_Active";
  }

  #endregion

  #region Catalogs

  /// <summary>
  /// Arguments are (true, key, tag, path), where path is ".../Asset
  /// Bundles/OrangeTournament/&lt;tag&gt;/&lt;key&gt;_&lt;tag&gt;.png". For example, key
  /// OrangeTournament_Reward_OrangeElite_Active with tag HD gives this line's path. A new key needs
  /// one element per tag and an entry in m_Catalogs.
  /// </summary>
  public static CatalogElement OrangeTournament_Reward_OrangeElite_Active_HD = new CatalogElement(true, "OrangeTournament_Reward_OrangeElite_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/OrangeTournament/HD/OrangeTournament_Reward_OrangeElite_Active_HD.png");
  public static CatalogElement OrangeTournament_Reward_OrangeElite_Inactive_HD = new CatalogElement(true, "OrangeTournament_Reward_OrangeElite_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/OrangeTournament/HD/OrangeTournament_Reward_OrangeElite_Inactive_HD.png");
  public static CatalogElement OrangeTournament_Reward_OrangeElite_Rewarded_HD = new CatalogElement(true, "OrangeTournament_Reward_OrangeElite_Rewarded", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/OrangeTournament/HD/OrangeTournament_Reward_OrangeElite_Rewarded_HD.png");
  public static CatalogElement OrangeTournament_Reward_OrangeFrame00_Active_HD = new CatalogElement(true, "OrangeTournament_Reward_OrangeFrame00_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/OrangeTournament/HD/OrangeTournament_Reward_OrangeFrame00_Active_HD.png");
  public static CatalogElement OrangeTournament_Reward_OrangeFrame00_Inactive_HD = new CatalogElement(true, "OrangeTournament_Reward_OrangeFrame00_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/OrangeTournament/HD/OrangeTournament_Reward_OrangeFrame00_Inactive_HD.png");
  public static CatalogElement OrangeTournament_Reward_OrangeFrame00_Rewarded_HD = new CatalogElement(true, "OrangeTournament_Reward_OrangeFrame00_Rewarded", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/OrangeTournament/HD/OrangeTournament_Reward_OrangeFrame00_Rewarded_HD.png");
  public static CatalogElement OrangeTournament_Reward_OrangeFrame01_Active_HD = new CatalogElement(true, "OrangeTournament_Reward_OrangeFrame01_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/OrangeTournament/HD/OrangeTournament_Reward_OrangeFrame01_Active_HD.png");
  /// <summary>
  /// The UD entries repeat the seven HD keys in the same order. They differ only in tag, folder and
  /// file suffix.
  /// </summary>
  public static CatalogElement OrangeTournament_Reward_OrangeElite_Active_UD = new CatalogElement(true, "OrangeTournament_Reward_OrangeElite_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/OrangeTournament/UD/OrangeTournament_Reward_OrangeElite_Active_UD.png");
  public static CatalogElement OrangeTournament_Reward_OrangeElite_Inactive_UD = new CatalogElement(true, "OrangeTournament_Reward_OrangeElite_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/OrangeTournament/UD/OrangeTournament_Reward_OrangeElite_Inactive_UD.png");
  public static CatalogElement OrangeTournament_Reward_OrangeElite_Rewarded_UD = new CatalogElement(true, "OrangeTournament_Reward_OrangeElite_Rewarded", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/OrangeTournament/UD/OrangeTournament_Reward_OrangeElite_Rewarded_UD.png");
  public static CatalogElement OrangeTournament_Reward_OrangeFrame00_Active_UD = new CatalogElement(true, "OrangeTournament_Reward_OrangeFrame00_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/OrangeTournament/UD/OrangeTournament_Reward_OrangeFrame00_Active_UD.png");
  public static CatalogElement OrangeTournament_Reward_OrangeFrame00_Inactive_UD = new CatalogElement(true, "OrangeTournament_Reward_OrangeFrame00_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/OrangeTournament/UD/OrangeTournament_Reward_OrangeFrame00_Inactive_UD.png");
  public static CatalogElement OrangeTournament_Reward_OrangeFrame00_Rewarded_UD = new CatalogElement(true, "OrangeTournament_Reward_OrangeFrame00_Rewarded", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/OrangeTournament/UD/OrangeTournament_Reward_OrangeFrame00_Rewarded_UD.png");
  public static CatalogElement OrangeTournament_Reward_OrangeFrame01_Active_UD = new CatalogElement(true, "OrangeTournament_Reward_OrangeFrame01_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/OrangeTournament/UD/OrangeTournament_Reward_OrangeFrame01_Active_UD.png");

  /// <summary>
  /// Static fields initialize in textual order, so this array must stay below the elements it
  /// lists; if it were moved above them, it would hold nulls. It holds 14 entries: the seven HD
  /// entries, then the seven UD entries.
  /// </summary>
  static CatalogElement[] m_Catalogs = new CatalogElement[]{
    OrangeTournament_Reward_OrangeElite_Active_HD,
    OrangeTournament_Reward_OrangeElite_Inactive_HD,
    OrangeTournament_Reward_OrangeElite_Rewarded_HD,
    OrangeTournament_Reward_OrangeFrame00_Active_HD,
    OrangeTournament_Reward_OrangeFrame00_Inactive_HD,
    OrangeTournament_Reward_OrangeFrame00_Rewarded_HD,
    OrangeTournament_Reward_OrangeFrame01_Active_HD,
    OrangeTournament_Reward_OrangeElite_Active_UD,
    OrangeTournament_Reward_OrangeElite_Inactive_UD,
    OrangeTournament_Reward_OrangeElite_Rewarded_UD,
    OrangeTournament_Reward_OrangeFrame00_Active_UD,
    OrangeTournament_Reward_OrangeFrame00_Inactive_UD,
    OrangeTournament_Reward_OrangeFrame00_Rewarded_UD,
    OrangeTournament_Reward_OrangeFrame01_Active_UD,
};

  /// <summary>
  /// Returns the shared static array itself, not a copy. A caller that writes into it changes what
  /// every instance returns.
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
  /// The name is looked up once, the first time it is needed, and cached in m_BundleName. An empty
  /// or null answer is not cached, so the lookup is repeated on later reads. BELTEZASettings.instance
  /// must be available before the first read.
  /// </summary>
  override public string bundleName
  {
    get {
      // On the first read, m_BundleName is empty, so catalogName supplies "OrangeTournament" as
      // the key passed to GetBundleNameForCatalog.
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
