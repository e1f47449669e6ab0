/*
 * Registers the Default group's images: two resource type names, each in HD, SD and UD, giving six
 * elements. Elements feed m_Catalogs, which the catalogs override returns, and ResourceTypes
 * mirrors the names. instance is set in OnEnable. bundleName is fetched from the manifest once and
 * cached.
 */
using BELTEZA.Catalogs;
using BELTEZA;
using System;

[System.Serializable]
public class DefaultCatalog : ResourceCatalog
{
	public static CatalogElement Default_AssetBundle_Sprite_HD = new CatalogElement (true, "Default_AssetBundle_Sprite", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Default/HD/Default_AssetBundle_Sprite_HD.png");
	/// <summary>
	/// Default_Sprite points to .jpg files while Default_AssetBundle_Sprite uses .png, so the file
	/// extension cannot be derived from the type name.
	/// </summary>
	public static CatalogElement Default_Sprite_HD = new CatalogElement (true, "Default_Sprite", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Default/HD/Default_Sprite_HD.jpg");
	/// <summary>
	/// This is the only catalog here with an SD tier, so 2 names times 3 tags gives the six
	/// entries.
	/// </summary>
	public static CatalogElement Default_AssetBundle_Sprite_SD = new CatalogElement (true, "Default_AssetBundle_Sprite", "SD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Default/SD/Default_AssetBundle_Sprite_SD.png");
	public static CatalogElement Default_Sprite_SD = new CatalogElement (true, "Default_Sprite", "SD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Default/SD/Default_Sprite_SD.jpg");
	public static CatalogElement Default_AssetBundle_Sprite_UD = new CatalogElement (true, "Default_AssetBundle_Sprite", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Default/UD/Default_AssetBundle_Sprite_UD.png");
	public static CatalogElement Default_Sprite_UD = new CatalogElement (true, "Default_Sprite", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Default/UD/Default_Sprite_UD.jpg");

	/// <summary>
	/// Must stay after the six element fields, because static initialisers run in textual order and
	/// would otherwise read nulls.
	/// </summary>
	private static CatalogElement[] m_Catalogs = new CatalogElement[] {
		Default_AssetBundle_Sprite_HD,
		Default_Sprite_HD,
		Default_AssetBundle_Sprite_SD,
		Default_Sprite_SD,
		Default_AssetBundle_Sprite_UD,
		Default_Sprite_UD
	};
	public class ResourceTypes
	{
		public const string NONE = "NONE";
		public const string Default_AssetBundle_Sprite = "Default_AssetBundle_Sprite";
		public const string Default_Sprite = "Default_Sprite";
	}

	/// <summary>
	/// Used by catalogName as the key for the bundle manifest lookup in bundleName.
	/// </summary>
	public const string NAME = "Default";

	public static DefaultCatalog instance
	{
		get
		{ 
			return m_Instance;
		}
	}
	private static DefaultCatalog m_Instance = null;

	public DefaultCatalog()
	{
	}
	#region implemented abstract members of ResourceCatalog
	protected virtual void OnEnable ()
	{
		m_Instance = this;
		LinkFallbacks ();
	}
	virtual protected void LinkFallbacks ()
	{
	}

	public override CatalogElement[] catalogs {
		get {
			return m_Catalogs;
		}
	}
	public override string catalogName {
		get { return NAME; }
	}
	public override string bundleName {
		get { 
			if( string.IsNullOrEmpty( m_BundleName ) )
			{
				m_BundleName = BELTEZASettings.instance.bundleManifest.GetBundleNameForCatalog( catalogName );
			}
			return m_BundleName;
		}
	}
	public const bool HAS_DOWNLOADED_CONTENT = true;

	public override bool hasDownloadedContent {
		get {
			return HAS_DOWNLOADED_CONTENT;
		}
	}
	#endregion

}
