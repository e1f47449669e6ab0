/*
 * Lists ten texture catalog elements, the five resource types each in an HD and a UD variant, and
 * exposes them through the ResourceCatalog overrides under the name "GameAccess". The bundle name
 * is looked up from the bundle manifest in the settings on first use and then cached. OnEnable
 * publishes the enabled object as the static instance and then runs the LinkFallbacks hook.
 */
#pragma warning disable 0219

using UnityEngine;
using System;
using BELTEZA;
using BELTEZA.Catalogs;

#pragma warning restore 0219



[Serializable()]
public class GameAccessCatalog : ResourceCatalog
{

	public GameAccessCatalog()
	{

	}


	public const string NAME = "GameAccess";
	public const bool HAS_DOWNLOADED_CONTENT = true;


	/// <summary>
	/// Each constant equals the resource-type string passed as the second constructor argument of
	/// the matching elements below, so a type can be matched against those entries.
	/// </summary>
	public class ResourceTypes
	{
		public const string NONE = "NONE";
		public const string GameAccess_Daily_00 = "GameAccess_Daily_00";
		public const string GameAccess_Missions_00 = "GameAccess_Missions_00";
		public const string GameAccess_Party_00 = "GameAccess_Party_00";
		public const string GameAccess_VIP_00 = "GameAccess_VIP_00";
		public const string GameAccess_Weekend_00 = "GameAccess_Weekend_00";
	}


	public static CatalogElement GameAccess_Daily_00_HD = new CatalogElement(true, "GameAccess_Daily_00", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameAccess/HD/GameAccess_Daily_00_HD.png");
	public static CatalogElement GameAccess_Missions_00_HD = new CatalogElement(true, "GameAccess_Missions_00", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameAccess/HD/GameAccess_Missions_00_HD.png");
	public static CatalogElement GameAccess_Party_00_HD = new CatalogElement(true, "GameAccess_Party_00", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameAccess/HD/GameAccess_Party_00_HD.png");
	public static CatalogElement GameAccess_VIP_00_HD = new CatalogElement(true, "GameAccess_VIP_00", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameAccess/HD/GameAccess_VIP_00_HD.png");
	public static CatalogElement GameAccess_Weekend_00_HD = new CatalogElement(true, "GameAccess_Weekend_00", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameAccess/HD/GameAccess_Weekend_00_HD.png");
	public static CatalogElement GameAccess_Daily_00_UD = new CatalogElement(true, "GameAccess_Daily_00", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameAccess/UD/GameAccess_Daily_00_UD.png");
	public static CatalogElement GameAccess_Missions_00_UD = new CatalogElement(true, "GameAccess_Missions_00", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameAccess/UD/GameAccess_Missions_00_UD.png");
	public static CatalogElement GameAccess_Party_00_UD = new CatalogElement(true, "GameAccess_Party_00", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameAccess/UD/GameAccess_Party_00_UD.png");
	public static CatalogElement GameAccess_VIP_00_UD = new CatalogElement(true, "GameAccess_VIP_00", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameAccess/UD/GameAccess_VIP_00_UD.png");
	public static CatalogElement GameAccess_Weekend_00_UD = new CatalogElement(true, "GameAccess_Weekend_00", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameAccess/UD/GameAccess_Weekend_00_UD.png");
	/// <summary>
	/// Holds all ten elements, the HD ones first and then the UD ones; every GameAccessCatalog
	/// object shares this array.
	/// </summary>
	private static CatalogElement[] m_Catalogs = new CatalogElement[]{
		GameAccess_Daily_00_HD,
		GameAccess_Missions_00_HD,
		GameAccess_Party_00_HD,
		GameAccess_VIP_00_HD,
		GameAccess_Weekend_00_HD,
		GameAccess_Daily_00_UD,
		GameAccess_Missions_00_UD,
		GameAccess_Party_00_UD,
		GameAccess_VIP_00_UD,
		GameAccess_Weekend_00_UD,
	};


	public override CatalogElement[] catalogs
	{
		get
		{
			// Returns the shared static array itself rather than a copy, so changing an entry
			// affects every instance.
			return m_Catalogs;
		}
	}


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
			// The inherited m_BundleName is cached only once it is non-empty, so a null or empty
			// result from the manifest leads to a fresh lookup on the next read.
			if (string.IsNullOrEmpty(m_BundleName))
			{
				m_BundleName = BELTEZASettings.instance.bundleManifest.GetBundleNameForCatalog(catalogName);
			}
			return m_BundleName;
		}
	}


	public override Boolean hasDownloadedContent
	{
		get
		{
			return HAS_DOWNLOADED_CONTENT;
		}
	}


	private static GameAccessCatalog m_Instance = null;


	public static GameAccessCatalog instance
	{
		get
		{
			// Stays null until OnEnable has run; if several objects are enabled, the last one
			// enabled wins.
			return m_Instance;
		}
	}


	protected virtual void OnEnable()
	{
		m_Instance = this;
		// Runs after m_Instance is set, so an override can already reach the instance.
		LinkFallbacks();
	}


	protected virtual void LinkFallbacks()
	{

	}
}
