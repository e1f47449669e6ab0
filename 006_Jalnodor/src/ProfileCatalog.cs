/*
 * Lists the Profile screen images: eight keys in ResourceTypes, each backed by an "HD" and a "UD"
 * CatalogElement whose path is built from the key and tag. The static m_Catalogs array holds all
 * 16 entries and is what catalogs returns to every instance. OnEnable stores the latest instance
 * for the static accessor and then calls the LinkFallbacks hook. bundleName asks BELTEZASettings'
 * manifest for the bundle that holds the "Profile" catalog.
 */
using BELTEZA.Catalogs;

[System.Serializable]
public class ProfileCatalog : ResourceCatalog
{
  #region Constants

  /// <summary>
  /// Serves as the catalogName result, the manifest lookup key, and the folder and key prefix in
  /// each path.
  /// </summary>
  public const string NAME = "Profile";
  public const bool HAS_DOWNLOADED_CONTENT = true;

  #endregion

  #region Singleton
  /// <summary>
  /// Shared across instances and null until the first OnEnable runs.
  /// </summary>
  private static ProfileCatalog m_Instance;

  public static ProfileCatalog instance
  {
    get {
      return m_Instance;
    }
  }

  protected virtual void OnEnable()
  {
    // Set before the hook runs, so an override of LinkFallbacks can already read instance.
    m_Instance = this;
    LinkFallbacks();
  }

  protected virtual void LinkFallbacks()
  {
  }

  #endregion

  #region Resource Types

  /// <summary>
  /// NONE is the only key without CatalogElements. Each of the other eight keys appears in one HD
  /// and one UD element.
  /// </summary>
  public class ResourceTypes
  {
    public const string NONE = "NONE";
    public const string Profile_Checkmark = "Profile_Checkmark";
    public const string Profile_CheckmarkWhite = "Profile_CheckmarkWhite";
    public const string Profile_CircleCheckmark = "Profile_CircleCheckmark";
    public const string Profile_EditButton = "Profile_EditButton";
    public const string Profile_GreenPhone = "Profile_GreenPhone";
    public const string Profile_PhoneReflection = "Profile_PhoneReflection";
    public const string Profile_RedPhone = "Profile_RedPhone";
    public const string Profile_SelectionFrame = "Profile_SelectionFrame";
  }

  #endregion

  #region Catalogs

  /// <summary>
  /// The path follows ".../Asset Bundles/Profile/&lt;tag&gt;/&lt;key&gt;_&lt;tag&gt;.png"; for
  /// example, Profile_Checkmark with tag HD gives ".../Profile/HD/Profile_Checkmark_HD.png". The
  /// leading true is passed the same way to every element in the catalog.
  /// </summary>
  public static CatalogElement Profile_Checkmark_HD = new CatalogElement(true, "Profile_Checkmark", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Profile/HD/Profile_Checkmark_HD.png");
  public static CatalogElement Profile_CheckmarkWhite_HD = new CatalogElement(true, "Profile_CheckmarkWhite", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Profile/HD/Profile_CheckmarkWhite_HD.png");
  public static CatalogElement Profile_CircleCheckmark_HD = new CatalogElement(true, "Profile_CircleCheckmark", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Profile/HD/Profile_CircleCheckmark_HD.png");
  public static CatalogElement Profile_EditButton_HD = new CatalogElement(true, "Profile_EditButton", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Profile/HD/Profile_EditButton_HD.png");
  public static CatalogElement Profile_GreenPhone_HD = new CatalogElement(true, "Profile_GreenPhone", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Profile/HD/Profile_GreenPhone_HD.png");
  public static CatalogElement Profile_PhoneReflection_HD = new CatalogElement(true, "Profile_PhoneReflection", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Profile/HD/Profile_PhoneReflection_HD.png");
  public static CatalogElement Profile_RedPhone_HD = new CatalogElement(true, "Profile_RedPhone", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Profile/HD/Profile_RedPhone_HD.png");
  public static CatalogElement Profile_SelectionFrame_HD = new CatalogElement(true, "Profile_SelectionFrame", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Profile/HD/Profile_SelectionFrame_HD.png");
  /// <summary>
  /// The UD block lists the same eight keys in the same order as the HD block above.
  /// </summary>
  public static CatalogElement Profile_Checkmark_UD = new CatalogElement(true, "Profile_Checkmark", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Profile/UD/Profile_Checkmark_UD.png");
  public static CatalogElement Profile_CheckmarkWhite_UD = new CatalogElement(true, "Profile_CheckmarkWhite", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Profile/UD/Profile_CheckmarkWhite_UD.png");
  public static CatalogElement Profile_CircleCheckmark_UD = new CatalogElement(true, "Profile_CircleCheckmark", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Profile/UD/Profile_CircleCheckmark_UD.png");
  public static CatalogElement Profile_EditButton_UD = new CatalogElement(true, "Profile_EditButton", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Profile/UD/Profile_EditButton_UD.png");
  public static CatalogElement Profile_GreenPhone_UD = new CatalogElement(true, "Profile_GreenPhone", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Profile/UD/Profile_GreenPhone_UD.png");
  public static CatalogElement Profile_PhoneReflection_UD = new CatalogElement(true, "Profile_PhoneReflection", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Profile/UD/Profile_PhoneReflection_UD.png");
  public static CatalogElement Profile_RedPhone_UD = new CatalogElement(true, "Profile_RedPhone", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Profile/UD/Profile_RedPhone_UD.png");
  public static CatalogElement Profile_SelectionFrame_UD = new CatalogElement(true, "Profile_SelectionFrame", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Profile/UD/Profile_SelectionFrame_UD.png");

  /// <summary>
  /// Declared after the 16 elements because static fields initialize in textual order; placed
  /// earlier, it would capture nulls. It lists the eight HD entries, then the eight UD entries.
  /// </summary>
  static CatalogElement[] m_Catalogs = new CatalogElement[]{
    Profile_Checkmark_HD,
    Profile_CheckmarkWhite_HD,
    Profile_CircleCheckmark_HD,
    Profile_EditButton_HD,
    Profile_GreenPhone_HD,
    Profile_PhoneReflection_HD,
    Profile_RedPhone_HD,
    Profile_SelectionFrame_HD,
    Profile_Checkmark_UD,
    Profile_CheckmarkWhite_UD,
    Profile_CircleCheckmark_UD,
    Profile_EditButton_UD,
    Profile_GreenPhone_UD,
    Profile_PhoneReflection_UD,
    Profile_RedPhone_UD,
    Profile_SelectionFrame_UD,
};

  /// <summary>
  /// Gives out the shared array by reference, so any change a caller makes to it is seen by every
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
  /// The name is resolved through the manifest on the first read and cached. The lookup is repeated
  /// while the result is null or empty, and BELTEZASettings.instance must be ready before the first
  /// read.
  /// </summary>
  override public string bundleName
  {
    get {
      // With catalogName returning NAME, the key sent to GetBundleNameForCatalog is "Profile".
      if( string.IsNullOrEmpty(m_BundleName) ) {
        m_BundleName = BELTEZA.BELTEZASettings.instance.bundleManifest.GetBundleNameForCatalog(catalogName);
      }
      return m_BundleName;
    }
  }

  /// <summary>
  /// Always returns true, from the HAS_DOWNLOADED_CONTENT constant.
  /// </summary>
  override public bool hasDownloadedContent
  {
    get {
      return HAS_DOWNLOADED_CONTENT;
    }
  }

  #endregion
}
