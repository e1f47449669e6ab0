/*
 * Describes the SpringTournament reward images (Spring00 and Spring01, each Active, Inactive and
 * Rewarded) as a resource catalog, with one "HD" and one "UD" CatalogElement per ResourceTypes
 * image key. The twelve elements are stored in m_Catalogs and returned by catalogs. Whichever
 * object is enabled last is kept as the static instance. bundleName looks up the bundle for
 * "SpringTournament" in the settings' bundle manifest once and reuses the non-empty result.
 */
using System;
using BELTEZA;
using BELTEZA.Catalogs;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class SpringTournamentCatalog : ResourceCatalog 
{
	/// <summary>
	/// Hidden with new, not overridden; reads through catalogName get "SpringTournament", reads of
	/// NAME through the base type do not.
	/// </summary>
	public new const string NAME = "SpringTournament";
	/// <summary>
	/// Matches the true flag passed as the first argument to every element below.
	/// </summary>
	public const bool HAS_DOWNLOADED_CONTENT = true;
	static SpringTournamentCatalog m_Instance;

	public class ResourceTypes
	{
		public const string NONE = "NONE";

		/// <summary>
		/// Six keys, each the second argument of one HD and one UD element; NONE has no element.
		/// </summary>
		public const string SpringTournament_Reward_Spring00_Active = "SpringTournament_Reward_Spring00_Active";
		public const string SpringTournament_Reward_Spring00_Inactive = "SpringTournament_Reward_Spring00_Inactive";
		public const string SpringTournament_Reward_Spring00_Rewarded = "SpringTournament_Reward_Spring00_Rewarded";
		public const string SpringTournament_Reward_Spring01_Active = "SpringTournament_Reward_Spring01_Active";
		public const string SpringTournament_Reward_Spring01_Inactive = "SpringTournament_Reward_Spring01_Inactive";
		public const string SpringTournament_Reward_Spring01_Rewarded = "SpringTournament_Reward_Spring01_Rewarded";
	}
	

	/// <summary>
	/// For example, the key SpringTournament_Reward_Spring00_Active with variant "HD" maps to the
	/// file SpringTournament_Reward_Spring00_Active_HD.png in the SpringTournament/HD folder.
	/// </summary>
	public static CatalogElement SpringTournament_Reward_Spring00_Active_HD = new CatalogElement(true, "SpringTournament_Reward_Spring00_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/SpringTournament/HD/SpringTournament_Reward_Spring00_Active_HD.png");
	public static CatalogElement SpringTournament_Reward_Spring00_Inactive_HD = new CatalogElement(true, "SpringTournament_Reward_Spring00_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/SpringTournament/HD/SpringTournament_Reward_Spring00_Inactive_HD.png");
	public static CatalogElement SpringTournament_Reward_Spring00_Rewarded_HD = new CatalogElement(true, "SpringTournament_Reward_Spring00_Rewarded", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/SpringTournament/HD/SpringTournament_Reward_Spring00_Rewarded_HD.png");
	public static CatalogElement SpringTournament_Reward_Spring01_Active_HD = new CatalogElement(true, "SpringTournament_Reward_Spring01_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/SpringTournament/HD/SpringTournament_Reward_Spring01_Active_HD.png");
	public static CatalogElement SpringTournament_Reward_Spring01_Inactive_HD = new CatalogElement(true, "SpringTournament_Reward_Spring01_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/SpringTournament/HD/SpringTournament_Reward_Spring01_Inactive_HD.png");
	public static CatalogElement SpringTournament_Reward_Spring01_Rewarded_HD = new CatalogElement(true, "SpringTournament_Reward_Spring01_Rewarded", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/SpringTournament/HD/SpringTournament_Reward_Spring01_Rewarded_HD.png");
	/// <summary>
	/// UD entries mirror the HD ones above in key order, differing only in the variant and in the
	/// UD folder and suffix.
	/// </summary>
	public static CatalogElement SpringTournament_Reward_Spring00_Active_UD = new CatalogElement(true, "SpringTournament_Reward_Spring00_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/SpringTournament/UD/SpringTournament_Reward_Spring00_Active_UD.png");
	public static CatalogElement SpringTournament_Reward_Spring00_Inactive_UD = new CatalogElement(true, "SpringTournament_Reward_Spring00_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/SpringTournament/UD/SpringTournament_Reward_Spring00_Inactive_UD.png");
	public static CatalogElement SpringTournament_Reward_Spring00_Rewarded_UD = new CatalogElement(true, "SpringTournament_Reward_Spring00_Rewarded", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/SpringTournament/UD/SpringTournament_Reward_Spring00_Rewarded_UD.png");
	public static CatalogElement SpringTournament_Reward_Spring01_Active_UD = new CatalogElement(true, "SpringTournament_Reward_Spring01_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/SpringTournament/UD/SpringTournament_Reward_Spring01_Active_UD.png");
	public static CatalogElement SpringTournament_Reward_Spring01_Inactive_UD = new CatalogElement(true, "SpringTournament_Reward_Spring01_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/SpringTournament/UD/SpringTournament_Reward_Spring01_Inactive_UD.png");
	public static CatalogElement SpringTournament_Reward_Spring01_Rewarded_UD = new CatalogElement(true, "SpringTournament_Reward_Spring01_Rewarded", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/SpringTournament/UD/SpringTournament_Reward_Spring01_Rewarded_UD.png");
	
	/// <summary>
	/// Static fields initialize in declaration order, so this array depends on sitting below the
	/// elements; above them every entry would be null. Later reassignment of a public element field
	/// is not reflected here.
	/// </summary>
	static CatalogElement[] m_Catalogs = new CatalogElement[]
	{
		SpringTournament_Reward_Spring00_Active_HD,
SpringTournament_Reward_Spring00_Inactive_HD,
SpringTournament_Reward_Spring00_Rewarded_HD,
SpringTournament_Reward_Spring01_Active_HD,
SpringTournament_Reward_Spring01_Inactive_HD,
SpringTournament_Reward_Spring01_Rewarded_HD,
SpringTournament_Reward_Spring00_Active_UD,
SpringTournament_Reward_Spring00_Inactive_UD,
SpringTournament_Reward_Spring00_Rewarded_UD,
SpringTournament_Reward_Spring01_Active_UD,
SpringTournament_Reward_Spring01_Inactive_UD,
SpringTournament_Reward_Spring01_Rewarded_UD

    };

	/// <summary>
	/// Returns the static field as is: null before any OnEnable, then the last object enabled.
	/// </summary>
	public static SpringTournamentCatalog instance 
	{ 
		get	{
			return m_Instance;
		}	
	}

	/// <summary>
	/// Runs on each enable; the assignment comes first so LinkFallbacks can rely on instance.
	/// </summary>
	protected virtual void OnEnable() 
	{
		m_Instance = this;
		LinkFallbacks();
	}
    
	/// <summary>
	/// Empty body; subclasses can override it, and it runs again each time the object is enabled.
	/// </summary>
	protected virtual void LinkFallbacks() 
	{

    }

	/// <summary>
	/// The same static array for every object; a caller writing into it changes all of them.
	/// </summary>
	public override CatalogElement[] catalogs
	{
		get { return m_Catalogs; }
	}

	public override string catalogName
	{
		get { return NAME; }
	}

	public override string bundleName
	{
		get
		{
			// Null and empty both count as unresolved, so an empty manifest answer is not cached
			// and is requested again on the next read.
			if (string.IsNullOrEmpty(m_BundleName))
			{
				// Needs BELTEZASettings.instance and its bundleManifest to exist by the first read.
				m_BundleName = BELTEZASettings.instance.bundleManifest.GetBundleNameForCatalog(catalogName);
			}
			return m_BundleName;
		}
	}

	public override bool hasDownloadedContent
	{
		get { return HAS_DOWNLOADED_CONTENT; }
	}
}
