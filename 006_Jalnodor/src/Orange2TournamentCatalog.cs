/*
 * Lists tournament reward images for seven resource types, each in an HD and a UD variant, and
 * serves them through the ResourceCatalog overrides. Each ResourceTypes string is paired with both
 * tags in a static CatalogElement whose path lies under the catalog's own folder, and the fourteen
 * elements form the single static array that catalogs returns. The bundle name is looked up in the
 * BELTEZASettings manifest with the catalog name as key and cached once it is non-empty. OnEnable
 * makes the enabled object the static instance, then calls the empty LinkFallbacks hook.
 */
using System;
using UnityEngine;

#pragma warning disable 1591

[Serializable]
public class Orange2TournamentCatalog : BELTEZA.Catalogs.ResourceCatalog
{
	/// <summary>
	/// Used by catalogName, as the manifest lookup key in bundleName, and as the folder name inside
	/// every element path.
	/// </summary>
	public const string NAME = "Orange2Tournament";
	/// <summary>
	/// Returned by hasDownloadedContent; as a const, its value is copied into other code that reads
	/// it when that code is built.
	/// </summary>
	public const bool HAS_DOWNLOADED_CONTENT = true;

	/// <summary>
	/// Each constant except NONE names the resource type of one HD and one UD element below; NONE
	/// has no element.
	/// </summary>
	public class ResourceTypes
	{
		public const string NONE = "NONE";
		public const string Orange2Tournament_Reward_OrangeElite_Active = "Orange2Tournament_Reward_OrangeElite_Active";
		public const string Orange2Tournament_Reward_OrangeElite_Inactive = "Orange2Tournament_Reward_OrangeElite_Inactive";
		public const string Orange2Tournament_Reward_OrangeElite_Rewarded = "Orange2Tournament_Reward_OrangeElite_Rewarded";
		public const string Orange2Tournament_Reward_OrangeFrame00_Active = "Orange2Tournament_Reward_OrangeFrame00_Active";
		public const string Orange2Tournament_Reward_OrangeFrame00_Inactive = "Orange2Tournament_Reward_OrangeFrame00_Inactive";
		public const string Orange2Tournament_Reward_OrangeFrame00_Rewarded = "Orange2Tournament_Reward_OrangeFrame00_Rewarded";
		/// <summary>
		/// OrangeElite and OrangeFrame00 have Active, Inactive and Rewarded states here, while
		/// OrangeFrame01 has only Active, which makes seven types rather than nine.
		/// </summary>
		public const string Orange2Tournament_Reward_OrangeFrame01_Active = "Orange2Tournament_Reward_OrangeFrame01_Active";
	}

	// Embed each catalog element
	public static BELTEZA.Catalogs.CatalogElement Orange2Tournament_Reward_OrangeElite_Active_HD = new BELTEZA.Catalogs.CatalogElement(true, "Orange2Tournament_Reward_OrangeElite_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Orange2Tournament/HD/Orange2Tournament_Reward_OrangeElite_Active_HD.png");
	/// <summary>
	/// Each element takes the flag true, the resource type, a tag of "HD" or "UD", and a path built
	/// from folder NAME, the tag, and the type plus "_" plus the tag and ".png". For example,
	/// OrangeElite_Inactive with "HD" gives
	/// .../Orange2Tournament/HD/Orange2Tournament_Reward_OrangeElite_Inactive_HD.png.
	/// </summary>
	public static BELTEZA.Catalogs.CatalogElement Orange2Tournament_Reward_OrangeElite_Inactive_HD = new BELTEZA.Catalogs.CatalogElement(true, "Orange2Tournament_Reward_OrangeElite_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Orange2Tournament/HD/Orange2Tournament_Reward_OrangeElite_Inactive_HD.png");
	public static BELTEZA.Catalogs.CatalogElement Orange2Tournament_Reward_OrangeElite_Rewarded_HD = new BELTEZA.Catalogs.CatalogElement(true, "Orange2Tournament_Reward_OrangeElite_Rewarded", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Orange2Tournament/HD/Orange2Tournament_Reward_OrangeElite_Rewarded_HD.png");
	public static BELTEZA.Catalogs.CatalogElement Orange2Tournament_Reward_OrangeFrame00_Active_HD = new BELTEZA.Catalogs.CatalogElement(true, "Orange2Tournament_Reward_OrangeFrame00_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Orange2Tournament/HD/Orange2Tournament_Reward_OrangeFrame00_Active_HD.png");
	public static BELTEZA.Catalogs.CatalogElement Orange2Tournament_Reward_OrangeFrame00_Inactive_HD = new BELTEZA.Catalogs.CatalogElement(true, "Orange2Tournament_Reward_OrangeFrame00_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Orange2Tournament/HD/Orange2Tournament_Reward_OrangeFrame00_Inactive_HD.png");
	public static BELTEZA.Catalogs.CatalogElement Orange2Tournament_Reward_OrangeFrame00_Rewarded_HD = new BELTEZA.Catalogs.CatalogElement(true, "Orange2Tournament_Reward_OrangeFrame00_Rewarded", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Orange2Tournament/HD/Orange2Tournament_Reward_OrangeFrame00_Rewarded_HD.png");
	public static BELTEZA.Catalogs.CatalogElement Orange2Tournament_Reward_OrangeFrame01_Active_HD = new BELTEZA.Catalogs.CatalogElement(true, "Orange2Tournament_Reward_OrangeFrame01_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Orange2Tournament/HD/Orange2Tournament_Reward_OrangeFrame01_Active_HD.png");
	/// <summary>
	/// The UD set lists the same seven resource types in the same order as the HD set, changing
	/// only the tag and the folder.
	/// </summary>
	public static BELTEZA.Catalogs.CatalogElement Orange2Tournament_Reward_OrangeElite_Active_UD = new BELTEZA.Catalogs.CatalogElement(true, "Orange2Tournament_Reward_OrangeElite_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Orange2Tournament/UD/Orange2Tournament_Reward_OrangeElite_Active_UD.png");
	public static BELTEZA.Catalogs.CatalogElement Orange2Tournament_Reward_OrangeElite_Inactive_UD = new BELTEZA.Catalogs.CatalogElement(true, "Orange2Tournament_Reward_OrangeElite_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Orange2Tournament/UD/Orange2Tournament_Reward_OrangeElite_Inactive_UD.png");
	public static BELTEZA.Catalogs.CatalogElement Orange2Tournament_Reward_OrangeElite_Rewarded_UD = new BELTEZA.Catalogs.CatalogElement(true, "Orange2Tournament_Reward_OrangeElite_Rewarded", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Orange2Tournament/UD/Orange2Tournament_Reward_OrangeElite_Rewarded_UD.png");
	public static BELTEZA.Catalogs.CatalogElement Orange2Tournament_Reward_OrangeFrame00_Active_UD = new BELTEZA.Catalogs.CatalogElement(true, "Orange2Tournament_Reward_OrangeFrame00_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Orange2Tournament/UD/Orange2Tournament_Reward_OrangeFrame00_Active_UD.png");
	public static BELTEZA.Catalogs.CatalogElement Orange2Tournament_Reward_OrangeFrame00_Inactive_UD = new BELTEZA.Catalogs.CatalogElement(true, "Orange2Tournament_Reward_OrangeFrame00_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Orange2Tournament/UD/Orange2Tournament_Reward_OrangeFrame00_Inactive_UD.png");
	public static BELTEZA.Catalogs.CatalogElement Orange2Tournament_Reward_OrangeFrame00_Rewarded_UD = new BELTEZA.Catalogs.CatalogElement(true, "Orange2Tournament_Reward_OrangeFrame00_Rewarded", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Orange2Tournament/UD/Orange2Tournament_Reward_OrangeFrame00_Rewarded_UD.png");
	public static BELTEZA.Catalogs.CatalogElement Orange2Tournament_Reward_OrangeFrame01_Active_UD = new BELTEZA.Catalogs.CatalogElement(true, "Orange2Tournament_Reward_OrangeFrame01_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Orange2Tournament/UD/Orange2Tournament_Reward_OrangeFrame01_Active_UD.png");


	/// <summary>
	/// Fourteen entries: the seven HD elements, then the seven UD elements in matching order. The
	/// array must stay below the element fields, since static fields initialize in textual order
	/// and any field not yet set would be stored here as null.
	/// </summary>
	private static BELTEZA.Catalogs.CatalogElement[] m_Catalogs = new BELTEZA.Catalogs.CatalogElement[]
	{
		Orange2Tournament_Reward_OrangeElite_Active_HD, 
		Orange2Tournament_Reward_OrangeElite_Inactive_HD, 
		Orange2Tournament_Reward_OrangeElite_Rewarded_HD, 
		Orange2Tournament_Reward_OrangeFrame00_Active_HD, 
		Orange2Tournament_Reward_OrangeFrame00_Inactive_HD, 
		Orange2Tournament_Reward_OrangeFrame00_Rewarded_HD, 
		Orange2Tournament_Reward_OrangeFrame01_Active_HD, 
		Orange2Tournament_Reward_OrangeElite_Active_UD, 
		Orange2Tournament_Reward_OrangeElite_Inactive_UD, 
		Orange2Tournament_Reward_OrangeElite_Rewarded_UD, 
		Orange2Tournament_Reward_OrangeFrame00_Active_UD, 
		Orange2Tournament_Reward_OrangeFrame00_Inactive_UD, 
		Orange2Tournament_Reward_OrangeFrame00_Rewarded_UD, 
		Orange2Tournament_Reward_OrangeFrame01_Active_UD, 
	};


	/// <summary>
	/// Null until OnEnable has run; with several enabled objects it refers to the one enabled most
	/// recently.
	/// </summary>
	public static Orange2TournamentCatalog instance { get { return m_Instance; } }
	private static Orange2TournamentCatalog m_Instance = null;

	/// <summary>
	/// The instance is assigned before LinkFallbacks so that the hook, or an override of it, can
	/// already use instance.
	/// </summary>
	protected virtual void OnEnable()
	{
		m_Instance = this;
		LinkFallbacks();
	}

	/// <summary>
	/// Empty; a subclass can override it to add its own linking, which then runs on each OnEnable.
	/// </summary>
	protected virtual void LinkFallbacks()
	{
	}
	
	/// <summary>Access to the embedded CatalogElements</summary>
	public override BELTEZA.Catalogs.CatalogElement[] catalogs
	{
		get
		{
			// The shared static array is returned directly, so a caller that replaces an entry
			// changes it for every instance and every later read.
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
			// Only a non-empty result is kept, so a failed lookup is retried on every read.
			// BELTEZASettings.instance must already be available.
			if(string.IsNullOrEmpty(m_BundleName))
			{
				// For example, if the manifest returns a non-empty name for "Orange2Tournament",
				// it is kept in m_BundleName and later reads return it without another lookup.
				m_BundleName = BELTEZA.BELTEZASettings.instance.bundleManifest.GetBundleNameForCatalog(catalogName);
			}
			return m_BundleName;
		}
	}

	public override bool hasDownloadedContent
	{
		get
		{
			// Always true for this catalog, whatever the bundle lookup returns.
			return HAS_DOWNLOADED_CONTENT;
		}
	}
}
