using UnityEngine;
using System;
using BELTEZA.Catalogs;

/// <summary>
/// The level-up bar pictures: 2 names in HD and UD, which makes 4 elements.
/// </summary>
[Serializable]
public class LevelUpCatalog : ResourceCatalog
{
	// Catalog Name
	public const string 																					NAME = "LevelUp";

	// Singleton
	private static LevelUpCatalog 																			m_Instance;
	/// <summary>
	/// This is null until an instance is enabled, and the last enabled one wins.
	/// </summary>
	public static LevelUpCatalog 																			instance 								{ get { return m_Instance; } }

	// Has Downloaded Content?
	public const bool																						HAS_DOWNLOADED_CONTENT 					= true;

	/// <summary>
	/// The name excludes the tag, so the HD and UD copies share the key "LevelUp_BarBG" or
	/// "LevelUp_BarTrim".
	/// </summary>
	public static CatalogElement 																			LevelUp_BarBG_HD 						= new CatalogElement(true, "LevelUp_BarBG", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/LevelUp/HD/LevelUp_BarBG_HD.png");
	public static CatalogElement 																			LevelUp_BarTrim_HD 						= new CatalogElement(true, "LevelUp_BarTrim", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/LevelUp/HD/LevelUp_BarTrim_HD.png");
	public static CatalogElement 																			LevelUp_BarBG_UD 						= new CatalogElement(true, "LevelUp_BarBG", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/LevelUp/UD/LevelUp_BarBG_UD.png");
	public static CatalogElement 																			LevelUp_BarTrim_UD 						= new CatalogElement(true, "LevelUp_BarTrim", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/LevelUp/UD/LevelUp_BarTrim_UD.png");

	// Catalog of all assets in this catalog.
	private static CatalogElement[] 																		m_Catalogs 			=  
	{
		LevelUp_BarBG_HD, 
		LevelUp_BarTrim_HD, 
		LevelUp_BarBG_UD, 
		LevelUp_BarTrim_UD };

	/// <summary>
	/// These keys must match the element names exactly; "NONE" matches no element.
	/// </summary>
	public class 																							ResourceTypes 
	{
		public const string 																				NONE 											= "NONE";
		public const string 																				LevelUp_BarBG 										= "LevelUp_BarBG";
		public const string 																				LevelUp_BarTrim 									= "LevelUp_BarTrim";
	}

	/// <summary>
	/// This may run several times. It resets instance and then runs LinkFallbacks again.
	/// </summary>
	protected  virtual void 																				OnEnable()
	{
		m_Instance 		= this;

		LinkFallbacks();
	}
	
	/// <summary>
	/// Empty by default, so no fallbacks are linked.
	/// </summary>
	protected  virtual void 																				LinkFallbacks()
	{
	}
	
	// Implement Methods
	public override 	CatalogElement[] 																catalogs 			{ get { return m_Catalogs; } } // All of this catalog's available catalogs
	/// <summary>
	/// NAME is the key for the cached bundle lookup. An empty result is looked up again, and the
	/// lookup needs BELTEZA.BELTEZASettings.instance to be available.
	/// </summary>
	public override 	string 																			catalogName 		{ get { return NAME; } } // This is the name of the file we'll look for.

	// Set the bundle name.
	public override 	string 																			bundleName 			{ get { if (string.IsNullOrEmpty(m_BundleName) ){ m_BundleName = BELTEZA.BELTEZASettings.instance.bundleManifest.GetBundleNameForCatalog(catalogName); } return m_BundleName; } }// This is where we load them from.

	// Override this to return whether or not we need to download content for this store to be useful.
	public override 	bool 																			hasDownloadedContent 	{ get { return HAS_DOWNLOADED_CONTENT; } }
}
