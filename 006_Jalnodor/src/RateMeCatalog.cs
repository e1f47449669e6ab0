/*
 * Describes the RateMe catalog: two image keys, each registered as an "HD" and a "UD"
 * CatalogElement, held in one static array returned to every instance. The bundle name comes from
 * BELTEZASettings' manifest using NAME as the key, and OnEnable records the latest instance for
 * the static accessor.
 */
using BELTEZA.Catalogs;

[System.Serializable]
public class RateMeCatalog : ResourceCatalog
{
  #region Constants

  public const string NAME = "RateMe";
  public const bool HAS_DOWNLOADED_CONTENT = true;

  #endregion

  #region Singleton
  private static RateMeCatalog m_Instance;

  /// <summary>
  /// Null until an OnEnable call has run; afterwards, it returns the instance enabled last.
  /// </summary>
  public static RateMeCatalog instance
  {
    get {
      return m_Instance;
    }
  }

  protected virtual void OnEnable()
  {
    m_Instance = this;
    LinkFallbacks();
  }

  protected virtual void LinkFallbacks()
  {
  }

  #endregion

  #region Resource Types

  public class ResourceTypes
  {
    public const string NONE = "NONE";
    /// <summary>
    /// Backs two elements, RateMe_StarBG_HD and RateMe_StarBG_UD, with paths under the HD and UD
    /// folders respectively.
    /// </summary>
    public const string RateMe_StarBG = "RateMe_StarBG";
    public const string RateMe_StarChart = "RateMe_StarChart";
  }

  #endregion

  #region Catalogs

  public static CatalogElement RateMe_StarBG_HD = new CatalogElement(true, "RateMe_StarBG", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/RateMe/HD/RateMe_StarBG_HD.png");
  public static CatalogElement RateMe_StarChart_HD = new CatalogElement(true, "RateMe_StarChart", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/RateMe/HD/RateMe_StarChart_HD.png");
  public static CatalogElement RateMe_StarBG_UD = new CatalogElement(true, "RateMe_StarBG", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/RateMe/UD/RateMe_StarBG_UD.png");
  public static CatalogElement RateMe_StarChart_UD = new CatalogElement(true, "RateMe_StarChart", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/RateMe/UD/RateMe_StarChart_UD.png");

  /// <summary>
  /// Must follow the four elements because static fields initialize in textual order. It lists both
  /// HD entries first, then both UD entries.
  /// </summary>
  static CatalogElement[] m_Catalogs = new CatalogElement[]{
    RateMe_StarBG_HD,
    RateMe_StarChart_HD,
    RateMe_StarBG_UD,
    RateMe_StarChart_UD,
};

  /// <summary>
  /// Returns the shared static array by reference, so a change made through it is visible to every
  /// instance.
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
  /// Cached after the first non-empty lookup, which requires BELTEZASettings.instance to be set.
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

  override public bool hasDownloadedContent
  {
    get {
      return HAS_DOWNLOADED_CONTENT;
    }
  }

  #endregion
}
