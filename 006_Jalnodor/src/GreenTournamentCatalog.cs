/*
 * Lists the GreenTournament textures as CatalogElement entries and exposes them through the
 * ResourceCatalog overrides. Each of the four non-NONE ResourceTypes keys appears twice, once with
 * "HD" and once with "UD", which gives the eight entries of m_Catalogs. The enabled instance
 * stores itself in a static field, and the instance property returns that field. bundleName asks
 * the bundle manifest for its name on the first read and keeps a non-empty answer.
 */
using UnityEngine;
using BELTEZA;
using BELTEZA.Catalogs;
using System;

#region code

[Serializable]
public class GreenTournamentCatalog : ResourceCatalog
{
    /// <summary>
    /// String keys for this catalog. Every value equals its constant's name, and each key except
    /// NONE is the second argument of one HD element and one UD element below.
    /// </summary>
    public class ResourceTypes
    {
        public const string NONE = 	"NONE";
		public const string GreenTournament_Reward_GreenFrame00_Active = 	"GreenTournament_Reward_GreenFrame00_Active";
		public const string GreenTournament_Reward_GreenFrame00_Inactive = 	"GreenTournament_Reward_GreenFrame00_Inactive";
		public const string GreenTournament_Reward_GreenFrame00_Rewarded = 	"GreenTournament_Reward_GreenFrame00_Rewarded";
		public const string GreenTournament_Reward_GreenFrame01_Active = 	"GreenTournament_Reward_GreenFrame01_Active";
    }

    public const string NAME = "GreenTournament";
    public const bool HAS_DOWNLOADED_CONTENT = true;
			
	/// <summary>
	/// Each path follows Asset
	/// Bundles/GreenTournament/&lt;variant&gt;/&lt;key&gt;_&lt;variant&gt;.png, so adding a key
	/// needs both an HD line and a UD line.
	/// </summary>
	public static CatalogElement GreenTournament_Reward_GreenFrame00_Active_HD = new CatalogElement(true, "GreenTournament_Reward_GreenFrame00_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/GreenTournament/HD/GreenTournament_Reward_GreenFrame00_Active_HD.png");
	public static CatalogElement GreenTournament_Reward_GreenFrame00_Inactive_HD = new CatalogElement(true, "GreenTournament_Reward_GreenFrame00_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/GreenTournament/HD/GreenTournament_Reward_GreenFrame00_Inactive_HD.png");
	public static CatalogElement GreenTournament_Reward_GreenFrame00_Rewarded_HD = new CatalogElement(true, "GreenTournament_Reward_GreenFrame00_Rewarded", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/GreenTournament/HD/GreenTournament_Reward_GreenFrame00_Rewarded_HD.png");
	public static CatalogElement GreenTournament_Reward_GreenFrame01_Active_HD = new CatalogElement(true, "GreenTournament_Reward_GreenFrame01_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/GreenTournament/HD/GreenTournament_Reward_GreenFrame01_Active_HD.png");
	public static CatalogElement GreenTournament_Reward_GreenFrame00_Active_UD = new CatalogElement(true, "GreenTournament_Reward_GreenFrame00_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/GreenTournament/UD/GreenTournament_Reward_GreenFrame00_Active_UD.png");
	public static CatalogElement GreenTournament_Reward_GreenFrame00_Inactive_UD = new CatalogElement(true, "GreenTournament_Reward_GreenFrame00_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/GreenTournament/UD/GreenTournament_Reward_GreenFrame00_Inactive_UD.png");
	public static CatalogElement GreenTournament_Reward_GreenFrame00_Rewarded_UD = new CatalogElement(true, "GreenTournament_Reward_GreenFrame00_Rewarded", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/GreenTournament/UD/GreenTournament_Reward_GreenFrame00_Rewarded_UD.png");
	public static CatalogElement GreenTournament_Reward_GreenFrame01_Active_UD = new CatalogElement(true, "GreenTournament_Reward_GreenFrame01_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/GreenTournament/UD/GreenTournament_Reward_GreenFrame01_Active_UD.png");

	/// <summary>
	/// Static initializers run in textual order, so this array must stay below the element fields
	/// it lists or it would hold nulls. All HD entries come first, then the UD entries in the same
	/// key order.
	/// </summary>
	static CatalogElement[] m_Catalogs = {
		GreenTournament_Reward_GreenFrame00_Active_HD,
		GreenTournament_Reward_GreenFrame00_Inactive_HD,
		GreenTournament_Reward_GreenFrame00_Rewarded_HD,
		GreenTournament_Reward_GreenFrame01_Active_HD,
		GreenTournament_Reward_GreenFrame00_Active_UD,
		GreenTournament_Reward_GreenFrame00_Inactive_UD,
		GreenTournament_Reward_GreenFrame00_Rewarded_UD,
		GreenTournament_Reward_GreenFrame01_Active_UD,
	};

    static GreenTournamentCatalog m_Instance;

    public static GreenTournamentCatalog instance 
    {
        get 
        {
			return m_Instance;
        }
    }

    protected virtual void OnEnable()
    {
        // The static reference is set before LinkFallbacks runs, so an override can already reach
        // instance. An object enabled later replaces it.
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
            return NAME;
        }
    }

    public override string bundleName
    {
        get
        {
            // The result is cached in the inherited m_BundleName once a lookup returns a non-empty
            // name. The lookup is keyed by catalogName, which here is "GreenTournament".
            if (string.IsNullOrEmpty(m_BundleName))
                m_BundleName = BELTEZASettings.instance.bundleManifest.GetBundleNameForCatalog(catalogName);

            return m_BundleName;
        }
    }

    public override bool hasDownloadedContent
    {
        get
        {
            // Returns the literal true and does not read HAS_DOWNLOADED_CONTENT, so changing the
            // constant alone leaves this property as it is.
            return true;
        }
    }
}

#endregion
