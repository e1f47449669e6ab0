/*
 * Catalogs one resource type, EmeraldTournament_Reward_VipEmerald01_Active, in HD and UD variants,
 * mirroring Emerald2TournamentCatalog apart from names and paths. Elements feed m_Catalogs for the
 * catalogs override, and instance is set by OnEnable before LinkFallbacks runs. bundleName asks
 * the bundle manifest once for the EmeraldTournament bundle.
 */
using BELTEZA.Catalogs;
using BELTEZA;
using System;

[System.Serializable]
public class EmeraldTournamentCatalog : ResourceCatalog
{
	public static CatalogElement EmeraldTournament_Reward_VipEmerald01_Active_HD = new CatalogElement (true, "EmeraldTournament_Reward_VipEmerald01_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/EmeraldTournament/HD/EmeraldTournament_Reward_VipEmerald01_Active_HD.png");
	public static CatalogElement EmeraldTournament_Reward_VipEmerald01_Active_UD = new CatalogElement (true, "EmeraldTournament_Reward_VipEmerald01_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/EmeraldTournament/UD/EmeraldTournament_Reward_VipEmerald01_Active_UD.png");

	/// <summary>
	/// Kept below the element fields so the static initialiser sees built elements rather than
	/// nulls.
	/// </summary>
	private static CatalogElement[] m_Catalogs = new CatalogElement[] {
		EmeraldTournament_Reward_VipEmerald01_Active_HD,
		EmeraldTournament_Reward_VipEmerald01_Active_UD
	};
	public class ResourceTypes
	{
		public const string NONE = "NONE";
		public const string EmeraldTournament_Reward_VipEmerald01_Active = "EmeraldTournament_Reward_VipEmerald01_Active";
	}

	public const string NAME = "EmeraldTournament";

	public static EmeraldTournamentCatalog instance
	{
		get
		{ 
			return m_Instance;
		}
	}
	private static EmeraldTournamentCatalog m_Instance = null;

	public EmeraldTournamentCatalog()
	{
	}
	#region implemented abstract members of ResourceCatalog
	/// <summary>
	/// Stores this as the static instance, then runs LinkFallbacks, which does nothing unless a
	/// subclass overrides it.
	/// </summary>
	protected virtual void OnEnable ()
	{
		m_Instance = this;
		LinkFallbacks ();
	}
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
	/// Reads BELTEZASettings.instance on first access, so that settings object must exist by then.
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
	public const bool HAS_DOWNLOADED_CONTENT = true;

	public override bool hasDownloadedContent {
		get {
			return HAS_DOWNLOADED_CONTENT;
		}
	}
	#endregion

}
