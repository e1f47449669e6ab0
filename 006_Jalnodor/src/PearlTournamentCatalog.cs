/*
 * Describes the PearlTournament catalog: a single reward image key, registered as one "HD" and one
 * "UD" CatalogElement and returned through the ResourceCatalog overrides. The bundle name is
 * fetched from the manifest using NAME as the key, then cached.
 */
using BELTEZA.Catalogs;

[System.Serializable]
public class PearlTournamentCatalog : ResourceCatalog
{
  #region Constants

  public const string NAME = "PearlTournament";
  public const bool HAS_DOWNLOADED_CONTENT = true;

  #endregion

  #region Singleton
  private static PearlTournamentCatalog m_Instance;

  public static PearlTournamentCatalog instance
  {
    get {
      return m_Instance;
    }
  }

  protected virtual void OnEnable()
  {
    // Each OnEnable overwrites the shared static field, so instance points to the object enabled
    // last.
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
    public const string PearlTournament_Reward_VipPearl01_Active = "PearlTournament_Reward_VipPearl01_Active";
  }

  #endregion

  #region Catalogs

  public static CatalogElement PearlTournament_Reward_VipPearl01_Active_HD = new CatalogElement(true, "PearlTournament_Reward_VipPearl01_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/PearlTournament/HD/PearlTournament_Reward_VipPearl01_Active_HD.png");
  public static CatalogElement PearlTournament_Reward_VipPearl01_Active_UD = new CatalogElement(true, "PearlTournament_Reward_VipPearl01_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/PearlTournament/UD/PearlTournament_Reward_VipPearl01_Active_UD.png");

  /// <summary>
  /// Holds two entries, HD first. It must stay below both elements because static initializers run
  /// in textual order.
  /// </summary>
  static CatalogElement[] m_Catalogs = new CatalogElement[]{
    PearlTournament_Reward_VipPearl01_Active_HD,
    PearlTournament_Reward_VipPearl01_Active_UD,
};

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

  override public string bundleName
  {
    get {
      // The manifest is asked with the key "PearlTournament". A null or empty answer is not kept,
      // so the lookup is repeated on the next read. BELTEZASettings.instance must exist before the
      // first read.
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
