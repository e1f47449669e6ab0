/*
 * Lists the HD and UD variants of six tournament reward images and serves them through the
 * ResourceCatalog overrides. Each ResourceTypes string is paired with both variant tags in a
 * static CatalogElement, and the twelve elements are gathered into one static array that catalogs
 * returns. The catalog name is also the key used to look up the bundle name in the manifest held
 * by BELTEZASettings, and the result is cached once it is non-empty. When OnEnable runs, that
 * object becomes the shared static instance and the empty LinkFallbacks hook is called.
 */
using System;
using UnityEngine;

#pragma warning disable 1591

[Serializable]
public class NewList2TournamentCatalog : BELTEZA.Catalogs.ResourceCatalog
{
	/// <summary>
	/// Returned by catalogName and used as the lookup key in bundleName, so changing it changes
	/// which bundle the manifest reports for this catalog.
	/// </summary>
	public const string NAME = "NewList2Tournament";
	/// <summary>
	/// Returned unchanged by hasDownloadedContent; being const, its value is copied into any code
	/// that reads NewList2TournamentCatalog.HAS_DOWNLOADED_CONTENT when that code is built.
	/// </summary>
	public const bool HAS_DOWNLOADED_CONTENT = true;

	/// <summary>
	/// Each string except NONE is the second argument of two CatalogElement fields below, one for
	/// "HD" and one for "UD"; NONE has no element.
	/// </summary>
	public class ResourceTypes
	{
		public const string NONE = "NONE";
		public const string NewList2Tournament_Reward_MegaList00_Active = "NewList2Tournament_Reward_MegaList00_Active";
		public const string NewList2Tournament_Reward_MegaList00_Inactive = "NewList2Tournament_Reward_MegaList00_Inactive";
		public const string NewList2Tournament_Reward_MegaList00_Rewarded = "NewList2Tournament_Reward_MegaList00_Rewarded";
		public const string NewList2Tournament_Reward_MegaList01_Active = "NewList2Tournament_Reward_MegaList01_Active";
		public const string NewList2Tournament_Reward_MegaList01_Inactive = "NewList2Tournament_Reward_MegaList01_Inactive";
		public const string NewList2Tournament_Reward_MegaList01_Rewarded = "NewList2Tournament_Reward_MegaList01_Rewarded";
	}

	// Embed each catalog element
	public static BELTEZA.Catalogs.CatalogElement NewList2Tournament_Reward_MegaList00_Active_HD = new BELTEZA.Catalogs.CatalogElement(true, "NewList2Tournament_Reward_MegaList00_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/NewList2Tournament/HD/NewList2Tournament_Reward_MegaList00_Active_HD.png");
	/// <summary>
	/// Every element follows one pattern: the flag true, the resource type, a tag of "HD" or "UD",
	/// and a path of folder NAME, then the tag, then the type plus "_" and the tag and ".png". For
	/// example, MegaList00_Inactive with "HD" gives
	/// .../NewList2Tournament/HD/NewList2Tournament_Reward_MegaList00_Inactive_HD.png.
	/// </summary>
	public static BELTEZA.Catalogs.CatalogElement NewList2Tournament_Reward_MegaList00_Inactive_HD = new BELTEZA.Catalogs.CatalogElement(true, "NewList2Tournament_Reward_MegaList00_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/NewList2Tournament/HD/NewList2Tournament_Reward_MegaList00_Inactive_HD.png");
	public static BELTEZA.Catalogs.CatalogElement NewList2Tournament_Reward_MegaList00_Rewarded_HD = new BELTEZA.Catalogs.CatalogElement(true, "NewList2Tournament_Reward_MegaList00_Rewarded", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/NewList2Tournament/HD/NewList2Tournament_Reward_MegaList00_Rewarded_HD.png");
	public static BELTEZA.Catalogs.CatalogElement NewList2Tournament_Reward_MegaList01_Active_HD = new BELTEZA.Catalogs.CatalogElement(true, "NewList2Tournament_Reward_MegaList01_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/NewList2Tournament/HD/NewList2Tournament_Reward_MegaList01_Active_HD.png");
	public static BELTEZA.Catalogs.CatalogElement NewList2Tournament_Reward_MegaList01_Inactive_HD = new BELTEZA.Catalogs.CatalogElement(true, "NewList2Tournament_Reward_MegaList01_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/NewList2Tournament/HD/NewList2Tournament_Reward_MegaList01_Inactive_HD.png");
	public static BELTEZA.Catalogs.CatalogElement NewList2Tournament_Reward_MegaList01_Rewarded_HD = new BELTEZA.Catalogs.CatalogElement(true, "NewList2Tournament_Reward_MegaList01_Rewarded", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/NewList2Tournament/HD/NewList2Tournament_Reward_MegaList01_Rewarded_HD.png");
	/// <summary>
	/// The UD set repeats the six HD resource types in the same order, differing only in the tag
	/// and folder.
	/// </summary>
	public static BELTEZA.Catalogs.CatalogElement NewList2Tournament_Reward_MegaList00_Active_UD = new BELTEZA.Catalogs.CatalogElement(true, "NewList2Tournament_Reward_MegaList00_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/NewList2Tournament/UD/NewList2Tournament_Reward_MegaList00_Active_UD.png");
	public static BELTEZA.Catalogs.CatalogElement NewList2Tournament_Reward_MegaList00_Inactive_UD = new BELTEZA.Catalogs.CatalogElement(true, "NewList2Tournament_Reward_MegaList00_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/NewList2Tournament/UD/NewList2Tournament_Reward_MegaList00_Inactive_UD.png");
	public static BELTEZA.Catalogs.CatalogElement NewList2Tournament_Reward_MegaList00_Rewarded_UD = new BELTEZA.Catalogs.CatalogElement(true, "NewList2Tournament_Reward_MegaList00_Rewarded", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/NewList2Tournament/UD/NewList2Tournament_Reward_MegaList00_Rewarded_UD.png");
	public static BELTEZA.Catalogs.CatalogElement NewList2Tournament_Reward_MegaList01_Active_UD = new BELTEZA.Catalogs.CatalogElement(true, "NewList2Tournament_Reward_MegaList01_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/NewList2Tournament/UD/NewList2Tournament_Reward_MegaList01_Active_UD.png");
	public static BELTEZA.Catalogs.CatalogElement NewList2Tournament_Reward_MegaList01_Inactive_UD = new BELTEZA.Catalogs.CatalogElement(true, "NewList2Tournament_Reward_MegaList01_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/NewList2Tournament/UD/NewList2Tournament_Reward_MegaList01_Inactive_UD.png");
	public static BELTEZA.Catalogs.CatalogElement NewList2Tournament_Reward_MegaList01_Rewarded_UD = new BELTEZA.Catalogs.CatalogElement(true, "NewList2Tournament_Reward_MegaList01_Rewarded", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/NewList2Tournament/UD/NewList2Tournament_Reward_MegaList01_Rewarded_UD.png");


	/// <summary>
	/// Static initializers run in textual order, so the element fields above are already set when
	/// this array is built; declaring the array above them would fill it with nulls. It holds all
	/// six HD entries first, then all six UD ones.
	/// </summary>
	private static BELTEZA.Catalogs.CatalogElement[] m_Catalogs = new BELTEZA.Catalogs.CatalogElement[]
	{
		NewList2Tournament_Reward_MegaList00_Active_HD, 
		NewList2Tournament_Reward_MegaList00_Inactive_HD, 
		NewList2Tournament_Reward_MegaList00_Rewarded_HD, 
		NewList2Tournament_Reward_MegaList01_Active_HD, 
		NewList2Tournament_Reward_MegaList01_Inactive_HD, 
		NewList2Tournament_Reward_MegaList01_Rewarded_HD, 
		NewList2Tournament_Reward_MegaList00_Active_UD, 
		NewList2Tournament_Reward_MegaList00_Inactive_UD, 
		NewList2Tournament_Reward_MegaList00_Rewarded_UD, 
		NewList2Tournament_Reward_MegaList01_Active_UD, 
		NewList2Tournament_Reward_MegaList01_Inactive_UD, 
		NewList2Tournament_Reward_MegaList01_Rewarded_UD, 
	};


	/// <summary>
	/// Null until OnEnable has run on some object; if several objects are enabled, the one enabled
	/// last is returned.
	/// </summary>
	public static NewList2TournamentCatalog instance { get { return m_Instance; } }
	private static NewList2TournamentCatalog m_Instance = null;

	/// <summary>
	/// Sets the static instance before calling LinkFallbacks, so an override of LinkFallbacks can
	/// already read instance.
	/// </summary>
	protected virtual void OnEnable()
	{
		m_Instance = this;
		LinkFallbacks();
	}

	/// <summary>
	/// Empty here; a subclass may override it to do its own linking each time OnEnable runs.
	/// </summary>
	protected virtual void LinkFallbacks()
	{
	}
	
	/// <summary>Access to the embedded CatalogElements</summary>
	public override BELTEZA.Catalogs.CatalogElement[] catalogs
	{
		get
		{
			// Returns the shared static array itself, not a copy, so any change a caller makes to
			// its entries is seen by every instance and every later call.
			return m_Catalogs;
		}
	}
	
	/// <summary>Name of the Catalog</summary>
	public override string catalogName
	{
		get
		{
			return NAME;
		}
	}

	public override string bundleName
	{
		get
		{
			// A null or empty result is not cached, so each later call repeats the lookup.
			// BELTEZASettings.instance must exist by the first call.
			if(string.IsNullOrEmpty(m_BundleName))
			{
				// For example, a lookup with "NewList2Tournament" that returns a non-empty name is
				// stored in m_BundleName, and later reads skip the manifest.
				m_BundleName = BELTEZA.BELTEZASettings.instance.bundleManifest.GetBundleNameForCatalog(catalogName);
			}
			return m_BundleName;
		}
	}

	public override bool hasDownloadedContent
	{
		get
		{
			// Always true for this catalog, independent of whether the bundle name lookup
			// succeeds.
			return HAS_DOWNLOADED_CONTENT;
		}
	}
}
