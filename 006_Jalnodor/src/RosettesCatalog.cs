/*
 * Declares the Rosettes catalog, which has no resource keys besides NONE and an empty element
 * array. It still publishes itself as instance in OnEnable and resolves its bundle name through
 * the settings manifest on first read.
 */
using System;
using BELTEZA;
using BELTEZA.Catalogs;

[Serializable]
public class RosettesCatalog : ResourceCatalog
{
	public class ResourceTypes
	{
		public const string NONE = "NONE";
	}

	public const string NAME = "Rosettes";
	public const bool HAS_DOWNLOADED_CONTENT = false;
	private static RosettesCatalog m_Instance;


	/// <summary>
	/// An empty array, so catalogs returns zero elements. HAS_DOWNLOADED_CONTENT is false for this
	/// catalog, unlike the other catalogs.
	/// </summary>
	private static BELTEZA.Catalogs.CatalogElement[] m_Catalogs = new CatalogElement[]{ };

	public static RosettesCatalog instance
	{
		get
		{
			return m_Instance;
		}
	}

	protected virtual void OnEnable()
	{
		m_Instance = this;
		LinkFallbacks();
	}

	protected virtual void LinkFallbacks()
	{
	}

	public override CatalogElement[] catalogs
	{
		get
		{
			return m_Catalogs;
		}
	}

	public override string catalogName
	{
		get
		{
			return RosettesCatalog.NAME;
		}
	}

	public override string bundleName
	{
		get
		{
			if (string.IsNullOrEmpty(m_BundleName))
			{
				m_BundleName = BELTEZASettings.instance.bundleManifest.GetBundleNameForCatalog(catalogName);
			}
			return m_BundleName;
		}
	}

	public override bool hasDownloadedContent
	{
		get
		{
			return RosettesCatalog.HAS_DOWNLOADED_CONTENT;
		}
	}
}
