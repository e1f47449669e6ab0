/*
 * Catalogs the EntertainmentTournament images: two frame rewards, 00 and 01, each in Active,
 * Inactive and Rewarded states, and each state in HD and UD, giving 2 × 3 × 2 = 12 elements. The
 * static element fields feed m_Catalogs, which the catalogs override returns. ResourceTypes
 * repeats the six type names without the quality tag. The static instance is set only when
 * OnEnable runs, which then calls LinkFallbacks. bundleName is resolved once from the bundle
 * manifest using the EntertainmentTournament name and then cached.
 */
using BELTEZA.Catalogs;
using BELTEZA;
using System;

[System.Serializable]
public class EntertainmentTournamentCatalog : ResourceCatalog
{
	/// <summary>
	/// Arguments are a flag, the resource type name shared by the HD and UD copies, the quality
	/// tag, and the asset path, whose folder and file suffix both repeat the tag.
	/// </summary>
	public static CatalogElement EntertainmentTournament_Reward_EntertainmentFrame00_Active_HD = new CatalogElement (true, "EntertainmentTournament_Reward_EntertainmentFrame00_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/EntertainmentTournament/HD/EntertainmentTournament_Reward_EntertainmentFrame00_Active_HD.png");
	public static CatalogElement EntertainmentTournament_Reward_EntertainmentFrame00_Inactive_HD = new CatalogElement (true, "EntertainmentTournament_Reward_EntertainmentFrame00_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/EntertainmentTournament/HD/EntertainmentTournament_Reward_EntertainmentFrame00_Inactive_HD.png");
	public static CatalogElement EntertainmentTournament_Reward_EntertainmentFrame00_Rewarded_HD = new CatalogElement (true, "EntertainmentTournament_Reward_EntertainmentFrame00_Rewarded", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/EntertainmentTournament/HD/EntertainmentTournament_Reward_EntertainmentFrame00_Rewarded_HD.png");
	/// <summary>
	/// Frame 01 repeats the three states of frame 00. A further frame would need three more type
	/// names, six more elements and matching ResourceTypes constants.
	/// </summary>
	public static CatalogElement EntertainmentTournament_Reward_EntertainmentFrame01_Active_HD = new CatalogElement (true, "EntertainmentTournament_Reward_EntertainmentFrame01_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/EntertainmentTournament/HD/EntertainmentTournament_Reward_EntertainmentFrame01_Active_HD.png");
	public static CatalogElement EntertainmentTournament_Reward_EntertainmentFrame01_Inactive_HD = new CatalogElement (true, "EntertainmentTournament_Reward_EntertainmentFrame01_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/EntertainmentTournament/HD/EntertainmentTournament_Reward_EntertainmentFrame01_Inactive_HD.png");
	public static CatalogElement EntertainmentTournament_Reward_EntertainmentFrame01_Rewarded_HD = new CatalogElement (true, "EntertainmentTournament_Reward_EntertainmentFrame01_Rewarded", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/EntertainmentTournament/HD/EntertainmentTournament_Reward_EntertainmentFrame01_Rewarded_HD.png");
	/// <summary>
	/// The UD block lists the same six type names in the same order as the HD block, changing only
	/// the tag and path.
	/// </summary>
	public static CatalogElement EntertainmentTournament_Reward_EntertainmentFrame00_Active_UD = new CatalogElement (true, "EntertainmentTournament_Reward_EntertainmentFrame00_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/EntertainmentTournament/UD/EntertainmentTournament_Reward_EntertainmentFrame00_Active_UD.png");
	public static CatalogElement EntertainmentTournament_Reward_EntertainmentFrame00_Inactive_UD = new CatalogElement (true, "EntertainmentTournament_Reward_EntertainmentFrame00_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/EntertainmentTournament/UD/EntertainmentTournament_Reward_EntertainmentFrame00_Inactive_UD.png");
	public static CatalogElement EntertainmentTournament_Reward_EntertainmentFrame00_Rewarded_UD = new CatalogElement (true, "EntertainmentTournament_Reward_EntertainmentFrame00_Rewarded", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/EntertainmentTournament/UD/EntertainmentTournament_Reward_EntertainmentFrame00_Rewarded_UD.png");
	public static CatalogElement EntertainmentTournament_Reward_EntertainmentFrame01_Active_UD = new CatalogElement (true, "EntertainmentTournament_Reward_EntertainmentFrame01_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/EntertainmentTournament/UD/EntertainmentTournament_Reward_EntertainmentFrame01_Active_UD.png");
	public static CatalogElement EntertainmentTournament_Reward_EntertainmentFrame01_Inactive_UD = new CatalogElement (true, "EntertainmentTournament_Reward_EntertainmentFrame01_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/EntertainmentTournament/UD/EntertainmentTournament_Reward_EntertainmentFrame01_Inactive_UD.png");
	public static CatalogElement EntertainmentTournament_Reward_EntertainmentFrame01_Rewarded_UD = new CatalogElement (true, "EntertainmentTournament_Reward_EntertainmentFrame01_Rewarded", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/EntertainmentTournament/UD/EntertainmentTournament_Reward_EntertainmentFrame01_Rewarded_UD.png");

	/// <summary>
	/// Entries run HD block then UD block, and a field declared above but left out of this array is
	/// not returned by catalogs. Because static initialisers run in textual order, the array must
	/// stay below the fields, or it will hold nulls.
	/// </summary>
	private static CatalogElement[] m_Catalogs = new CatalogElement[] {
		EntertainmentTournament_Reward_EntertainmentFrame00_Active_HD,
		EntertainmentTournament_Reward_EntertainmentFrame00_Inactive_HD,
		EntertainmentTournament_Reward_EntertainmentFrame00_Rewarded_HD,
		EntertainmentTournament_Reward_EntertainmentFrame01_Active_HD,
		EntertainmentTournament_Reward_EntertainmentFrame01_Inactive_HD,
		EntertainmentTournament_Reward_EntertainmentFrame01_Rewarded_HD,
		EntertainmentTournament_Reward_EntertainmentFrame00_Active_UD,
		EntertainmentTournament_Reward_EntertainmentFrame00_Inactive_UD,
		EntertainmentTournament_Reward_EntertainmentFrame00_Rewarded_UD,
		EntertainmentTournament_Reward_EntertainmentFrame01_Active_UD,
		EntertainmentTournament_Reward_EntertainmentFrame01_Inactive_UD,
		EntertainmentTournament_Reward_EntertainmentFrame01_Rewarded_UD
	};
	/// <summary>
	/// Six names, one per frame and state, each shared by an HD and a UD element; NONE has no
	/// element.
	/// </summary>
	public class ResourceTypes
	{
		public const string NONE = "NONE";
		public const string EntertainmentTournament_Reward_EntertainmentFrame00_Active = "EntertainmentTournament_Reward_EntertainmentFrame00_Active";
		public const string EntertainmentTournament_Reward_EntertainmentFrame00_Inactive = "EntertainmentTournament_Reward_EntertainmentFrame00_Inactive";
		public const string EntertainmentTournament_Reward_EntertainmentFrame00_Rewarded = "EntertainmentTournament_Reward_EntertainmentFrame00_Rewarded";
		public const string EntertainmentTournament_Reward_EntertainmentFrame01_Active = "EntertainmentTournament_Reward_EntertainmentFrame01_Active";
		public const string EntertainmentTournament_Reward_EntertainmentFrame01_Inactive = "EntertainmentTournament_Reward_EntertainmentFrame01_Inactive";
		public const string EntertainmentTournament_Reward_EntertainmentFrame01_Rewarded = "EntertainmentTournament_Reward_EntertainmentFrame01_Rewarded";
	}

	/// <summary>
	/// Passed to GetBundleNameForCatalog through catalogName, so renaming it changes which bundle
	/// is found.
	/// </summary>
	public const string NAME = "EntertainmentTournament";

	/// <summary>
	/// Returns null until OnEnable has run on some instance.
	/// </summary>
	public static EntertainmentTournamentCatalog instance
	{
		get
		{ 
			return m_Instance;
		}
	}
	private static EntertainmentTournamentCatalog m_Instance = null;

	public EntertainmentTournamentCatalog()
	{
	}
	#region implemented abstract members of ResourceCatalog
	protected virtual void OnEnable ()
	{
		m_Instance = this;
		LinkFallbacks ();
	}
	/// <summary>
	/// Links no fallbacks here; an override runs right after instance is set.
	/// </summary>
	virtual protected void LinkFallbacks ()
	{
	}

	public override CatalogElement[] catalogs {
		get {
			return m_Catalogs;
		}
	}
	public override string catalogName {
		get { return NAME; }
	}
	/// <summary>
	/// Caches the manifest's answer in the inherited m_BundleName. Because of the IsNullOrEmpty
	/// check, an empty result triggers a new lookup on every read.
	/// </summary>
	public override string bundleName {
		get { 
			if( string.IsNullOrEmpty( m_BundleName ) )
			{
				m_BundleName = BELTEZASettings.instance.bundleManifest.GetBundleNameForCatalog( catalogName );
			}
			return m_BundleName;
		}
	}
	/// <summary>
	/// Compile-time constant, so hasDownloadedContent returns true for this class and for
	/// subclasses that do not override the property.
	/// </summary>
	public const bool HAS_DOWNLOADED_CONTENT = true;

	public override bool hasDownloadedContent {
		get {
			return HAS_DOWNLOADED_CONTENT;
		}
	}
	#endregion

}
