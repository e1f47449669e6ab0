/*
 * Describes six tournament reward images, each in an HD and a UD variant, as twelve static
 * CatalogElement entries that catalogs returns as one array. Each element ties a ResourceTypes
 * string and a variant tag to a texture path under the catalog's own folder. The catalog name
 * "NewListTournament" is the key for finding the bundle name in the BELTEZASettings manifest, and
 * a non-empty result is cached. OnEnable stores the enabled object as the static instance and then
 * calls the empty LinkFallbacks hook.
 */
using System;
using UnityEngine;

#pragma warning disable 1591

[Serializable]
public class NewListTournamentCatalog : BELTEZA.Catalogs.ResourceCatalog
{
	/// <summary>
	/// Serves both as catalogName and as the folder name inside every element path; the manifest
	/// lookup in bundleName uses it as its key.
	/// </summary>
	public const string NAME = "NewListTournament";
	/// <summary>
	/// The constant hasDownloadedContent returns; other code that reads this const gets its value
	/// copied in when it is built.
	/// </summary>
	public const bool HAS_DOWNLOADED_CONTENT = true;

	/// <summary>
	/// Every constant here except NONE matches the resource type argument of exactly two elements
	/// below, one tagged "HD" and one "UD".
	/// </summary>
	public class ResourceTypes
	{
		public const string NONE = "NONE";
		public const string NewListTournament_Reward_MegaList00_Active = "NewListTournament_Reward_MegaList00_Active";
		public const string NewListTournament_Reward_MegaList00_Inactive = "NewListTournament_Reward_MegaList00_Inactive";
		public const string NewListTournament_Reward_MegaList00_Rewarded = "NewListTournament_Reward_MegaList00_Rewarded";
		public const string NewListTournament_Reward_MegaList01_Active = "NewListTournament_Reward_MegaList01_Active";
		public const string NewListTournament_Reward_MegaList01_Inactive = "NewListTournament_Reward_MegaList01_Inactive";
		public const string NewListTournament_Reward_MegaList01_Rewarded = "NewListTournament_Reward_MegaList01_Rewarded";
	}

	// Embed each catalog element
	public static BELTEZA.Catalogs.CatalogElement NewListTournament_Reward_MegaList00_Active_HD = new BELTEZA.Catalogs.CatalogElement(true, "NewListTournament_Reward_MegaList00_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/NewListTournament/HD/NewListTournament_Reward_MegaList00_Active_HD.png");
	/// <summary>
	/// Arguments are the flag true, the resource type, the variant tag and the texture path; the
	/// path ends in the type, "_", the tag and ".png", e.g.
	/// NewListTournament_Reward_MegaList00_Inactive_HD.png in the HD folder.
	/// </summary>
	public static BELTEZA.Catalogs.CatalogElement NewListTournament_Reward_MegaList00_Inactive_HD = new BELTEZA.Catalogs.CatalogElement(true, "NewListTournament_Reward_MegaList00_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/NewListTournament/HD/NewListTournament_Reward_MegaList00_Inactive_HD.png");
	public static BELTEZA.Catalogs.CatalogElement NewListTournament_Reward_MegaList00_Rewarded_HD = new BELTEZA.Catalogs.CatalogElement(true, "NewListTournament_Reward_MegaList00_Rewarded", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/NewListTournament/HD/NewListTournament_Reward_MegaList00_Rewarded_HD.png");
	public static BELTEZA.Catalogs.CatalogElement NewListTournament_Reward_MegaList01_Active_HD = new BELTEZA.Catalogs.CatalogElement(true, "NewListTournament_Reward_MegaList01_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/NewListTournament/HD/NewListTournament_Reward_MegaList01_Active_HD.png");
	public static BELTEZA.Catalogs.CatalogElement NewListTournament_Reward_MegaList01_Inactive_HD = new BELTEZA.Catalogs.CatalogElement(true, "NewListTournament_Reward_MegaList01_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/NewListTournament/HD/NewListTournament_Reward_MegaList01_Inactive_HD.png");
	public static BELTEZA.Catalogs.CatalogElement NewListTournament_Reward_MegaList01_Rewarded_HD = new BELTEZA.Catalogs.CatalogElement(true, "NewListTournament_Reward_MegaList01_Rewarded", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/NewListTournament/HD/NewListTournament_Reward_MegaList01_Rewarded_HD.png");
	/// <summary>
	/// From here the same six types appear again with "UD" as the tag and the UD folder in the
	/// path.
	/// </summary>
	public static BELTEZA.Catalogs.CatalogElement NewListTournament_Reward_MegaList00_Active_UD = new BELTEZA.Catalogs.CatalogElement(true, "NewListTournament_Reward_MegaList00_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/NewListTournament/UD/NewListTournament_Reward_MegaList00_Active_UD.png");
	public static BELTEZA.Catalogs.CatalogElement NewListTournament_Reward_MegaList00_Inactive_UD = new BELTEZA.Catalogs.CatalogElement(true, "NewListTournament_Reward_MegaList00_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/NewListTournament/UD/NewListTournament_Reward_MegaList00_Inactive_UD.png");
	public static BELTEZA.Catalogs.CatalogElement NewListTournament_Reward_MegaList00_Rewarded_UD = new BELTEZA.Catalogs.CatalogElement(true, "NewListTournament_Reward_MegaList00_Rewarded", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/NewListTournament/UD/NewListTournament_Reward_MegaList00_Rewarded_UD.png");
	public static BELTEZA.Catalogs.CatalogElement NewListTournament_Reward_MegaList01_Active_UD = new BELTEZA.Catalogs.CatalogElement(true, "NewListTournament_Reward_MegaList01_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/NewListTournament/UD/NewListTournament_Reward_MegaList01_Active_UD.png");
	public static BELTEZA.Catalogs.CatalogElement NewListTournament_Reward_MegaList01_Inactive_UD = new BELTEZA.Catalogs.CatalogElement(true, "NewListTournament_Reward_MegaList01_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/NewListTournament/UD/NewListTournament_Reward_MegaList01_Inactive_UD.png");
	public static BELTEZA.Catalogs.CatalogElement NewListTournament_Reward_MegaList01_Rewarded_UD = new BELTEZA.Catalogs.CatalogElement(true, "NewListTournament_Reward_MegaList01_Rewarded", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/NewListTournament/UD/NewListTournament_Reward_MegaList01_Rewarded_UD.png");


	/// <summary>
	/// Must stay below the element fields: static fields initialize in textual order, and fields
	/// not yet set would enter the array as null. Order is six HD entries, then six UD entries,
	/// twelve in all.
	/// </summary>
	private static BELTEZA.Catalogs.CatalogElement[] m_Catalogs = new BELTEZA.Catalogs.CatalogElement[]
	{
		NewListTournament_Reward_MegaList00_Active_HD, 
		NewListTournament_Reward_MegaList00_Inactive_HD, 
		NewListTournament_Reward_MegaList00_Rewarded_HD, 
		NewListTournament_Reward_MegaList01_Active_HD, 
		NewListTournament_Reward_MegaList01_Inactive_HD, 
		NewListTournament_Reward_MegaList01_Rewarded_HD, 
		NewListTournament_Reward_MegaList00_Active_UD, 
		NewListTournament_Reward_MegaList00_Inactive_UD, 
		NewListTournament_Reward_MegaList00_Rewarded_UD, 
		NewListTournament_Reward_MegaList01_Active_UD, 
		NewListTournament_Reward_MegaList01_Inactive_UD, 
		NewListTournament_Reward_MegaList01_Rewarded_UD, 
	};


	/// <summary>
	/// Stays null until some object's OnEnable has run; each later OnEnable replaces it.
	/// </summary>
	public static NewListTournamentCatalog instance { get { return m_Instance; } }
	private static NewListTournamentCatalog m_Instance = null;

	/// <summary>
	/// The instance is assigned first so that LinkFallbacks, or any override of it, can already
	/// reach this object through instance.
	/// </summary>
	protected virtual void OnEnable()
	{
		m_Instance = this;
		LinkFallbacks();
	}

	/// <summary>
	/// Does nothing here; it exists so a subclass can add its own linking step after the instance
	/// is set.
	/// </summary>
	protected virtual void LinkFallbacks()
	{
	}
	
	/// <summary>Access to the embedded CatalogElements</summary>
	public override BELTEZA.Catalogs.CatalogElement[] catalogs
	{
		get
		{
			// The same static array is returned on every call and to every instance, so editing
			// its slots changes what all callers see.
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
			// The lookup result is cached only when it is non-empty. Otherwise BELTEZASettings is
			// queried again on the next access.
			if(string.IsNullOrEmpty(m_BundleName))
			{
				// For example, if the manifest maps "NewListTournament" to a non-empty name, it is
				// stored and every later read returns it without another lookup.
				m_BundleName = BELTEZA.BELTEZASettings.instance.bundleManifest.GetBundleNameForCatalog(catalogName);
			}
			return m_BundleName;
		}
	}

	public override bool hasDownloadedContent
	{
		get
		{
			// Fixed at true for this catalog.
			return HAS_DOWNLOADED_CONTENT;
		}
	}
}
