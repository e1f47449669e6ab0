/*
 * Describes the Green2Tournament reward images, with seven asset names each stored in an "HD" and
 * a "UD" variant. The variants are static CatalogElements that m_Catalogs collects into the array
 * returned by catalogs. OnEnable stores the enabled object for the static instance property and
 * then runs the LinkFallbacks hook. bundleName resolves the bundle for the catalog's name through
 * the settings' bundle manifest and caches the result.
 */
using BELTEZA;
using BELTEZA.Catalogs;
using UnityEngine;
using System;

[Serializable]
public class Green2TournamentCatalog : ResourceCatalog {
	/// <summary>
	/// Serves as both catalogName and the key bundleName hands to the bundle manifest.
	/// </summary>
	public const string NAME = "Green2Tournament";
	public const bool	HAS_DOWNLOADED_CONTENT = true;

	/// <summary>
	/// Null until OnEnable runs; after that, it holds the most recently enabled
	/// Green2TournamentCatalog.
	/// </summary>
	static Green2TournamentCatalog	m_Instance;

	public Green2TournamentCatalog()
	{
	}

	/// <summary>
	/// Builds each path as folder/tag/name_tag.png. For example,
	/// Green2Tournament_Reward_GreenFrame00_Active with "HD" ends in
	/// HD/Green2Tournament_Reward_GreenFrame00_Active_HD.png. GreenElite and GreenFrame00 each come
	/// in Active, Inactive and Rewarded forms; GreenFrame01 has only Active.
	/// </summary>
	public static CatalogElement	Green2Tournament_Reward_GreenElite_Active_HD = new CatalogElement(true,"Green2Tournament_Reward_GreenElite_Active","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Green2Tournament/HD/Green2Tournament_Reward_GreenElite_Active_HD.png");
	public static CatalogElement	Green2Tournament_Reward_GreenElite_Inactive_HD = new CatalogElement(true,"Green2Tournament_Reward_GreenElite_Inactive","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Green2Tournament/HD/Green2Tournament_Reward_GreenElite_Inactive_HD.png");
	public static CatalogElement	Green2Tournament_Reward_GreenElite_Rewarded_HD = new CatalogElement(true,"Green2Tournament_Reward_GreenElite_Rewarded","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Green2Tournament/HD/Green2Tournament_Reward_GreenElite_Rewarded_HD.png");
	public static CatalogElement	Green2Tournament_Reward_GreenFrame00_Active_HD = new CatalogElement(true,"Green2Tournament_Reward_GreenFrame00_Active","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Green2Tournament/HD/Green2Tournament_Reward_GreenFrame00_Active_HD.png");
	public static CatalogElement	Green2Tournament_Reward_GreenFrame00_Inactive_HD = new CatalogElement(true,"Green2Tournament_Reward_GreenFrame00_Inactive","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Green2Tournament/HD/Green2Tournament_Reward_GreenFrame00_Inactive_HD.png");
	public static CatalogElement	Green2Tournament_Reward_GreenFrame00_Rewarded_HD = new CatalogElement(true,"Green2Tournament_Reward_GreenFrame00_Rewarded","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Green2Tournament/HD/Green2Tournament_Reward_GreenFrame00_Rewarded_HD.png");
	public static CatalogElement	Green2Tournament_Reward_GreenFrame01_Active_HD = new CatalogElement(true,"Green2Tournament_Reward_GreenFrame01_Active","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Green2Tournament/HD/Green2Tournament_Reward_GreenFrame01_Active_HD.png");

	/// <summary>
	/// Repeats the seven HD names in the same order with the "UD" tag and UD-folder paths.
	/// </summary>
	public static CatalogElement	Green2Tournament_Reward_GreenElite_Active_UD = new CatalogElement(true,"Green2Tournament_Reward_GreenElite_Active","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Green2Tournament/UD/Green2Tournament_Reward_GreenElite_Active_UD.png");
	public static CatalogElement	Green2Tournament_Reward_GreenElite_Inactive_UD = new CatalogElement(true,"Green2Tournament_Reward_GreenElite_Inactive","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Green2Tournament/UD/Green2Tournament_Reward_GreenElite_Inactive_UD.png");
	public static CatalogElement	Green2Tournament_Reward_GreenElite_Rewarded_UD = new CatalogElement(true,"Green2Tournament_Reward_GreenElite_Rewarded","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Green2Tournament/UD/Green2Tournament_Reward_GreenElite_Rewarded_UD.png");
	public static CatalogElement	Green2Tournament_Reward_GreenFrame00_Active_UD = new CatalogElement(true,"Green2Tournament_Reward_GreenFrame00_Active","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Green2Tournament/UD/Green2Tournament_Reward_GreenFrame00_Active_UD.png");
	public static CatalogElement	Green2Tournament_Reward_GreenFrame00_Inactive_UD = new CatalogElement(true,"Green2Tournament_Reward_GreenFrame00_Inactive","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Green2Tournament/UD/Green2Tournament_Reward_GreenFrame00_Inactive_UD.png");
	public static CatalogElement	Green2Tournament_Reward_GreenFrame00_Rewarded_UD = new CatalogElement(true,"Green2Tournament_Reward_GreenFrame00_Rewarded","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Green2Tournament/UD/Green2Tournament_Reward_GreenFrame00_Rewarded_UD.png");
	public static CatalogElement	Green2Tournament_Reward_GreenFrame01_Active_UD = new CatalogElement(true,"Green2Tournament_Reward_GreenFrame01_Active","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Green2Tournament/UD/Green2Tournament_Reward_GreenFrame01_Active_UD.png");

	/// <summary>
	/// Must follow the element fields, because static initializers run in the order they appear and
	/// an earlier position would store nulls. Its 14 entries are the HD elements followed by the UD
	/// elements.
	/// </summary>
	static CatalogElement[]	m_Catalogs =
	{
		Green2Tournament_Reward_GreenElite_Active_HD, Green2Tournament_Reward_GreenElite_Inactive_HD, Green2Tournament_Reward_GreenElite_Rewarded_HD, Green2Tournament_Reward_GreenFrame00_Active_HD, Green2Tournament_Reward_GreenFrame00_Inactive_HD, Green2Tournament_Reward_GreenFrame00_Rewarded_HD, Green2Tournament_Reward_GreenFrame01_Active_HD, Green2Tournament_Reward_GreenElite_Active_UD, Green2Tournament_Reward_GreenElite_Inactive_UD, Green2Tournament_Reward_GreenElite_Rewarded_UD, Green2Tournament_Reward_GreenFrame00_Active_UD, Green2Tournament_Reward_GreenFrame00_Inactive_UD, Green2Tournament_Reward_GreenFrame00_Rewarded_UD, Green2Tournament_Reward_GreenFrame01_Active_UD
	};

	/// <summary>
	/// Uses `new` to hide the base property, so only references typed as Green2TournamentCatalog
	/// reach this one.
	/// </summary>
	public static new Green2TournamentCatalog instance { get { return m_Instance; } }

	/// <summary>
	/// Sets the instance before calling LinkFallbacks, so an override can rely on instance being
	/// set.
	/// </summary>
	protected virtual void OnEnable()
	{
		m_Instance = this;

		 LinkFallbacks();
	}

	/// <summary>
	/// An empty virtual hook for subclasses, called from OnEnable.
	/// </summary>
	protected virtual void LinkFallbacks()
	{
	}

	/// <summary>
	/// Has one constant per asset name, each matching the name argument shared by that name's HD
	/// and UD elements. NONE has no element.
	/// </summary>
	public class ResourceTypes
	{
		public const string NONE	= "NONE";

		public const string 	Green2Tournament_Reward_GreenElite_Active	= "Green2Tournament_Reward_GreenElite_Active";
		public const string 	Green2Tournament_Reward_GreenElite_Inactive	= "Green2Tournament_Reward_GreenElite_Inactive";
		public const string 	Green2Tournament_Reward_GreenElite_Rewarded	= "Green2Tournament_Reward_GreenElite_Rewarded";
		public const string 	Green2Tournament_Reward_GreenFrame00_Active	= "Green2Tournament_Reward_GreenFrame00_Active";
		public const string 	Green2Tournament_Reward_GreenFrame00_Inactive	= "Green2Tournament_Reward_GreenFrame00_Inactive";
		public const string 	Green2Tournament_Reward_GreenFrame00_Rewarded	= "Green2Tournament_Reward_GreenFrame00_Rewarded";
		public const string 	Green2Tournament_Reward_GreenFrame01_Active	= "Green2Tournament_Reward_GreenFrame01_Active";
	}

	/// <summary>
	/// Hands back the static array directly, so changes made by a caller are seen by every
	/// Green2TournamentCatalog.
	/// </summary>
	public override CatalogElement[] catalogs { get { return m_Catalogs; } }
	public override string catalogName { get { return NAME; } }
	/// <summary>
	/// Looks up the bundle name only while the cached value is null or empty. A non-empty result is
	/// kept, while an empty one causes a new lookup on the next read. BELTEZASettings.instance must
	/// exist before the first read.
	/// </summary>
	public override string bundleName { get { if(string.IsNullOrEmpty(m_BundleName)){ m_BundleName = BELTEZASettings.instance.bundleManifest.GetBundleNameForCatalog(catalogName); } return m_BundleName; } }
	/// <summary>
	/// Always true, taken from HAS_DOWNLOADED_CONTENT.
	/// </summary>
	public override bool hasDownloadedContent { get { return HAS_DOWNLOADED_CONTENT; } }
}
