/*
 * Catalogs the SnackTournament reward frame images as a ResourceCatalog: six image keys in
 * ResourceTypes, two CatalogElements per key (an "HD" and a "UD" variant), twelve in all. These
 * are collected in m_Catalogs and exposed through catalogs. OnEnable records the enabled object as
 * the static instance. bundleName resolves the asset bundle for the catalog name "SnackTournament"
 * from the settings' bundle manifest on first use and keeps it.
 */
using System;
using BELTEZA;
using BELTEZA.Catalogs;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class SnackTournamentCatalog : ResourceCatalog 
{
	/// <summary>
	/// Hides the inherited NAME rather than overriding it, so code typed as ResourceCatalog that
	/// reads NAME gets the base value; catalogName returns this one.
	/// </summary>
	public new const string NAME = "SnackTournament";
	/// <summary>
	/// Read by hasDownloadedContent; every element's first argument below is also true.
	/// </summary>
	public const bool HAS_DOWNLOADED_CONTENT = true;
	static SnackTournamentCatalog m_Instance;

	public class ResourceTypes
	{
		public const string NONE = "NONE";

		/// <summary>
		/// Every constant below is the key of exactly two elements, its HD and its UD variant.
		/// </summary>
		public const string SnackTournament_Reward_SnackFrame00_Active = "SnackTournament_Reward_SnackFrame00_Active";
		public const string SnackTournament_Reward_SnackFrame00_Inactive = "SnackTournament_Reward_SnackFrame00_Inactive";
		public const string SnackTournament_Reward_SnackFrame00_Rewarded = "SnackTournament_Reward_SnackFrame00_Rewarded";
		public const string SnackTournament_Reward_SnackFrame01_Active = "SnackTournament_Reward_SnackFrame01_Active";
		public const string SnackTournament_Reward_SnackFrame01_Inactive = "SnackTournament_Reward_SnackFrame01_Inactive";
		public const string SnackTournament_Reward_SnackFrame01_Rewarded = "SnackTournament_Reward_SnackFrame01_Rewarded";
	}
	

	/// <summary>
	/// The path uses the catalog name as folder, the variant as subfolder, and key plus "_" plus
	/// variant as the .png file name.
	/// </summary>
	public static CatalogElement SnackTournament_Reward_SnackFrame00_Active_HD = new CatalogElement(true, "SnackTournament_Reward_SnackFrame00_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/SnackTournament/HD/SnackTournament_Reward_SnackFrame00_Active_HD.png");
	public static CatalogElement SnackTournament_Reward_SnackFrame00_Inactive_HD = new CatalogElement(true, "SnackTournament_Reward_SnackFrame00_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/SnackTournament/HD/SnackTournament_Reward_SnackFrame00_Inactive_HD.png");
	public static CatalogElement SnackTournament_Reward_SnackFrame00_Rewarded_HD = new CatalogElement(true, "SnackTournament_Reward_SnackFrame00_Rewarded", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/SnackTournament/HD/SnackTournament_Reward_SnackFrame00_Rewarded_HD.png");
	public static CatalogElement SnackTournament_Reward_SnackFrame01_Active_HD = new CatalogElement(true, "SnackTournament_Reward_SnackFrame01_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/SnackTournament/HD/SnackTournament_Reward_SnackFrame01_Active_HD.png");
	public static CatalogElement SnackTournament_Reward_SnackFrame01_Inactive_HD = new CatalogElement(true, "SnackTournament_Reward_SnackFrame01_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/SnackTournament/HD/SnackTournament_Reward_SnackFrame01_Inactive_HD.png");
	public static CatalogElement SnackTournament_Reward_SnackFrame01_Rewarded_HD = new CatalogElement(true, "SnackTournament_Reward_SnackFrame01_Rewarded", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/SnackTournament/HD/SnackTournament_Reward_SnackFrame01_Rewarded_HD.png");
	/// <summary>
	/// The UD block repeats the six HD keys in the same order, swapping the variant in the
	/// argument, the folder and the file name.
	/// </summary>
	public static CatalogElement SnackTournament_Reward_SnackFrame00_Active_UD = new CatalogElement(true, "SnackTournament_Reward_SnackFrame00_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/SnackTournament/UD/SnackTournament_Reward_SnackFrame00_Active_UD.png");
	public static CatalogElement SnackTournament_Reward_SnackFrame00_Inactive_UD = new CatalogElement(true, "SnackTournament_Reward_SnackFrame00_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/SnackTournament/UD/SnackTournament_Reward_SnackFrame00_Inactive_UD.png");
	public static CatalogElement SnackTournament_Reward_SnackFrame00_Rewarded_UD = new CatalogElement(true, "SnackTournament_Reward_SnackFrame00_Rewarded", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/SnackTournament/UD/SnackTournament_Reward_SnackFrame00_Rewarded_UD.png");
	public static CatalogElement SnackTournament_Reward_SnackFrame01_Active_UD = new CatalogElement(true, "SnackTournament_Reward_SnackFrame01_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/SnackTournament/UD/SnackTournament_Reward_SnackFrame01_Active_UD.png");
	public static CatalogElement SnackTournament_Reward_SnackFrame01_Inactive_UD = new CatalogElement(true, "SnackTournament_Reward_SnackFrame01_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/SnackTournament/UD/SnackTournament_Reward_SnackFrame01_Inactive_UD.png");
	public static CatalogElement SnackTournament_Reward_SnackFrame01_Rewarded_UD = new CatalogElement(true, "SnackTournament_Reward_SnackFrame01_Rewarded", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/SnackTournament/UD/SnackTournament_Reward_SnackFrame01_Rewarded_UD.png");
	
	/// <summary>
	/// Must follow the element fields: C# runs static initializers top to bottom, so placing this
	/// array earlier would copy nulls into it. Its entries are fixed at that point and do not
	/// follow later reassignment of the public fields.
	/// </summary>
	static CatalogElement[] m_Catalogs = new CatalogElement[]
	{
		SnackTournament_Reward_SnackFrame00_Active_HD,
SnackTournament_Reward_SnackFrame00_Inactive_HD,
SnackTournament_Reward_SnackFrame00_Rewarded_HD,
SnackTournament_Reward_SnackFrame01_Active_HD,
SnackTournament_Reward_SnackFrame01_Inactive_HD,
SnackTournament_Reward_SnackFrame01_Rewarded_HD,
SnackTournament_Reward_SnackFrame00_Active_UD,
SnackTournament_Reward_SnackFrame00_Inactive_UD,
SnackTournament_Reward_SnackFrame00_Rewarded_UD,
SnackTournament_Reward_SnackFrame01_Active_UD,
SnackTournament_Reward_SnackFrame01_Inactive_UD,
SnackTournament_Reward_SnackFrame01_Rewarded_UD

    };

	/// <summary>
	/// Not created on demand; returns null until OnEnable has run on some object.
	/// </summary>
	public static SnackTournamentCatalog instance 
	{ 
		get	{
			return m_Instance;
		}	
	}

	/// <summary>
	/// Assigning m_Instance first lets LinkFallbacks, and anything it calls, read instance and get
	/// this object.
	/// </summary>
	protected virtual void OnEnable() 
	{
		m_Instance = this;
		LinkFallbacks();
	}
    
	/// <summary>
	/// No-op in this class; overrides run on each enable, not once per object.
	/// </summary>
	protected virtual void LinkFallbacks() 
	{

    }

	/// <summary>
	/// Returns the live static array; entries written by a caller are seen by every object of the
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
			// An empty string is treated the same as null, so an empty result from
			// GetBundleNameForCatalog is not cached and the manifest is asked again next time.
			if (string.IsNullOrEmpty(m_BundleName))
			{
				// Requires BELTEZASettings.instance and its bundleManifest to be available at first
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
