/*
 * Registers one image resource, Options_SliderBG, under the catalog name "Options", in an HD and a
 * UD variant that catalogs returns together. The bundle name is looked up in the manifest by that
 * name and kept once non-empty, and OnEnable publishes the enabled object as the static instance
 * before calling the empty LinkFallbacks hook.
 */
using System;
using UnityEngine;

#pragma warning disable 1591

[Serializable]
public class OptionsCatalog : BELTEZA.Catalogs.ResourceCatalog
{
	public const string NAME = "Options";
	public const bool HAS_DOWNLOADED_CONTENT = true;

	public class ResourceTypes
	{
		public const string NONE = "NONE";
		public const string Options_SliderBG = "Options_SliderBG";
	}

	// Embed each catalog element
	public static BELTEZA.Catalogs.CatalogElement Options_SliderBG_HD = new BELTEZA.Catalogs.CatalogElement(true, "Options_SliderBG", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Options/HD/Options_SliderBG_HD.png");
	public static BELTEZA.Catalogs.CatalogElement Options_SliderBG_UD = new BELTEZA.Catalogs.CatalogElement(true, "Options_SliderBG", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Options/UD/Options_SliderBG_UD.png");


	/// <summary>
	/// Holds two entries, HD first and then UD; both fields must be declared above this array,
	/// since static initializers run in textual order.
	/// </summary>
	private static BELTEZA.Catalogs.CatalogElement[] m_Catalogs = new BELTEZA.Catalogs.CatalogElement[]
	{
		Options_SliderBG_HD, 
		Options_SliderBG_UD, 
	};


	public static OptionsCatalog instance { get { return m_Instance; } }
	private static OptionsCatalog m_Instance = null;

	protected virtual void OnEnable()
	{
		m_Instance = this;
		LinkFallbacks();
	}

	protected virtual void LinkFallbacks()
	{
	}
	
	/// <summary>Access to the embedded CatalogElements</summary>
	public override BELTEZA.Catalogs.CatalogElement[] catalogs
	{
		get
		{
			return m_Catalogs;
		}
	}
	
	/// <summary>Name of the Catalog</summary>
	public override string catalogName
	{
		get
		{
			return NAME;
		}
	}

	public override string bundleName
	{
		get
		{
			// Only a non-empty lookup result is stored, so an empty result repeats the lookup on
			// each read; BELTEZASettings.instance must exist by then.
			if(string.IsNullOrEmpty(m_BundleName))
			{
				m_BundleName = BELTEZA.BELTEZASettings.instance.bundleManifest.GetBundleNameForCatalog(catalogName);
			}
			return m_BundleName;
		}
	}

	public override bool hasDownloadedContent
	{
		get
		{
			return HAS_DOWNLOADED_CONTENT;
		}
	}
}
