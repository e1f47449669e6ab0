/*
 * Declares the Snack2Tournament reward frame images as a resource catalog: ResourceTypes lists six
 * image keys plus NONE, each image key gets one CatalogElement per variant ("HD" and "UD"), and
 * the twelve elements are gathered into m_Catalogs, which the catalogs override returns. The
 * object most recently enabled becomes the static instance. bundleName asks the settings' bundle
 * manifest which bundle holds the catalog named NAME and caches the first non-empty answer.
 */
using System;
using BELTEZA;
using BELTEZA.Catalogs;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class Snack2TournamentCatalog : ResourceCatalog 
{
	/// <summary>
	/// The new modifier hides the base type's NAME, so base code that reads NAME directly still
	/// sees its own value; this name reaches callers through the catalogName override.
	/// </summary>
	public new const string NAME = "Snack2Tournament";
	public const bool HAS_DOWNLOADED_CONTENT = true;
	static Snack2TournamentCatalog m_Instance;

	/// <summary>
	/// Each key equals the second constructor argument of two elements below, one "HD" and one
	/// "UD"; no element carries NONE.
	/// </summary>
	public class ResourceTypes
	{
		public const string NONE = "NONE";

		public const string Snack2Tournament_Reward_SnackFrame00_Active = "Snack2Tournament_Reward_SnackFrame00_Active";
		public const string Snack2Tournament_Reward_SnackFrame00_Inactive = "Snack2Tournament_Reward_SnackFrame00_Inactive";
		public const string Snack2Tournament_Reward_SnackFrame00_Rewarded = "Snack2Tournament_Reward_SnackFrame00_Rewarded";
		public const string Snack2Tournament_Reward_SnackFrame01_Active = "Snack2Tournament_Reward_SnackFrame01_Active";
		public const string Snack2Tournament_Reward_SnackFrame01_Inactive = "Snack2Tournament_Reward_SnackFrame01_Inactive";
		public const string Snack2Tournament_Reward_SnackFrame01_Rewarded = "Snack2Tournament_Reward_SnackFrame01_Rewarded";
	}
	

	/// <summary>
	/// Arguments are a flag (true, like HAS_DOWNLOADED_CONTENT), the ResourceTypes key, the variant
	/// and a project path whose file name is the key plus the variant suffix, e.g.
	/// Snack2Tournament_Reward_SnackFrame00_Active plus "_HD" gives
	/// Snack2Tournament_Reward_SnackFrame00_Active_HD.png.
	/// </summary>
	public static CatalogElement Snack2Tournament_Reward_SnackFrame00_Active_HD = new CatalogElement(true, "Snack2Tournament_Reward_SnackFrame00_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Snack2Tournament/HD/Snack2Tournament_Reward_SnackFrame00_Active_HD.png");
	public static CatalogElement Snack2Tournament_Reward_SnackFrame00_Inactive_HD = new CatalogElement(true, "Snack2Tournament_Reward_SnackFrame00_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Snack2Tournament/HD/Snack2Tournament_Reward_SnackFrame00_Inactive_HD.png");
	public static CatalogElement Snack2Tournament_Reward_SnackFrame00_Rewarded_HD = new CatalogElement(true, "Snack2Tournament_Reward_SnackFrame00_Rewarded", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Snack2Tournament/HD/Snack2Tournament_Reward_SnackFrame00_Rewarded_HD.png");
	public static CatalogElement Snack2Tournament_Reward_SnackFrame01_Active_HD = new CatalogElement(true, "Snack2Tournament_Reward_SnackFrame01_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Snack2Tournament/HD/Snack2Tournament_Reward_SnackFrame01_Active_HD.png");
	public static CatalogElement Snack2Tournament_Reward_SnackFrame01_Inactive_HD = new CatalogElement(true, "Snack2Tournament_Reward_SnackFrame01_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Snack2Tournament/HD/Snack2Tournament_Reward_SnackFrame01_Inactive_HD.png");
	public static CatalogElement Snack2Tournament_Reward_SnackFrame01_Rewarded_HD = new CatalogElement(true, "Snack2Tournament_Reward_SnackFrame01_Rewarded", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Snack2Tournament/HD/Snack2Tournament_Reward_SnackFrame01_Rewarded_HD.png");
	public static CatalogElement Snack2Tournament_Reward_SnackFrame00_Active_UD = new CatalogElement(true, "Snack2Tournament_Reward_SnackFrame00_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Snack2Tournament/UD/Snack2Tournament_Reward_SnackFrame00_Active_UD.png");
	public static CatalogElement Snack2Tournament_Reward_SnackFrame00_Inactive_UD = new CatalogElement(true, "Snack2Tournament_Reward_SnackFrame00_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Snack2Tournament/UD/Snack2Tournament_Reward_SnackFrame00_Inactive_UD.png");
	public static CatalogElement Snack2Tournament_Reward_SnackFrame00_Rewarded_UD = new CatalogElement(true, "Snack2Tournament_Reward_SnackFrame00_Rewarded", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Snack2Tournament/UD/Snack2Tournament_Reward_SnackFrame00_Rewarded_UD.png");
	public static CatalogElement Snack2Tournament_Reward_SnackFrame01_Active_UD = new CatalogElement(true, "Snack2Tournament_Reward_SnackFrame01_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Snack2Tournament/UD/Snack2Tournament_Reward_SnackFrame01_Active_UD.png");
	public static CatalogElement Snack2Tournament_Reward_SnackFrame01_Inactive_UD = new CatalogElement(true, "Snack2Tournament_Reward_SnackFrame01_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Snack2Tournament/UD/Snack2Tournament_Reward_SnackFrame01_Inactive_UD.png");
	public static CatalogElement Snack2Tournament_Reward_SnackFrame01_Rewarded_UD = new CatalogElement(true, "Snack2Tournament_Reward_SnackFrame01_Rewarded", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Snack2Tournament/UD/Snack2Tournament_Reward_SnackFrame01_Rewarded_UD.png");
	
	/// <summary>
	/// Static initializers run in textual order, so this array must stay below the element fields
	/// or it would hold nulls. It keeps the references taken at that moment, so reassigning a
	/// public element field later does not change what catalogs returns.
	/// </summary>
	static CatalogElement[] m_Catalogs = new CatalogElement[]
	{
		Snack2Tournament_Reward_SnackFrame00_Active_HD,
Snack2Tournament_Reward_SnackFrame00_Inactive_HD,
Snack2Tournament_Reward_SnackFrame00_Rewarded_HD,
Snack2Tournament_Reward_SnackFrame01_Active_HD,
Snack2Tournament_Reward_SnackFrame01_Inactive_HD,
Snack2Tournament_Reward_SnackFrame01_Rewarded_HD,
Snack2Tournament_Reward_SnackFrame00_Active_UD,
Snack2Tournament_Reward_SnackFrame00_Inactive_UD,
Snack2Tournament_Reward_SnackFrame00_Rewarded_UD,
Snack2Tournament_Reward_SnackFrame01_Active_UD,
Snack2Tournament_Reward_SnackFrame01_Inactive_UD,
Snack2Tournament_Reward_SnackFrame01_Rewarded_UD

    };

	/// <summary>
	/// Null until some object's OnEnable has run; after that it is the last object enabled, since
	/// each OnEnable overwrites the shared static field.
	/// </summary>
	public static Snack2TournamentCatalog instance 
	{ 
		get	{
			return m_Instance;
		}	
	}

	protected virtual void OnEnable() 
	{
		m_Instance = this;
		LinkFallbacks();
	}
    
	/// <summary>
	/// Empty here; because it is virtual and called from every OnEnable, an override runs each time
	/// an object is enabled and can already read instance.
	/// </summary>
	protected virtual void LinkFallbacks() 
	{

    }

	/// <summary>
	/// Hands out the static array itself, not a copy, so writes into it affect every object of this
	/// class.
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
			// Null and empty both count as unresolved, so an empty answer from the manifest means
			// the lookup repeats on every read.
			if (string.IsNullOrEmpty(m_BundleName))
			{
				// Needs BELTEZASettings.instance and its bundleManifest to exist when this is first
				// read.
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
