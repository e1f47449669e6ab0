/*
 * Describes one fixed set of image assets, each held as a CatalogElement with a name, a variant
 * tag ("HD" or "UD") and an asset path, and exposes them through the ResourceCatalog overrides.
 * The elements are static, so every GenericCatalog object shares them, and m_Catalogs gathers all
 * 48 into the array that catalogs returns. OnEnable records the enabled object in a static field
 * for the instance property, then calls the LinkFallbacks hook. bundleName asks the settings'
 * bundle manifest for the bundle under the catalog's name "Generic" and keeps the answer.
 * ResourceTypes lists each asset name once as a string constant.
 */
using BELTEZA;
using BELTEZA.Catalogs;
using UnityEngine;
using System;

/// <summary>
/// Marked [Serializable] so the class can be serialized; its static elements and constants are not
/// part of any serialized state.
/// </summary>
[Serializable]
public class GenericCatalog : ResourceCatalog {
	/// <summary>
	/// Returned by catalogName and passed as the key to the bundle-manifest lookup in bundleName,
	/// so changing it changes which bundle name is resolved.
	/// </summary>
	public const string NAME = "Generic";
	/// <summary>
	/// A compile-time constant that hasDownloadedContent returns, so every GenericCatalog reports
	/// the same answer.
	/// </summary>
	public const bool	HAS_DOWNLOADED_CONTENT = true;

	/// <summary>
	/// Holds whichever GenericCatalog last ran OnEnable; it stays null until then, and a later
	/// enabled object replaces an earlier one.
	/// </summary>
	static GenericCatalog	m_Instance;

	/// <summary>
	/// Does nothing; all element data is static.
	/// </summary>
	public GenericCatalog()
	{
	}

	/// <summary>
	/// Each HD element pairs an asset name with the "HD" tag and a path built from the folder, the
	/// tag and the name. For example, Generic_Coin gives .../Generic/HD/Generic_Coin_HD.png. Only
	/// Generic_Background_Contribute uses a .jpg file; the other 23 use .png.
	/// </summary>
	public static CatalogElement	Generic_Background_Contribute_HD = new CatalogElement(true,"Generic_Background_Contribute","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Generic/HD/Generic_Background_Contribute_HD.jpg");
	public static CatalogElement	Generic_Background_MostPopular_HD = new CatalogElement(true,"Generic_Background_MostPopular","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Generic/HD/Generic_Background_MostPopular_HD.png");
	public static CatalogElement	Generic_BGCharacters_HD = new CatalogElement(true,"Generic_BGCharacters","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Generic/HD/Generic_BGCharacters_HD.png");
	public static CatalogElement	Generic_CloseIcon_HD = new CatalogElement(true,"Generic_CloseIcon","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Generic/HD/Generic_CloseIcon_HD.png");
	public static CatalogElement	Generic_Coin_HD = new CatalogElement(true,"Generic_Coin","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Generic/HD/Generic_Coin_HD.png");
	public static CatalogElement	Generic_CoinDisabled_HD = new CatalogElement(true,"Generic_CoinDisabled","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Generic/HD/Generic_CoinDisabled_HD.png");
	public static CatalogElement	Generic_DiagonalBG_HD = new CatalogElement(true,"Generic_DiagonalBG","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Generic/HD/Generic_DiagonalBG_HD.png");
	public static CatalogElement	Generic_Divider_HD = new CatalogElement(true,"Generic_Divider","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Generic/HD/Generic_Divider_HD.png");
	public static CatalogElement	Generic_HamburgerIcon_HD = new CatalogElement(true,"Generic_HamburgerIcon","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Generic/HD/Generic_HamburgerIcon_HD.png");
	public static CatalogElement	Generic_MailIcon_HD = new CatalogElement(true,"Generic_MailIcon","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Generic/HD/Generic_MailIcon_HD.png");
	public static CatalogElement	Generic_MenuArrow_HD = new CatalogElement(true,"Generic_MenuArrow","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Generic/HD/Generic_MenuArrow_HD.png");
	public static CatalogElement	Generic_OptionsIcon_HD = new CatalogElement(true,"Generic_OptionsIcon","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Generic/HD/Generic_OptionsIcon_HD.png");
	public static CatalogElement	Generic_RoundCorner_Large_HD = new CatalogElement(true,"Generic_RoundCorner_Large","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Generic/HD/Generic_RoundCorner_Large_HD.png");
	public static CatalogElement	Generic_RoundCorner_LargeBubble_HD = new CatalogElement(true,"Generic_RoundCorner_LargeBubble","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Generic/HD/Generic_RoundCorner_LargeBubble_HD.png");
	public static CatalogElement	Generic_RoundCorner_LargeHalf_HD = new CatalogElement(true,"Generic_RoundCorner_LargeHalf","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Generic/HD/Generic_RoundCorner_LargeHalf_HD.png");
	public static CatalogElement	Generic_RoundCorner_LargeHalfRight_HD = new CatalogElement(true,"Generic_RoundCorner_LargeHalfRight","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Generic/HD/Generic_RoundCorner_LargeHalfRight_HD.png");
	public static CatalogElement	Generic_RoundCorner_LargeShadow2_HD = new CatalogElement(true,"Generic_RoundCorner_LargeShadow2","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Generic/HD/Generic_RoundCorner_LargeShadow2_HD.png");
	public static CatalogElement	Generic_RoundCorner_LargeShadow_HD = new CatalogElement(true,"Generic_RoundCorner_LargeShadow","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Generic/HD/Generic_RoundCorner_LargeShadow_HD.png");
	public static CatalogElement	Generic_RoundCorner_Small_HD = new CatalogElement(true,"Generic_RoundCorner_Small","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Generic/HD/Generic_RoundCorner_Small_HD.png");
	public static CatalogElement	Generic_RoundCorner_SmallShadow_HD = new CatalogElement(true,"Generic_RoundCorner_SmallShadow","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Generic/HD/Generic_RoundCorner_SmallShadow_HD.png");
	public static CatalogElement	Generic_SelectionHalo_HD = new CatalogElement(true,"Generic_SelectionHalo","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Generic/HD/Generic_SelectionHalo_HD.png");
	public static CatalogElement	Generic_SmallArrow_HD = new CatalogElement(true,"Generic_SmallArrow","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Generic/HD/Generic_SmallArrow_HD.png");
	public static CatalogElement	Generic_TopBarShadow_HD = new CatalogElement(true,"Generic_TopBarShadow","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Generic/HD/Generic_TopBarShadow_HD.png");
	public static CatalogElement	Generic_Versus_HD = new CatalogElement(true,"Generic_Versus","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Generic/HD/Generic_Versus_HD.png");

	/// <summary>
	/// Holds the same 24 asset names as the HD block, in the same order, but with the "UD" tag and
	/// paths under the UD folder. An HD element and its UD element therefore share a name and
	/// differ only in tag and path.
	/// </summary>
	public static CatalogElement	Generic_Background_Contribute_UD = new CatalogElement(true,"Generic_Background_Contribute","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Generic/UD/Generic_Background_Contribute_UD.jpg");
	public static CatalogElement	Generic_Background_MostPopular_UD = new CatalogElement(true,"Generic_Background_MostPopular","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Generic/UD/Generic_Background_MostPopular_UD.png");
	public static CatalogElement	Generic_BGCharacters_UD = new CatalogElement(true,"Generic_BGCharacters","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Generic/UD/Generic_BGCharacters_UD.png");
	public static CatalogElement	Generic_CloseIcon_UD = new CatalogElement(true,"Generic_CloseIcon","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Generic/UD/Generic_CloseIcon_UD.png");
	public static CatalogElement	Generic_Coin_UD = new CatalogElement(true,"Generic_Coin","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Generic/UD/Generic_Coin_UD.png");
	public static CatalogElement	Generic_CoinDisabled_UD = new CatalogElement(true,"Generic_CoinDisabled","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Generic/UD/Generic_CoinDisabled_UD.png");
	public static CatalogElement	Generic_DiagonalBG_UD = new CatalogElement(true,"Generic_DiagonalBG","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Generic/UD/Generic_DiagonalBG_UD.png");
	public static CatalogElement	Generic_Divider_UD = new CatalogElement(true,"Generic_Divider","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Generic/UD/Generic_Divider_UD.png");
	public static CatalogElement	Generic_HamburgerIcon_UD = new CatalogElement(true,"Generic_HamburgerIcon","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Generic/UD/Generic_HamburgerIcon_UD.png");
	public static CatalogElement	Generic_MailIcon_UD = new CatalogElement(true,"Generic_MailIcon","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Generic/UD/Generic_MailIcon_UD.png");
	public static CatalogElement	Generic_MenuArrow_UD = new CatalogElement(true,"Generic_MenuArrow","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Generic/UD/Generic_MenuArrow_UD.png");
	public static CatalogElement	Generic_OptionsIcon_UD = new CatalogElement(true,"Generic_OptionsIcon","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Generic/UD/Generic_OptionsIcon_UD.png");
	public static CatalogElement	Generic_RoundCorner_Large_UD = new CatalogElement(true,"Generic_RoundCorner_Large","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Generic/UD/Generic_RoundCorner_Large_UD.png");
	public static CatalogElement	Generic_RoundCorner_LargeBubble_UD = new CatalogElement(true,"Generic_RoundCorner_LargeBubble","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Generic/UD/Generic_RoundCorner_LargeBubble_UD.png");
	public static CatalogElement	Generic_RoundCorner_LargeHalf_UD = new CatalogElement(true,"Generic_RoundCorner_LargeHalf","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Generic/UD/Generic_RoundCorner_LargeHalf_UD.png");
	public static CatalogElement	Generic_RoundCorner_LargeHalfRight_UD = new CatalogElement(true,"Generic_RoundCorner_LargeHalfRight","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Generic/UD/Generic_RoundCorner_LargeHalfRight_UD.png");
	public static CatalogElement	Generic_RoundCorner_LargeShadow2_UD = new CatalogElement(true,"Generic_RoundCorner_LargeShadow2","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Generic/UD/Generic_RoundCorner_LargeShadow2_UD.png");
	public static CatalogElement	Generic_RoundCorner_LargeShadow_UD = new CatalogElement(true,"Generic_RoundCorner_LargeShadow","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Generic/UD/Generic_RoundCorner_LargeShadow_UD.png");
	public static CatalogElement	Generic_RoundCorner_Small_UD = new CatalogElement(true,"Generic_RoundCorner_Small","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Generic/UD/Generic_RoundCorner_Small_UD.png");
	public static CatalogElement	Generic_RoundCorner_SmallShadow_UD = new CatalogElement(true,"Generic_RoundCorner_SmallShadow","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Generic/UD/Generic_RoundCorner_SmallShadow_UD.png");
	public static CatalogElement	Generic_SelectionHalo_UD = new CatalogElement(true,"Generic_SelectionHalo","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Generic/UD/Generic_SelectionHalo_UD.png");
	public static CatalogElement	Generic_SmallArrow_UD = new CatalogElement(true,"Generic_SmallArrow","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Generic/UD/Generic_SmallArrow_UD.png");
	public static CatalogElement	Generic_TopBarShadow_UD = new CatalogElement(true,"Generic_TopBarShadow","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Generic/UD/Generic_TopBarShadow_UD.png");
	public static CatalogElement	Generic_Versus_UD = new CatalogElement(true,"Generic_Versus","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Generic/UD/Generic_Versus_UD.png");

	/// <summary>
	/// C# runs static field initializers in the order they appear in the file. That order is why
	/// this array comes after all 48 elements. If it were moved above them, it would be filled with
	/// null references. The array lists the 24 HD elements first and then the 24 UD elements.
	/// </summary>
	static CatalogElement[]	m_Catalogs =
	{
		Generic_Background_Contribute_HD, Generic_Background_MostPopular_HD, Generic_BGCharacters_HD, Generic_CloseIcon_HD, Generic_Coin_HD, Generic_CoinDisabled_HD, Generic_DiagonalBG_HD, Generic_Divider_HD, Generic_HamburgerIcon_HD, Generic_MailIcon_HD, Generic_MenuArrow_HD, Generic_OptionsIcon_HD, Generic_RoundCorner_Large_HD, Generic_RoundCorner_LargeBubble_HD, Generic_RoundCorner_LargeHalf_HD, Generic_RoundCorner_LargeHalfRight_HD, Generic_RoundCorner_LargeShadow2_HD, Generic_RoundCorner_LargeShadow_HD, Generic_RoundCorner_Small_HD, Generic_RoundCorner_SmallShadow_HD, Generic_SelectionHalo_HD, Generic_SmallArrow_HD, Generic_TopBarShadow_HD, Generic_Versus_HD, Generic_Background_Contribute_UD, Generic_Background_MostPopular_UD, Generic_BGCharacters_UD, Generic_CloseIcon_UD, Generic_Coin_UD, Generic_CoinDisabled_UD, Generic_DiagonalBG_UD, Generic_Divider_UD, Generic_HamburgerIcon_UD, Generic_MailIcon_UD, Generic_MenuArrow_UD, Generic_OptionsIcon_UD, Generic_RoundCorner_Large_UD, Generic_RoundCorner_LargeBubble_UD, Generic_RoundCorner_LargeHalf_UD, Generic_RoundCorner_LargeHalfRight_UD, Generic_RoundCorner_LargeShadow2_UD, Generic_RoundCorner_LargeShadow_UD, Generic_RoundCorner_Small_UD, Generic_RoundCorner_SmallShadow_UD, Generic_SelectionHalo_UD, Generic_SmallArrow_UD, Generic_TopBarShadow_UD, Generic_Versus_UD
	};

	/// <summary>
	/// Hides the base class's instance with `new`. Code that reaches the property through a
	/// ResourceCatalog reference gets the base member, not this one. Reading it before any OnEnable
	/// has run returns null.
	/// </summary>
	public static new GenericCatalog instance { get { return m_Instance; } }

	/// <summary>
	/// Sets the static instance first and calls LinkFallbacks second, so an override of
	/// LinkFallbacks can already read GenericCatalog.instance.
	/// </summary>
	protected virtual void OnEnable()
	{
		m_Instance = this;

		 // The only call to LinkFallbacks in this class, so any fallback linking runs each time
		 // OnEnable runs.
		 LinkFallbacks();
	}

	/// <summary>
	/// An empty virtual hook. A derived class can override it to connect elements to one another,
	/// and it runs after m_Instance is set.
	/// </summary>
	protected virtual void LinkFallbacks()
	{
	}

	/// <summary>
	/// Gives callers compile-time names for the assets. It has one constant per asset name, not per
	/// variant, so one constant here covers both the HD and the UD element.
	/// </summary>
	public class ResourceTypes
	{
		/// <summary>
		/// A placeholder value with no matching CatalogElement.
		/// </summary>
		public const string NONE	= "NONE";

		/// <summary>
		/// Each value equals the name passed as the second argument to the matching HD and UD
		/// elements above. Renaming one side without the other breaks the match.
		/// </summary>
		public const string 	Generic_Background_Contribute	= "Generic_Background_Contribute";
		public const string 	Generic_Background_MostPopular	= "Generic_Background_MostPopular";
		public const string 	Generic_BGCharacters	= "Generic_BGCharacters";
		public const string 	Generic_CloseIcon	= "Generic_CloseIcon";
		public const string 	Generic_Coin	= "Generic_Coin";
		public const string 	Generic_CoinDisabled	= "Generic_CoinDisabled";
		public const string 	Generic_DiagonalBG	= "Generic_DiagonalBG";
		public const string 	Generic_Divider	= "Generic_Divider";
		public const string 	Generic_HamburgerIcon	= "Generic_HamburgerIcon";
		public const string 	Generic_MailIcon	= "Generic_MailIcon";
		public const string 	Generic_MenuArrow	= "Generic_MenuArrow";
		public const string 	Generic_OptionsIcon	= "Generic_OptionsIcon";
		public const string 	Generic_RoundCorner_Large	= "Generic_RoundCorner_Large";
		public const string 	Generic_RoundCorner_LargeBubble	= "Generic_RoundCorner_LargeBubble";
		public const string 	Generic_RoundCorner_LargeHalf	= "Generic_RoundCorner_LargeHalf";
		public const string 	Generic_RoundCorner_LargeHalfRight	= "Generic_RoundCorner_LargeHalfRight";
		public const string 	Generic_RoundCorner_LargeShadow2	= "Generic_RoundCorner_LargeShadow2";
		public const string 	Generic_RoundCorner_LargeShadow	= "Generic_RoundCorner_LargeShadow";
		public const string 	Generic_RoundCorner_Small	= "Generic_RoundCorner_Small";
		public const string 	Generic_RoundCorner_SmallShadow	= "Generic_RoundCorner_SmallShadow";
		public const string 	Generic_SelectionHalo	= "Generic_SelectionHalo";
		public const string 	Generic_SmallArrow	= "Generic_SmallArrow";
		public const string 	Generic_TopBarShadow	= "Generic_TopBarShadow";
		public const string 	Generic_Versus	= "Generic_Versus";
	}

	/// <summary>
	/// Returns the shared static array itself, not a copy. A caller that writes into it changes
	/// what every GenericCatalog reports.
	/// </summary>
	public override CatalogElement[] catalogs { get { return m_Catalogs; } }
	/// <summary>
	/// Always returns "Generic". bundleName uses this value as its manifest lookup key.
	/// </summary>
	public override string catalogName { get { return NAME; } }
	/// <summary>
	/// Resolved lazily from the bundle manifest on first read and cached in m_BundleName; a null or
	/// empty result is not cached, so the lookup runs again on the next read. BELTEZASettings.instance
	/// must be available before the first read.
	/// </summary>
	public override string bundleName { get { if(string.IsNullOrEmpty(m_BundleName)){ m_BundleName = BELTEZASettings.instance.bundleManifest.GetBundleNameForCatalog(catalogName); } return m_BundleName; } }
	/// <summary>
	/// Fixed to true through HAS_DOWNLOADED_CONTENT, with no per-object setting.
	/// </summary>
	public override bool hasDownloadedContent { get { return HAS_DOWNLOADED_CONTENT; } }
}
