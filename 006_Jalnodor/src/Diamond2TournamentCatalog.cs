/*
 * Catalogs a single resource type, Diamond2Tournament_Reward_Vip00, in HD and UD, so catalogs
 * returns two elements. instance is set when OnEnable runs. bundleName is looked up once from the
 * manifest under the name Diamond2Tournament and then cached.
 */
using BELTEZA.Catalogs;
using BELTEZA;
using System;

[System.Serializable]
public class Diamond2TournamentCatalog : ResourceCatalog
{
	public static CatalogElement Diamond2Tournament_Reward_Vip00_HD = new CatalogElement (true, "Diamond2Tournament_Reward_Vip00", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Diamond2Tournament/HD/Diamond2Tournament_Reward_Vip00_HD.png");
	public static CatalogElement Diamond2Tournament_Reward_Vip00_UD = new CatalogElement (true, "Diamond2Tournament_Reward_Vip00", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Diamond2Tournament/UD/Diamond2Tournament_Reward_Vip00_UD.png");

	/// <summary>
	/// Listed after the two element fields so both are already built when this initialiser runs.
	/// </summary>
	private static CatalogElement[] m_Catalogs = new CatalogElement[] {
		Diamond2Tournament_Reward_Vip00_HD,
		Diamond2Tournament_Reward_Vip00_UD
	};
	public class ResourceTypes
	{
		public const string NONE = "NONE";
		public const string Diamond2Tournament_Reward_Vip00 = "Diamond2Tournament_Reward_Vip00";
	}

	/// <summary>
	/// Distinct from DiamondTournamentCatalog's NAME, so each catalog gets its own manifest lookup.
	/// </summary>
	public const string NAME = "Diamond2Tournament";

	public static Diamond2TournamentCatalog instance
	{
		get
		{ 
			return m_Instance;
		}
	}
	private static Diamond2TournamentCatalog m_Instance = null;

	public Diamond2TournamentCatalog()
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
	/// <summary>
	/// A null or empty manifest answer is not cached, so each read repeats the lookup until a name
	/// comes back.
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
