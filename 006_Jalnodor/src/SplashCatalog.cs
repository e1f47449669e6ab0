/*
 * Lists the Splash images as a resource catalog: eleven ResourceTypes image keys, each with an
 * "HD" and a "UD" CatalogElement, give twenty-two elements in m_Catalogs, which catalogs returns.
 * Here the flag argument of every element and HAS_DOWNLOADED_CONTENT are false, and paths are
 * short relative names without an extension. OnEnable publishes the enabled object as instance.
 * bundleName fetches the bundle name for "Splash" from the settings' bundle manifest and caches
 * it.
 */
using System;
using BELTEZA;
using BELTEZA.Catalogs;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class SplashCatalog : ResourceCatalog
{
	/// <summary>
	/// The new modifier hides the base NAME; catalogName is what returns "Splash" to callers of the
	/// override.
	/// </summary>
	public new const string NAME = "Splash";
	/// <summary>
	/// False here, and every element below also passes false as its first argument.
	/// </summary>
	public const bool HAS_DOWNLOADED_CONTENT = false;
	static SplashCatalog m_Instance;

	public class ResourceTypes
	{
		public const string NONE = "NONE";

		/// <summary>
		/// Each key names one HD and one UD element below; NONE names none.
		/// </summary>
		public const string Splash_ErrorIcon = "Splash_ErrorIcon";
		public const string Splash_RalreliaLogo = "Splash_RalreliaLogo";
		public const string Splash_Logo_BG = "Splash_Logo_BG";
		public const string Splash_Logo = "Splash_Logo";
		public const string Splash_Logo_LeftSwirl = "Splash_Logo_LeftSwirl";
		public const string Splash_Logo_RightSwirl = "Splash_Logo_RightSwirl";
		public const string Splash_JalnodorLogo = "Splash_JalnodorLogo";
		public const string Splash_TimeBar_BG = "Splash_TimeBar_BG";
		public const string Splash_TimeBar_Fill = "Splash_TimeBar_Fill";
		public const string Splash_TimeBar_FillTile = "Splash_TimeBar_FillTile";
		public const string Splash_UpdateIcon = "Splash_UpdateIcon";
	}
	

	/// <summary>
	/// Paths here have no folder prefix and no extension and follow catalog/variant/key_variant,
	/// e.g. Splash/HD/Splash_ErrorIcon_HD.
	/// </summary>
	public static CatalogElement Splash_ErrorIcon_HD = new CatalogElement(false, "Splash_ErrorIcon", "HD", "Splash/HD/Splash_ErrorIcon_HD");
	public static CatalogElement Splash_RalreliaLogo_HD = new CatalogElement(false, "Splash_RalreliaLogo", "HD", "Splash/HD/Splash_RalreliaLogo_HD");
	public static CatalogElement Splash_Logo_BG_HD = new CatalogElement(false, "Splash_Logo_BG", "HD", "Splash/HD/Splash_Logo_BG_HD");
	public static CatalogElement Splash_Logo_HD = new CatalogElement(false, "Splash_Logo", "HD", "Splash/HD/Splash_Logo_HD");
	public static CatalogElement Splash_Logo_LeftSwirl_HD = new CatalogElement(false, "Splash_Logo_LeftSwirl", "HD", "Splash/HD/Splash_Logo_LeftSwirl_HD");
	public static CatalogElement Splash_Logo_RightSwirl_HD = new CatalogElement(false, "Splash_Logo_RightSwirl", "HD", "Splash/HD/Splash_Logo_RightSwirl_HD");
	public static CatalogElement Splash_JalnodorLogo_HD = new CatalogElement(false, "Splash_JalnodorLogo", "HD", "Splash/HD/Splash_JalnodorLogo_HD");
	public static CatalogElement Splash_TimeBar_BG_HD = new CatalogElement(false, "Splash_TimeBar_BG", "HD", "Splash/HD/Splash_TimeBar_BG_HD");
	public static CatalogElement Splash_TimeBar_Fill_HD = new CatalogElement(false, "Splash_TimeBar_Fill", "HD", "Splash/HD/Splash_TimeBar_Fill_HD");
	public static CatalogElement Splash_TimeBar_FillTile_HD = new CatalogElement(false, "Splash_TimeBar_FillTile", "HD", "Splash/HD/Splash_TimeBar_FillTile_HD");
	public static CatalogElement Splash_UpdateIcon_HD = new CatalogElement(false, "Splash_UpdateIcon", "HD", "Splash/HD/Splash_UpdateIcon_HD");
	/// <summary>
	/// UD elements are declared in a slightly different order from the HD ones: Splash_Logo_UD
	/// comes after the two swirl entries.
	/// </summary>
	public static CatalogElement Splash_ErrorIcon_UD = new CatalogElement(false, "Splash_ErrorIcon", "UD", "Splash/UD/Splash_ErrorIcon_UD");
	public static CatalogElement Splash_RalreliaLogo_UD = new CatalogElement(false, "Splash_RalreliaLogo", "UD", "Splash/UD/Splash_RalreliaLogo_UD");
	public static CatalogElement Splash_Logo_BG_UD = new CatalogElement(false, "Splash_Logo_BG", "UD", "Splash/UD/Splash_Logo_BG_UD");
	public static CatalogElement Splash_Logo_LeftSwirl_UD = new CatalogElement(false, "Splash_Logo_LeftSwirl", "UD", "Splash/UD/Splash_Logo_LeftSwirl_UD");
	public static CatalogElement Splash_Logo_RightSwirl_UD = new CatalogElement(false, "Splash_Logo_RightSwirl", "UD", "Splash/UD/Splash_Logo_RightSwirl_UD");
	public static CatalogElement Splash_Logo_UD = new CatalogElement(false, "Splash_Logo", "UD", "Splash/UD/Splash_Logo_UD");
	public static CatalogElement Splash_JalnodorLogo_UD = new CatalogElement(false, "Splash_JalnodorLogo", "UD", "Splash/UD/Splash_JalnodorLogo_UD");
	public static CatalogElement Splash_TimeBar_BG_UD = new CatalogElement(false, "Splash_TimeBar_BG", "UD", "Splash/UD/Splash_TimeBar_BG_UD");
	public static CatalogElement Splash_TimeBar_Fill_UD = new CatalogElement(false, "Splash_TimeBar_Fill", "UD", "Splash/UD/Splash_TimeBar_Fill_UD");
	public static CatalogElement Splash_TimeBar_FillTile_UD = new CatalogElement(false, "Splash_TimeBar_FillTile", "UD", "Splash/UD/Splash_TimeBar_FillTile_UD");
	public static CatalogElement Splash_UpdateIcon_UD = new CatalogElement(false, "Splash_UpdateIcon", "UD", "Splash/UD/Splash_UpdateIcon_UD");
	
	/// <summary>
	/// Kept below the element fields because static initializers run in source order; above them
	/// the array would be filled with nulls. The HD and UD halves are not index-aligned (HD
	/// Splash_Logo is entry 3, UD Splash_Logo is entry 16), so elements pair by key and variant,
	/// not by position.
	/// </summary>
	static CatalogElement[] m_Catalogs = new CatalogElement[]
	{
		Splash_ErrorIcon_HD,
Splash_RalreliaLogo_HD,
Splash_Logo_BG_HD,
Splash_Logo_HD,
Splash_Logo_LeftSwirl_HD,
Splash_Logo_RightSwirl_HD,
Splash_JalnodorLogo_HD,
Splash_TimeBar_BG_HD,
Splash_TimeBar_Fill_HD,
Splash_TimeBar_FillTile_HD,
Splash_UpdateIcon_HD,
Splash_ErrorIcon_UD,
Splash_RalreliaLogo_UD,
Splash_Logo_BG_UD,
Splash_Logo_LeftSwirl_UD,
Splash_Logo_RightSwirl_UD,
Splash_Logo_UD,
Splash_JalnodorLogo_UD,
Splash_TimeBar_BG_UD,
Splash_TimeBar_Fill_UD,
Splash_TimeBar_FillTile_UD,
Splash_UpdateIcon_UD

    };

	/// <summary>
	/// Null until an object's OnEnable has run; the latest enabled object replaces any earlier one.
	/// </summary>
	public static SplashCatalog instance 
	{ 
		get	{
			return m_Instance;
		}	
	}

	/// <summary>
	/// Stores this object before calling LinkFallbacks, so an override there sees instance already
	/// set.
	/// </summary>
	protected virtual void OnEnable() 
	{
		m_Instance = this;
		LinkFallbacks();
	}
    
	/// <summary>
	/// Does nothing here; called on every enable.
	/// </summary>
	protected virtual void LinkFallbacks() 
	{

    }

	/// <summary>
	/// Returns the shared array directly, not a copy.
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
			// Needs BELTEZASettings.instance and its bundleManifest to exist at the first read.
			// Null and empty both trigger the lookup, so an empty manifest answer is fetched again
			// on every read.
			if (string.IsNullOrEmpty(m_BundleName))
			{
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
