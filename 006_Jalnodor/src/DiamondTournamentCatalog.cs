/*
 * Declares the DiamondTournament catalog with no elements: catalogs returns an empty array,
 * ResourceTypes holds only NONE, and hasDownloadedContent is false. The instance, fallback and
 * bundle name lookup follow the same pattern as the other catalogs.
 */
using BELTEZA.Catalogs;
using BELTEZA;
using System;

[System.Serializable]
public class DiamondTournamentCatalog : ResourceCatalog
{

	/// <summary>
	/// Empty rather than null, so catalogs yields zero elements instead of null.
	/// </summary>
	private static CatalogElement[] m_Catalogs = new CatalogElement[] {
};
	public class ResourceTypes
	{
		public const string NONE = "NONE";
	}

	public const string NAME = "DiamondTournament";

	public static DiamondTournamentCatalog instance
	{
		get
		{ 
			return m_Instance;
		}
	}
	private static DiamondTournamentCatalog m_Instance = null;

	public DiamondTournamentCatalog()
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
	/// <summary>
	/// The only catalog shown that sets this false, matching its empty element list.
	/// </summary>
	public const bool HAS_DOWNLOADED_CONTENT = false;

	public override bool hasDownloadedContent {
		get {
			return HAS_DOWNLOADED_CONTENT;
		}
	}
	#endregion

}
