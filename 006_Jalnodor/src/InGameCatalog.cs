/*
 * Describes the texture assets of the "InGame" catalog as a ResourceCatalog subclass. Each texture
 * is built once as a static CatalogElement. The elements are gathered into a static array that the
 * catalogs property hands out, and their names are repeated as string constants in the nested
 * ResourceTypes class. Every asset appears twice, once with an "HD" variant and once with a "UD"
 * variant, and both use the same name string. When an object of this type runs OnEnable, it
 * publishes itself through the static instance and then runs the LinkFallbacks hook. The bundle
 * holding the assets is looked up on the first read of bundleName.
 */
using UnityEngine;
using System;
using BELTEZA.Catalogs;

/// <summary>
/// Apart from the singleton reference, everything the class exposes is static or constant, so any
/// two objects of this type report the same catalogs, catalogName and hasDownloadedContent.
/// </summary>
[Serializable]
public class InGameCatalog : ResourceCatalog
{
	// Catalog Name
	public const string 																					NAME = "InGame";

	// Singleton
	private static InGameCatalog 																			m_Instance;
	/// <summary>
	/// Returns null until an object of this type has run OnEnable. After that it holds whichever
	/// object ran OnEnable most recently, because each run overwrites m_Instance.
	/// </summary>
	public static InGameCatalog 																			instance 								{ get { return m_Instance; } }

	// Has Downloaded Content?
	public const bool																						HAS_DOWNLOADED_CONTENT 					= true;

	/// <summary>
	/// Each element takes four arguments: a leading true flag, the asset name shared by both
	/// variants, the variant tag, and the asset path. The path embeds both the name and the tag, so
	/// "InGame_Circle" with "HD" gives ".../InGame/HD/InGame_Circle_HD.png". Adding an asset means
	/// adding its HD and UD fields, listing both in m_Catalogs, and adding its name to
	/// ResourceTypes.
	/// </summary>
	public static CatalogElement 																			InGame_Circle_HD 						= new CatalogElement(true, "InGame_Circle", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/InGame/HD/InGame_Circle_HD.png");
	/// <summary>
	/// DoubleExtraTime, ExtraTime, FreeAnswers, Hint and Peek each have a plain entry and a
	/// matching Disabled entry in both variants, which gives ten power-up icons per variant.
	/// </summary>
	public static CatalogElement 																			InGame_PowerUp_DoubleExtraTime_HD 	 	= new CatalogElement(true, "InGame_PowerUp_DoubleExtraTime", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/InGame/HD/InGame_PowerUp_DoubleExtraTime_HD.png");
	public static CatalogElement 																			InGame_PowerUp_DoubleExtraTimeDisabled_HD = new CatalogElement(true, "InGame_PowerUp_DoubleExtraTimeDisabled", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/InGame/HD/InGame_PowerUp_DoubleExtraTimeDisabled_HD.png");
	public static CatalogElement 																			InGame_PowerUp_ExtraTime_HD 			= new CatalogElement(true, "InGame_PowerUp_ExtraTime", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/InGame/HD/InGame_PowerUp_ExtraTime_HD.png");
	public static CatalogElement 																			InGame_PowerUp_ExtraTimeDisabled_HD 	= new CatalogElement(true, "InGame_PowerUp_ExtraTimeDisabled", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/InGame/HD/InGame_PowerUp_ExtraTimeDisabled_HD.png");
	public static CatalogElement 																			InGame_PowerUp_FreeAnswers_HD 			= new CatalogElement(true, "InGame_PowerUp_FreeAnswers", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/InGame/HD/InGame_PowerUp_FreeAnswers_HD.png");
	public static CatalogElement 																			InGame_PowerUp_FreeAnswersDisabled_HD 	= new CatalogElement(true, "InGame_PowerUp_FreeAnswersDisabled", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/InGame/HD/InGame_PowerUp_FreeAnswersDisabled_HD.png");
	public static CatalogElement 																			InGame_PowerUp_Hint_HD 					= new CatalogElement(true, "InGame_PowerUp_Hint", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/InGame/HD/InGame_PowerUp_Hint_HD.png");
	public static CatalogElement 																			InGame_PowerUp_HintDisabled_HD 			= new CatalogElement(true, "InGame_PowerUp_HintDisabled", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/InGame/HD/InGame_PowerUp_HintDisabled_HD.png");
	/// <summary>
	/// InventoryBG is the only PowerUp entry with no Disabled counterpart.
	/// </summary>
	public static CatalogElement 																			InGame_PowerUp_InventoryBG_HD 			= new CatalogElement(true, "InGame_PowerUp_InventoryBG", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/InGame/HD/InGame_PowerUp_InventoryBG_HD.png");
	public static CatalogElement 																			InGame_PowerUp_Peek_HD 					= new CatalogElement(true, "InGame_PowerUp_Peek", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/InGame/HD/InGame_PowerUp_Peek_HD.png");
	public static CatalogElement 																			InGame_PowerUp_PeekDisabled_HD 			= new CatalogElement(true, "InGame_PowerUp_PeekDisabled", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/InGame/HD/InGame_PowerUp_PeekDisabled_HD.png");
	public static CatalogElement 																			InGame_Scoring_Bubble_HD 				= new CatalogElement(true, "InGame_Scoring_Bubble", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/InGame/HD/InGame_Scoring_Bubble_HD.png");
	public static CatalogElement 																			InGame_Scoring_Canada_HD 				= new CatalogElement(true, "InGame_Scoring_Canada", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/InGame/HD/InGame_Scoring_Canada_HD.png");
	public static CatalogElement 																			InGame_Scoring_Global_HD 				= new CatalogElement(true, "InGame_Scoring_Global", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/InGame/HD/InGame_Scoring_Global_HD.png");
	public static CatalogElement 																			InGame_Scoring_RarityBanner_HD 			= new CatalogElement(true, "InGame_Scoring_RarityBanner", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/InGame/HD/InGame_Scoring_RarityBanner_HD.png");
	public static CatalogElement 																			InGame_Scoring_Strikeout_HD 			= new CatalogElement(true, "InGame_Scoring_Strikeout", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/InGame/HD/InGame_Scoring_Strikeout_HD.png");
	/// <summary>
	/// Angled and Straight are two separate names, each with its own HD and UD entry, not two
	/// variants of one asset.
	/// </summary>
	public static CatalogElement 																			InGame_SpeechBubbleArrow_Angled_HD 	 	= new CatalogElement(true, "InGame_SpeechBubbleArrow_Angled", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/InGame/HD/InGame_SpeechBubbleArrow_Angled_HD.png");
	public static CatalogElement 																			InGame_SpeechBubbleArrow_Straight_HD 	 = new CatalogElement(true, "InGame_SpeechBubbleArrow_Straight", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/InGame/HD/InGame_SpeechBubbleArrow_Straight_HD.png");
	/// <summary>
	/// This is the last of the 20 HD entries. The UD block below repeats the same 20 names in the
	/// same order.
	/// </summary>
	public static CatalogElement 																			InGame_Timer_HD 						= new CatalogElement(true, "InGame_Timer", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/InGame/HD/InGame_Timer_HD.png");
	/// <summary>
	/// UD entries differ from their HD twins only in the variant tag and in the folder and suffix
	/// of the path; for example, this one points to ".../InGame/UD/InGame_Circle_UD.png". Because
	/// the order matches the HD block, index i and index i + 20 in m_Catalogs share a name, for
	/// example 0 and 20 are both "InGame_Circle".
	/// </summary>
	public static CatalogElement 																			InGame_Circle_UD 						= new CatalogElement(true, "InGame_Circle", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/InGame/UD/InGame_Circle_UD.png");
	public static CatalogElement 																			InGame_PowerUp_DoubleExtraTime_UD 	 	= new CatalogElement(true, "InGame_PowerUp_DoubleExtraTime", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/InGame/UD/InGame_PowerUp_DoubleExtraTime_UD.png");
	public static CatalogElement 																			InGame_PowerUp_DoubleExtraTimeDisabled_UD = new CatalogElement(true, "InGame_PowerUp_DoubleExtraTimeDisabled", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/InGame/UD/InGame_PowerUp_DoubleExtraTimeDisabled_UD.png");
	public static CatalogElement 																			InGame_PowerUp_ExtraTime_UD 			= new CatalogElement(true, "InGame_PowerUp_ExtraTime", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/InGame/UD/InGame_PowerUp_ExtraTime_UD.png");
	public static CatalogElement 																			InGame_PowerUp_ExtraTimeDisabled_UD 	= new CatalogElement(true, "InGame_PowerUp_ExtraTimeDisabled", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/InGame/UD/InGame_PowerUp_ExtraTimeDisabled_UD.png");
	public static CatalogElement 																			InGame_PowerUp_FreeAnswers_UD 			= new CatalogElement(true, "InGame_PowerUp_FreeAnswers", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/InGame/UD/InGame_PowerUp_FreeAnswers_UD.png");
	public static CatalogElement 																			InGame_PowerUp_FreeAnswersDisabled_UD 	= new CatalogElement(true, "InGame_PowerUp_FreeAnswersDisabled", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/InGame/UD/InGame_PowerUp_FreeAnswersDisabled_UD.png");
	public static CatalogElement 																			InGame_PowerUp_Hint_UD 					= new CatalogElement(true, "InGame_PowerUp_Hint", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/InGame/UD/InGame_PowerUp_Hint_UD.png");
	public static CatalogElement 																			InGame_PowerUp_HintDisabled_UD 			= new CatalogElement(true, "InGame_PowerUp_HintDisabled", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/InGame/UD/InGame_PowerUp_HintDisabled_UD.png");
	public static CatalogElement 																			InGame_PowerUp_InventoryBG_UD 			= new CatalogElement(true, "InGame_PowerUp_InventoryBG", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/InGame/UD/InGame_PowerUp_InventoryBG_UD.png");
	public static CatalogElement 																			InGame_PowerUp_Peek_UD 					= new CatalogElement(true, "InGame_PowerUp_Peek", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/InGame/UD/InGame_PowerUp_Peek_UD.png");
	public static CatalogElement 																			InGame_PowerUp_PeekDisabled_UD 			= new CatalogElement(true, "InGame_PowerUp_PeekDisabled", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/InGame/UD/InGame_PowerUp_PeekDisabled_UD.png");
	public static CatalogElement 																			InGame_Scoring_Bubble_UD 				= new CatalogElement(true, "InGame_Scoring_Bubble", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/InGame/UD/InGame_Scoring_Bubble_UD.png");
	public static CatalogElement 																			InGame_Scoring_Canada_UD 				= new CatalogElement(true, "InGame_Scoring_Canada", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/InGame/UD/InGame_Scoring_Canada_UD.png");
	public static CatalogElement 																			InGame_Scoring_Global_UD 				= new CatalogElement(true, "InGame_Scoring_Global", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/InGame/UD/InGame_Scoring_Global_UD.png");
	public static CatalogElement 																			InGame_Scoring_RarityBanner_UD 			= new CatalogElement(true, "InGame_Scoring_RarityBanner", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/InGame/UD/InGame_Scoring_RarityBanner_UD.png");
	public static CatalogElement 																			InGame_Scoring_Strikeout_UD 			= new CatalogElement(true, "InGame_Scoring_Strikeout", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/InGame/UD/InGame_Scoring_Strikeout_UD.png");
	public static CatalogElement 																			InGame_SpeechBubbleArrow_Angled_UD 	 	= new CatalogElement(true, "InGame_SpeechBubbleArrow_Angled", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/InGame/UD/InGame_SpeechBubbleArrow_Angled_UD.png");
	public static CatalogElement 																			InGame_SpeechBubbleArrow_Straight_UD 	 = new CatalogElement(true, "InGame_SpeechBubbleArrow_Straight", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/InGame/UD/InGame_SpeechBubbleArrow_Straight_UD.png");
	/// <summary>
	/// The m_Catalogs array below depends on C# running static field initializers in textual order,
	/// which ensures all 40 elements are built before the array is filled. If the array were moved
	/// above these fields, its slots would hold null references.
	/// </summary>
	public static CatalogElement 																			InGame_Timer_UD 						= new CatalogElement(true, "InGame_Timer", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/InGame/UD/InGame_Timer_UD.png");

	// Catalog of all assets in this catalog.
	private static CatalogElement[] 																		m_Catalogs 			=  
	{
		InGame_Circle_HD, 
		InGame_PowerUp_DoubleExtraTime_HD, 
		InGame_PowerUp_DoubleExtraTimeDisabled_HD, 
		InGame_PowerUp_ExtraTime_HD, 
		InGame_PowerUp_ExtraTimeDisabled_HD, 
		InGame_PowerUp_FreeAnswers_HD, 
		InGame_PowerUp_FreeAnswersDisabled_HD, 
		InGame_PowerUp_Hint_HD, 
		InGame_PowerUp_HintDisabled_HD, 
		InGame_PowerUp_InventoryBG_HD, 
		InGame_PowerUp_Peek_HD, 
		InGame_PowerUp_PeekDisabled_HD, 
		InGame_Scoring_Bubble_HD, 
		InGame_Scoring_Canada_HD, 
		InGame_Scoring_Global_HD, 
		InGame_Scoring_RarityBanner_HD, 
		InGame_Scoring_Strikeout_HD, 
		InGame_SpeechBubbleArrow_Angled_HD, 
		InGame_SpeechBubbleArrow_Straight_HD, 
		InGame_Timer_HD, 
		InGame_Circle_UD, 
		InGame_PowerUp_DoubleExtraTime_UD, 
		InGame_PowerUp_DoubleExtraTimeDisabled_UD, 
		InGame_PowerUp_ExtraTime_UD, 
		InGame_PowerUp_ExtraTimeDisabled_UD, 
		InGame_PowerUp_FreeAnswers_UD, 
		InGame_PowerUp_FreeAnswersDisabled_UD, 
		InGame_PowerUp_Hint_UD, 
		InGame_PowerUp_HintDisabled_UD, 
		InGame_PowerUp_InventoryBG_UD, 
		InGame_PowerUp_Peek_UD, 
		InGame_PowerUp_PeekDisabled_UD, 
		InGame_Scoring_Bubble_UD, 
		InGame_Scoring_Canada_UD, 
		InGame_Scoring_Global_UD, 
		InGame_Scoring_RarityBanner_UD, 
		InGame_Scoring_Strikeout_UD, 
		InGame_SpeechBubbleArrow_Angled_UD, 
		InGame_SpeechBubbleArrow_Straight_UD, 
		InGame_Timer_UD };

	/// <summary>
	/// Gives each asset name as a compile-time constant, so code can refer to an asset without a
	/// string literal. Each value must match, character for character, the name argument of its HD
	/// and UD CatalogElement. The 20 asset names plus NONE make 21 constants, set against 40
	/// elements.
	/// </summary>
	public class 																							ResourceTypes 
	{
		/// <summary>
		/// NONE is the only constant here with no CatalogElement of that name among the 40 entries.
		/// </summary>
		public const string 																				NONE 											= "NONE";
		/// <summary>
		/// Because these are const, their values are copied into calling code when that code is
		/// compiled, so changing a value here also requires the callers to be rebuilt.
		/// </summary>
		public const string 																				InGame_Circle 										= "InGame_Circle";
		public const string 																				InGame_PowerUp_DoubleExtraTime 						= "InGame_PowerUp_DoubleExtraTime";
		public const string 																				InGame_PowerUp_DoubleExtraTimeDisabled 				= "InGame_PowerUp_DoubleExtraTimeDisabled";
		public const string 																				InGame_PowerUp_ExtraTime 							= "InGame_PowerUp_ExtraTime";
		public const string 																				InGame_PowerUp_ExtraTimeDisabled 					= "InGame_PowerUp_ExtraTimeDisabled";
		public const string 																				InGame_PowerUp_FreeAnswers 							= "InGame_PowerUp_FreeAnswers";
		public const string 																				InGame_PowerUp_FreeAnswersDisabled 					= "InGame_PowerUp_FreeAnswersDisabled";
		public const string 																				InGame_PowerUp_Hint 								= "InGame_PowerUp_Hint";
		public const string 																				InGame_PowerUp_HintDisabled 						= "InGame_PowerUp_HintDisabled";
		public const string 																				InGame_PowerUp_InventoryBG 							= "InGame_PowerUp_InventoryBG";
		public const string 																				InGame_PowerUp_Peek 								= "InGame_PowerUp_Peek";
		public const string 																				InGame_PowerUp_PeekDisabled 						= "InGame_PowerUp_PeekDisabled";
		public const string 																				InGame_Scoring_Bubble 								= "InGame_Scoring_Bubble";
		public const string 																				InGame_Scoring_Canada 								= "InGame_Scoring_Canada";
		public const string 																				InGame_Scoring_Global 								= "InGame_Scoring_Global";
		public const string 																				InGame_Scoring_RarityBanner 						= "InGame_Scoring_RarityBanner";
		public const string 																				InGame_Scoring_Strikeout 							= "InGame_Scoring_Strikeout";
		public const string 																				InGame_SpeechBubbleArrow_Angled 					= "InGame_SpeechBubbleArrow_Angled";
		public const string 																				InGame_SpeechBubbleArrow_Straight 					= "InGame_SpeechBubbleArrow_Straight";
		public const string 																				InGame_Timer 										= "InGame_Timer";
	}

	/// <summary>
	/// This is protected virtual, so a subclass can replace it. An override that does not call
	/// base.OnEnable leaves instance unset and skips LinkFallbacks.
	/// </summary>
	protected  virtual void 																				OnEnable()
	{
		// This assignment comes before LinkFallbacks, so code in that hook can already read
		// instance and get this object.
		m_Instance 		= this;

		// In this class the hook is called only from here, so it runs on every OnEnable rather
		// than once per process.
		LinkFallbacks();
	}
	
	/// <summary>
	/// The body is empty, so the call has no effect in this class. A subclass override runs after
	/// instance has been set, once for each OnEnable.
	/// </summary>
	protected  virtual void 																				LinkFallbacks()
	{
	}
	
	// Implement Methods
	public override 	CatalogElement[] 																catalogs 			{ get { return m_Catalogs; } } // All of this catalog's available catalogs
	/// <summary>
	/// The NAME returned here is also the key passed to the bundle manifest when bundleName is
	/// first looked up. Changing NAME therefore changes which bundle the catalog resolves to. The
	/// bundle lookup is cached in m_BundleName. A null or empty result is not kept and is looked up
	/// again on the next read. The lookup needs BELTEZA.BELTEZASettings.instance and its bundleManifest to
	/// be available when bundleName is read.
	/// </summary>
	public override 	string 																			catalogName 		{ get { return NAME; } } // This is the name of the file we'll look for.

	// Set the bundle name.
	public override 	string 																			bundleName 			{ get { if (string.IsNullOrEmpty(m_BundleName) ){ m_BundleName = BELTEZA.BELTEZASettings.instance.bundleManifest.GetBundleNameForCatalog(catalogName); } return m_BundleName; } }// This is where we load them from.

	// Override this to return whether or not we need to download content for this store to be useful.
	public override 	bool 																			hasDownloadedContent 	{ get { return HAS_DOWNLOADED_CONTENT; } }
}
