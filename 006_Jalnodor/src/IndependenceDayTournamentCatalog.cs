/*
 * Describes the texture assets of the "IndependenceDayTournament" catalog as a ResourceCatalog
 * subclass, following the same layout as the other catalogs. Nine asset names are each built as
 * static CatalogElements in an "HD" and a "UD" variant and gathered into one static array for the
 * catalogs property. The same names are repeated as constants in ResourceTypes. OnEnable publishes
 * the object as the static instance and then runs the empty LinkFallbacks hook. The bundle name is
 * looked up lazily, keyed by NAME.
 */
using UnityEngine;
using System;
using BELTEZA.Catalogs;

/// <summary>
/// All asset data here is static or constant, so every object of this type reports the same 18
/// elements. Objects differ only in which one the static instance points to.
/// </summary>
[Serializable]
public class IndependenceDayTournamentCatalog : ResourceCatalog
{
	// Catalog Name
	public const string 																					NAME = "IndependenceDayTournament";

	// Singleton
	private static IndependenceDayTournamentCatalog 														m_Instance;
	/// <summary>
	/// Returns null until an object of this type has run OnEnable, and after that returns the
	/// object that ran it most recently.
	/// </summary>
	public static IndependenceDayTournamentCatalog 														instance 								{ get { return m_Instance; } }

	// Has Downloaded Content?
	public const bool																						HAS_DOWNLOADED_CONTENT 					= true;

	/// <summary>
	/// BG is the only entry whose path ends in .jpg; every other path in this catalog ends in .png.
	/// The extension is part of the path string, so changing the file type means editing the path
	/// in both the HD and UD entries.
	/// </summary>
	public static CatalogElement 																			IndependenceDayTournament_BG_HD 						= new CatalogElement(true, "IndependenceDayTournament_BG", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/IndependenceDayTournament/HD/IndependenceDayTournament_BG_HD.jpg");
	/// <summary>
	/// Each element passes a leading true flag, the shared name, the variant tag and a path that
	/// embeds that name and tag.
	/// </summary>
	public static CatalogElement 																			IndependenceDayTournament_ButtonIcon_HD 				= new CatalogElement(true, "IndependenceDayTournament_ButtonIcon", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/IndependenceDayTournament/HD/IndependenceDayTournament_ButtonIcon_HD.png");
	public static CatalogElement 																			IndependenceDayTournament_GameMode_HD 					= new CatalogElement(true, "IndependenceDayTournament_GameMode", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/IndependenceDayTournament/HD/IndependenceDayTournament_GameMode_HD.png");
	/// <summary>
	/// Rewards come in two numbered sets, 00 and 01. Each set has an Active, an Inactive and a
	/// Rewarded entry, which gives six reward textures per variant. A third set would need three
	/// more fields per variant, six array entries and three ResourceTypes constants.
	/// </summary>
	public static CatalogElement 																			IndependenceDayTournament_Reward_IndependenceDay00_Active_HD = new CatalogElement(true, "IndependenceDayTournament_Reward_IndependenceDay00_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/IndependenceDayTournament/HD/IndependenceDayTournament_Reward_IndependenceDay00_Active_HD.png");
	public static CatalogElement 																			IndependenceDayTournament_Reward_IndependenceDay00_Inactive_HD = new CatalogElement(true, "IndependenceDayTournament_Reward_IndependenceDay00_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/IndependenceDayTournament/HD/IndependenceDayTournament_Reward_IndependenceDay00_Inactive_HD.png");
	public static CatalogElement 																			IndependenceDayTournament_Reward_IndependenceDay00_Rewarded_HD = new CatalogElement(true, "IndependenceDayTournament_Reward_IndependenceDay00_Rewarded", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/IndependenceDayTournament/HD/IndependenceDayTournament_Reward_IndependenceDay00_Rewarded_HD.png");
	public static CatalogElement 																			IndependenceDayTournament_Reward_IndependenceDay01_Active_HD = new CatalogElement(true, "IndependenceDayTournament_Reward_IndependenceDay01_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/IndependenceDayTournament/HD/IndependenceDayTournament_Reward_IndependenceDay01_Active_HD.png");
	public static CatalogElement 																			IndependenceDayTournament_Reward_IndependenceDay01_Inactive_HD = new CatalogElement(true, "IndependenceDayTournament_Reward_IndependenceDay01_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/IndependenceDayTournament/HD/IndependenceDayTournament_Reward_IndependenceDay01_Inactive_HD.png");
	/// <summary>
	/// This is the last of the 9 HD entries.
	/// </summary>
	public static CatalogElement 																			IndependenceDayTournament_Reward_IndependenceDay01_Rewarded_HD = new CatalogElement(true, "IndependenceDayTournament_Reward_IndependenceDay01_Rewarded", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/IndependenceDayTournament/HD/IndependenceDayTournament_Reward_IndependenceDay01_Rewarded_HD.png");
	/// <summary>
	/// The UD block repeats the HD names in the same order, changing only the tag, the folder and
	/// the suffix. In m_Catalogs, index i and index i + 9 therefore share a name; for example, 0
	/// and 9 are both "IndependenceDayTournament_BG".
	/// </summary>
	public static CatalogElement 																			IndependenceDayTournament_BG_UD 						= new CatalogElement(true, "IndependenceDayTournament_BG", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/IndependenceDayTournament/UD/IndependenceDayTournament_BG_UD.jpg");
	public static CatalogElement 																			IndependenceDayTournament_ButtonIcon_UD 				= new CatalogElement(true, "IndependenceDayTournament_ButtonIcon", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/IndependenceDayTournament/UD/IndependenceDayTournament_ButtonIcon_UD.png");
	public static CatalogElement 																			IndependenceDayTournament_GameMode_UD 					= new CatalogElement(true, "IndependenceDayTournament_GameMode", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/IndependenceDayTournament/UD/IndependenceDayTournament_GameMode_UD.png");
	public static CatalogElement 																			IndependenceDayTournament_Reward_IndependenceDay00_Active_UD = new CatalogElement(true, "IndependenceDayTournament_Reward_IndependenceDay00_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/IndependenceDayTournament/UD/IndependenceDayTournament_Reward_IndependenceDay00_Active_UD.png");
	public static CatalogElement 																			IndependenceDayTournament_Reward_IndependenceDay00_Inactive_UD = new CatalogElement(true, "IndependenceDayTournament_Reward_IndependenceDay00_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/IndependenceDayTournament/UD/IndependenceDayTournament_Reward_IndependenceDay00_Inactive_UD.png");
	public static CatalogElement 																			IndependenceDayTournament_Reward_IndependenceDay00_Rewarded_UD = new CatalogElement(true, "IndependenceDayTournament_Reward_IndependenceDay00_Rewarded", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/IndependenceDayTournament/UD/IndependenceDayTournament_Reward_IndependenceDay00_Rewarded_UD.png");
	public static CatalogElement 																			IndependenceDayTournament_Reward_IndependenceDay01_Active_UD = new CatalogElement(true, "IndependenceDayTournament_Reward_IndependenceDay01_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/IndependenceDayTournament/UD/IndependenceDayTournament_Reward_IndependenceDay01_Active_UD.png");
	public static CatalogElement 																			IndependenceDayTournament_Reward_IndependenceDay01_Inactive_UD = new CatalogElement(true, "IndependenceDayTournament_Reward_IndependenceDay01_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/IndependenceDayTournament/UD/IndependenceDayTournament_Reward_IndependenceDay01_Inactive_UD.png");
	/// <summary>
	/// m_Catalogs, declared just after this line, is filled when static initializers run in textual
	/// order, so these 18 fields must stay above it or the array would hold nulls.
	/// </summary>
	public static CatalogElement 																			IndependenceDayTournament_Reward_IndependenceDay01_Rewarded_UD = new CatalogElement(true, "IndependenceDayTournament_Reward_IndependenceDay01_Rewarded", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/IndependenceDayTournament/UD/IndependenceDayTournament_Reward_IndependenceDay01_Rewarded_UD.png");

	// Catalog of all assets in this catalog.
	private static CatalogElement[] 																		m_Catalogs 			=  
	{
		IndependenceDayTournament_BG_HD, 
		IndependenceDayTournament_ButtonIcon_HD, 
		IndependenceDayTournament_GameMode_HD, 
		IndependenceDayTournament_Reward_IndependenceDay00_Active_HD, 
		IndependenceDayTournament_Reward_IndependenceDay00_Inactive_HD, 
		IndependenceDayTournament_Reward_IndependenceDay00_Rewarded_HD, 
		IndependenceDayTournament_Reward_IndependenceDay01_Active_HD, 
		IndependenceDayTournament_Reward_IndependenceDay01_Inactive_HD, 
		IndependenceDayTournament_Reward_IndependenceDay01_Rewarded_HD, 
		IndependenceDayTournament_BG_UD, 
		IndependenceDayTournament_ButtonIcon_UD, 
		IndependenceDayTournament_GameMode_UD, 
		IndependenceDayTournament_Reward_IndependenceDay00_Active_UD, 
		IndependenceDayTournament_Reward_IndependenceDay00_Inactive_UD, 
		IndependenceDayTournament_Reward_IndependenceDay00_Rewarded_UD, 
		IndependenceDayTournament_Reward_IndependenceDay01_Active_UD, 
		IndependenceDayTournament_Reward_IndependenceDay01_Inactive_UD, 
		IndependenceDayTournament_Reward_IndependenceDay01_Rewarded_UD };

	/// <summary>
	/// Each value must match the name argument of its HD and UD CatalogElement exactly. The 9 asset
	/// names plus NONE make 10 constants, set against 18 elements.
	/// </summary>
	public class 																							ResourceTypes 
	{
		/// <summary>
		/// NONE has no CatalogElement of that name in this catalog.
		/// </summary>
		public const string 																				NONE 											= "NONE";
		public const string 																				IndependenceDayTournament_BG 										= "IndependenceDayTournament_BG";
		public const string 																				IndependenceDayTournament_ButtonIcon 								= "IndependenceDayTournament_ButtonIcon";
		public const string 																				IndependenceDayTournament_GameMode 									= "IndependenceDayTournament_GameMode";
		/// <summary>
		/// These reward names share their text with the element fields, minus the _HD or _UD suffix
		/// that only the field names and paths carry.
		/// </summary>
		public const string 																				IndependenceDayTournament_Reward_IndependenceDay00_Active 			= "IndependenceDayTournament_Reward_IndependenceDay00_Active";
		public const string 																				IndependenceDayTournament_Reward_IndependenceDay00_Inactive 			= "IndependenceDayTournament_Reward_IndependenceDay00_Inactive";
		public const string 																				IndependenceDayTournament_Reward_IndependenceDay00_Rewarded 			= "IndependenceDayTournament_Reward_IndependenceDay00_Rewarded";
		public const string 																				IndependenceDayTournament_Reward_IndependenceDay01_Active 			= "IndependenceDayTournament_Reward_IndependenceDay01_Active";
		public const string 																				IndependenceDayTournament_Reward_IndependenceDay01_Inactive 			= "IndependenceDayTournament_Reward_IndependenceDay01_Inactive";
		public const string 																				IndependenceDayTournament_Reward_IndependenceDay01_Rewarded 			= "IndependenceDayTournament_Reward_IndependenceDay01_Rewarded";
	}

	/// <summary>
	/// An override that skips base.OnEnable leaves instance null and skips LinkFallbacks.
	/// </summary>
	protected  virtual void 																				OnEnable()
	{
		// This is set before LinkFallbacks runs, so the hook can already read instance.
		m_Instance 		= this;

		LinkFallbacks();
	}
	
	/// <summary>
	/// The body is empty, so the call in OnEnable has no effect unless a subclass overrides it.
	/// </summary>
	protected  virtual void 																				LinkFallbacks()
	{
	}
	
	// Implement Methods
	public override 	CatalogElement[] 																catalogs 			{ get { return m_Catalogs; } } // All of this catalog's available catalogs
	/// <summary>
	/// NAME also serves as the key for looking up the bundle. The bundle name is cached once it is
	/// non-empty, and a null or empty result is fetched again on later reads. The lookup depends on
	/// BELTEZA.BELTEZASettings.instance being available at that point.
	/// </summary>
	public override 	string 																			catalogName 		{ get { return NAME; } } // This is the name of the file we'll look for.

	// Set the bundle name.
	public override 	string 																			bundleName 			{ get { if (string.IsNullOrEmpty(m_BundleName) ){ m_BundleName = BELTEZA.BELTEZASettings.instance.bundleManifest.GetBundleNameForCatalog(catalogName); } return m_BundleName; } }// This is where we load them from.

	// Override this to return whether or not we need to download content for this store to be useful.
	public override 	bool 																			hasDownloadedContent 	{ get { return HAS_DOWNLOADED_CONTENT; } }
}
