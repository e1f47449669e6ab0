/*
 * Declares a CreatureTournament catalog with no elements: catalogs returns an empty array,
 * ResourceTypes holds only NONE, and hasDownloadedContent is false, matching
 * HAS_DOWNLOADED_CONTENT.
 */
using UnityEngine;
using BELTEZA.Catalogs;

[System.Serializable]
public class CreatureTournamentCatalog : ResourceCatalog
{
	#region Properties
	public const string NAME = "CreatureTournament";
	public const bool HAS_DOWNLOADED_CONTENT = false;
	#endregion

	#region Singleton
	private static CreatureTournamentCatalog m_Instance;
	public static CreatureTournamentCatalog instance
	{
		get{ return m_Instance; }
	}
	#endregion




	#region Resource Catalog Types
	public class ResourceTypes
	{
		public const string NONE = "NONE";
	}
	#endregion

	#region Monobehaviours
	protected virtual void OnEnable()
	{
		m_Instance = this;
		LinkFallbacks();
	}
	#endregion

	#region ResourceCatalog Implementation
	protected virtual void LinkFallbacks()
	{

	}

	/// <summary>
	/// Empty, so any code iterating catalogs for this catalog sees zero entries.
	/// </summary>
	private static CatalogElement[] m_Catalogs = new CatalogElement[]{  };
	public override CatalogElement[] catalogs
	{
		get{ return m_Catalogs; }
	}

	public override string catalogName
	{
		get{ return NAME; }
	}

	public override string bundleName
	{
		get
		{
			if(string.IsNullOrEmpty(m_BundleName))
			{
				// The manifest lookup still runs even though this catalog lists no elements and
				// reports no downloaded content.
				m_BundleName = BELTEZA.BELTEZASettings.instance.bundleManifest.GetBundleNameForCatalog(catalogName);
			}
			return m_BundleName;
		}
	}

	public override bool hasDownloadedContent
	{
		get{ return false; }
	}
	#endregion
}
