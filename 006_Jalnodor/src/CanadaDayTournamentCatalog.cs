/*
 * Lists the downloadable textures for the CanadaDay tournament as static CatalogElement entries
 * and exposes them through the catalogs, catalogName, bundleName and hasDownloadedContent
 * overrides of ResourceCatalog. Each resource type string in ResourceTypes has two entries, one
 * tagged "HD" and one tagged "UD", each with its own asset path under the matching HD or UD
 * folder. OnEnable publishes the enabled object through the static instance property and then
 * calls LinkFallbacks. The bundle name is not stored here but looked up by catalog name in the
 * settings' bundle manifest on first read and then cached.
 */
using UnityEngine;
using BELTEZA.Catalogs;

[System.Serializable]
public class CanadaDayTournamentCatalog : ResourceCatalog
{
	#region Properties
	/// <summary>
	/// Returned by catalogName and used as the key for the bundle manifest lookup in bundleName, so
	/// changing it changes which bundle this catalog resolves to.
	/// </summary>
	public const string NAME = "CanadaDayTournament";
	/// <summary>
	/// Mirrors the literal returned by hasDownloadedContent; the property does not read this
	/// constant, so the two agree only while both are edited together.
	/// </summary>
	public const bool HAS_DOWNLOADED_CONTENT = true;
	#endregion

	#region Singleton
	/// <summary>
	/// Static, so it is shared by all instances: it stays null until some instance's OnEnable runs,
	/// and after that it holds whichever instance was enabled last.
	/// </summary>
	private static CanadaDayTournamentCatalog m_Instance;
	public static CanadaDayTournamentCatalog instance
	{
		get{ return m_Instance; }
	}
	#endregion

	#region Resource Catalog CatalogElements
	/// <summary>
	/// Each entry passes true, the resource type name (equal to a ResourceTypes constant), the "HD"
	/// or "UD" tag and the asset path, so every name appears twice, once per tag. The background
	/// entries use a .jpg path while all the others use .png.
	/// </summary>
	public static CatalogElement CanadaDayTournament_BG_HD = new CatalogElement(true, "CanadaDayTournament_BG", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CanadaDayTournament/HD/CanadaDayTournament_BG_HD.jpg");
	public static CatalogElement CanadaDayTournament_ButtonIcon_HD = new CatalogElement(true, "CanadaDayTournament_ButtonIcon", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CanadaDayTournament/HD/CanadaDayTournament_ButtonIcon_HD.png");
	public static CatalogElement CanadaDayTournament_GameMode_HD = new CatalogElement(true, "CanadaDayTournament_GameMode", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CanadaDayTournament/HD/CanadaDayTournament_GameMode_HD.png");
	public static CatalogElement CanadaDayTournament_Reward_CanadaDay00_Active_HD = new CatalogElement(true, "CanadaDayTournament_Reward_CanadaDay00_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CanadaDayTournament/HD/CanadaDayTournament_Reward_CanadaDay00_Active_HD.png");
	public static CatalogElement CanadaDayTournament_Reward_CanadaDay00_Inactive_HD = new CatalogElement(true, "CanadaDayTournament_Reward_CanadaDay00_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CanadaDayTournament/HD/CanadaDayTournament_Reward_CanadaDay00_Inactive_HD.png");
	public static CatalogElement CanadaDayTournament_Reward_CanadaDay00_Rewarded_HD = new CatalogElement(true, "CanadaDayTournament_Reward_CanadaDay00_Rewarded", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CanadaDayTournament/HD/CanadaDayTournament_Reward_CanadaDay00_Rewarded_HD.png");
	public static CatalogElement CanadaDayTournament_Reward_CanadaDay01_Active_HD = new CatalogElement(true, "CanadaDayTournament_Reward_CanadaDay01_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CanadaDayTournament/HD/CanadaDayTournament_Reward_CanadaDay01_Active_HD.png");
	public static CatalogElement CanadaDayTournament_Reward_CanadaDay01_Inactive_HD = new CatalogElement(true, "CanadaDayTournament_Reward_CanadaDay01_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CanadaDayTournament/HD/CanadaDayTournament_Reward_CanadaDay01_Inactive_HD.png");
	public static CatalogElement CanadaDayTournament_Reward_CanadaDay01_Rewarded_HD = new CatalogElement(true, "CanadaDayTournament_Reward_CanadaDay01_Rewarded", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CanadaDayTournament/HD/CanadaDayTournament_Reward_CanadaDay01_Rewarded_HD.png");
	/// <summary>
	/// The UD entries repeat the nine HD names in the same order, with paths in the UD folder
	/// instead of HD.
	/// </summary>
	public static CatalogElement CanadaDayTournament_BG_UD = new CatalogElement(true, "CanadaDayTournament_BG", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CanadaDayTournament/UD/CanadaDayTournament_BG_UD.jpg");
	public static CatalogElement CanadaDayTournament_ButtonIcon_UD = new CatalogElement(true, "CanadaDayTournament_ButtonIcon", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CanadaDayTournament/UD/CanadaDayTournament_ButtonIcon_UD.png");
	public static CatalogElement CanadaDayTournament_GameMode_UD = new CatalogElement(true, "CanadaDayTournament_GameMode", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CanadaDayTournament/UD/CanadaDayTournament_GameMode_UD.png");
	public static CatalogElement CanadaDayTournament_Reward_CanadaDay00_Active_UD = new CatalogElement(true, "CanadaDayTournament_Reward_CanadaDay00_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CanadaDayTournament/UD/CanadaDayTournament_Reward_CanadaDay00_Active_UD.png");
	public static CatalogElement CanadaDayTournament_Reward_CanadaDay00_Inactive_UD = new CatalogElement(true, "CanadaDayTournament_Reward_CanadaDay00_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CanadaDayTournament/UD/CanadaDayTournament_Reward_CanadaDay00_Inactive_UD.png");
	public static CatalogElement CanadaDayTournament_Reward_CanadaDay00_Rewarded_UD = new CatalogElement(true, "CanadaDayTournament_Reward_CanadaDay00_Rewarded", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CanadaDayTournament/UD/CanadaDayTournament_Reward_CanadaDay00_Rewarded_UD.png");
	public static CatalogElement CanadaDayTournament_Reward_CanadaDay01_Active_UD = new CatalogElement(true, "CanadaDayTournament_Reward_CanadaDay01_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CanadaDayTournament/UD/CanadaDayTournament_Reward_CanadaDay01_Active_UD.png");
	public static CatalogElement CanadaDayTournament_Reward_CanadaDay01_Inactive_UD = new CatalogElement(true, "CanadaDayTournament_Reward_CanadaDay01_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CanadaDayTournament/UD/CanadaDayTournament_Reward_CanadaDay01_Inactive_UD.png");
	public static CatalogElement CanadaDayTournament_Reward_CanadaDay01_Rewarded_UD = new CatalogElement(true, "CanadaDayTournament_Reward_CanadaDay01_Rewarded", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CanadaDayTournament/UD/CanadaDayTournament_Reward_CanadaDay01_Rewarded_UD.png");
	#endregion

	#region Resource Catalog Types
	/// <summary>
	/// String keys for the resource types; each constant other than NONE equals the name argument
	/// of one HD and one UD entry above, while NONE has no entry.
	/// </summary>
	public class ResourceTypes
	{
		public const string NONE = "NONE";
		public const string CanadaDayTournament_BG = "CanadaDayTournament_BG";
		public const string CanadaDayTournament_ButtonIcon = "CanadaDayTournament_ButtonIcon";
		public const string CanadaDayTournament_GameMode = "CanadaDayTournament_GameMode";
		public const string CanadaDayTournament_Reward_CanadaDay00_Active = "CanadaDayTournament_Reward_CanadaDay00_Active";
		public const string CanadaDayTournament_Reward_CanadaDay00_Inactive = "CanadaDayTournament_Reward_CanadaDay00_Inactive";
		public const string CanadaDayTournament_Reward_CanadaDay00_Rewarded = "CanadaDayTournament_Reward_CanadaDay00_Rewarded";
		public const string CanadaDayTournament_Reward_CanadaDay01_Active = "CanadaDayTournament_Reward_CanadaDay01_Active";
		public const string CanadaDayTournament_Reward_CanadaDay01_Inactive = "CanadaDayTournament_Reward_CanadaDay01_Inactive";
		public const string CanadaDayTournament_Reward_CanadaDay01_Rewarded = "CanadaDayTournament_Reward_CanadaDay01_Rewarded";
	}
	#endregion

	#region Monobehaviours
	protected virtual void OnEnable()
	{
		// Set before LinkFallbacks so that an override of LinkFallbacks can already read instance.
		m_Instance = this;
		LinkFallbacks();
	}
	#endregion

	#region ResourceCatalog Implementation
	/// <summary>
	/// Empty here; it is virtual so a subclass can add fallback links, and OnEnable calls it each
	/// time the object is enabled.
	/// </summary>
	protected virtual void LinkFallbacks()
	{

	}

	/// <summary>
	/// Static field initializers run in textual order, so this array must stay declared after the
	/// element fields; moved above them, it would be filled with nulls. It holds 18 entries: the
	/// nine HD entries followed by the nine UD entries.
	/// </summary>
	private static CatalogElement[] m_Catalogs = new CatalogElement[]{ CanadaDayTournament_BG_HD, CanadaDayTournament_ButtonIcon_HD, CanadaDayTournament_GameMode_HD, CanadaDayTournament_Reward_CanadaDay00_Active_HD, CanadaDayTournament_Reward_CanadaDay00_Inactive_HD, CanadaDayTournament_Reward_CanadaDay00_Rewarded_HD, CanadaDayTournament_Reward_CanadaDay01_Active_HD, CanadaDayTournament_Reward_CanadaDay01_Inactive_HD, CanadaDayTournament_Reward_CanadaDay01_Rewarded_HD, CanadaDayTournament_BG_UD, CanadaDayTournament_ButtonIcon_UD, CanadaDayTournament_GameMode_UD, CanadaDayTournament_Reward_CanadaDay00_Active_UD, CanadaDayTournament_Reward_CanadaDay00_Inactive_UD, CanadaDayTournament_Reward_CanadaDay00_Rewarded_UD, CanadaDayTournament_Reward_CanadaDay01_Active_UD, CanadaDayTournament_Reward_CanadaDay01_Inactive_UD, CanadaDayTournament_Reward_CanadaDay01_Rewarded_UD };
	public override CatalogElement[] catalogs
	{
		// Returns the shared static array itself, so a caller that writes into it changes the
		// catalog for every instance.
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
			// A null or empty result from the manifest fails this test again, so the lookup
			// repeats on the next read; only a non-empty name is reused.
			if(string.IsNullOrEmpty(m_BundleName))
			{
				// Needs BELTEZASettings.instance and its manifest to exist, so reading this before
				// settings are loaded throws.
				m_BundleName = BELTEZA.BELTEZASettings.instance.bundleManifest.GetBundleNameForCatalog(catalogName);
			}
			return m_BundleName;
		}
	}

	public override bool hasDownloadedContent
	{
		// Returns the literal true rather than reading HAS_DOWNLOADED_CONTENT.
		get{ return true; }
	}
	#endregion
}
