/*
 * Catalogs one resource type, Emerald2Tournament_Reward_VipEmerald01_Active, in HD and UD, so
 * catalogs returns two elements in that order. ResourceTypes exposes the same name as a constant,
 * and instance becomes available once OnEnable runs. bundleName is resolved from the manifest
 * under Emerald2Tournament and then cached.
 */
using BELTEZA.Catalogs;
using BELTEZA;
using System;

[System.Serializable]
public class Emerald2TournamentCatalog : ResourceCatalog
{
	/// <summary>
	/// Only the Active state has an element here; there is no Inactive or Rewarded variant like
	/// those in the Entertainment catalog.
	/// </summary>
	public static CatalogElement Emerald2Tournament_Reward_VipEmerald01_Active_HD = new CatalogElement (true, "Emerald2Tournament_Reward_VipEmerald01_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Emerald2Tournament/HD/Emerald2Tournament_Reward_VipEmerald01_Active_HD.png");
	public static CatalogElement Emerald2Tournament_Reward_VipEmerald01_Active_UD = new CatalogElement (true, "Emerald2Tournament_Reward_VipEmerald01_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Emerald2Tournament/UD/Emerald2Tournament_Reward_VipEmerald01_Active_UD.png");

	/// <summary>
	/// Must follow the element fields, since static initialisers run top to bottom.
	/// </summary>
	private static CatalogElement[] m_Catalogs = new CatalogElement[] {
		Emerald2Tournament_Reward_VipEmerald01_Active_HD,
		Emerald2Tournament_Reward_VipEmerald01_Active_UD
	};
	public class ResourceTypes
	{
		public const string NONE = "NONE";
		public const string Emerald2Tournament_Reward_VipEmerald01_Active = "Emerald2Tournament_Reward_VipEmerald01_Active";
	}

	public const string NAME = "Emerald2Tournament";

	/// <summary>
	/// Returns null before any OnEnable has run; the last enabled instance replaces earlier ones.
	/// </summary>
	public static Emerald2TournamentCatalog instance
	{
		get
		{ 
			return m_Instance;
		}
	}
	private static Emerald2TournamentCatalog m_Instance = null;

	public Emerald2TournamentCatalog()
	{
	}
	#region implemented abstract members of ResourceCatalog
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
