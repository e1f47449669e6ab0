/*
 * Lists the Halloween textures as CatalogElement entries and hands them to the ResourceCatalog
 * machinery through its overrides. There are eighteen non-NONE ResourceTypes keys, and each one
 * has exactly one "HD" element and one "UD" element. That gives 36 entries, which m_Catalogs holds
 * with every HD entry ahead of every UD entry. The catalog's name, "Halloween", is returned by
 * catalogName and is also the key used when bundleName queries the bundle manifest. Enabling an
 * instance records it in a static field that the instance property returns, and then calls the
 * LinkFallbacks hook.
 */
using UnityEngine;
using BELTEZA;
using BELTEZA.Catalogs;
using System;

#region code

[Serializable]
public class HalloweenCatalog : ResourceCatalog
{
    /// <summary>
    /// Plain string keys whose values equal their constant names. NONE is the only key with no
    /// element below. Every other key is repeated verbatim as an element's second argument and
    /// inside both of its file paths, so a renamed key must be changed in all three places.
    /// </summary>
    public class ResourceTypes
    {
        public const string NONE = 	"NONE";
		public const string Halloween_ButtonIcon = 	"Halloween_ButtonIcon";
		public const string Halloween_GameModes = 	"Halloween_GameModes";
		/// <summary>
		/// The Spooky01 suffix is part of the key text and appears unchanged in the HD and UD file
		/// names.
		/// </summary>
		public const string Halloween_IAP_Icon_Spooky01 = 	"Halloween_IAP_Icon_Spooky01";
		public const string Halloween_InGame_BG = 	"Halloween_InGame_BG";
		/// <summary>
		/// The spelling of MisteryIcon stands as written here because the element arguments and
		/// texture paths use the same text. Correcting it in one place only would make the key and
		/// its files disagree.
		/// </summary>
		public const string Halloween_MisteryIcon_Active = 	"Halloween_MisteryIcon_Active";
		public const string Halloween_MisteryIcon_Disabled = 	"Halloween_MisteryIcon_Disabled";
		/// <summary>
		/// Reward keys come in Active, Inactive and Rewarded triples for the indices 00, 01 and 02,
		/// which gives nine reward keys in all.
		/// </summary>
		public const string Halloween_Reward_Halloween00_Active = 	"Halloween_Reward_Halloween00_Active";
		public const string Halloween_Reward_Halloween00_Inactive = 	"Halloween_Reward_Halloween00_Inactive";
		public const string Halloween_Reward_Halloween00_Rewarded = 	"Halloween_Reward_Halloween00_Rewarded";
		public const string Halloween_Reward_Halloween01_Active = 	"Halloween_Reward_Halloween01_Active";
		public const string Halloween_Reward_Halloween01_Inactive = 	"Halloween_Reward_Halloween01_Inactive";
		public const string Halloween_Reward_Halloween01_Rewarded = 	"Halloween_Reward_Halloween01_Rewarded";
		public const string Halloween_Reward_Halloween02_Active = 	"Halloween_Reward_Halloween02_Active";
		public const string Halloween_Reward_Halloween02_Inactive = 	"Halloween_Reward_Halloween02_Inactive";
		public const string Halloween_Reward_Halloween02_Rewarded = 	"Halloween_Reward_Halloween02_Rewarded";
		/// <summary>
		/// The three Tier keys close the list, and their elements and array entries sit last in
		/// each variant block.
		/// </summary>
		public const string Halloween_Tier1 = 	"Halloween_Tier1";
		public const string Halloween_Tier2 = 	"Halloween_Tier2";
		public const string Halloween_Tier3 = 	"Halloween_Tier3";
    }

    /// <summary>
    /// NAME is what catalogName returns and so what the bundle manifest is queried with. The folder
    /// name in each path is a separate literal, so changing NAME does not move any texture path.
    /// </summary>
    public const string NAME = "Halloween";
    /// <summary>
    /// Nothing in this class reads this constant. hasDownloadedContent returns its own literal
    /// instead.
    /// </summary>
    public const bool HAS_DOWNLOADED_CONTENT = true;
			
	/// <summary>
	/// The HD block has eighteen elements. For example, the key Halloween_Tier1 with variant "HD"
	/// maps to the path Asset Bundles/Halloween/HD/Halloween_Tier1_HD.png, following the pattern
	/// &lt;NAME&gt;/&lt;variant&gt;/&lt;key&gt;_&lt;variant&gt;.png.
	/// </summary>
	public static CatalogElement Halloween_ButtonIcon_HD = new CatalogElement(true, "Halloween_ButtonIcon", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Halloween/HD/Halloween_ButtonIcon_HD.png");
	public static CatalogElement Halloween_GameModes_HD = new CatalogElement(true, "Halloween_GameModes", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Halloween/HD/Halloween_GameModes_HD.png");
	public static CatalogElement Halloween_IAP_Icon_Spooky01_HD = new CatalogElement(true, "Halloween_IAP_Icon_Spooky01", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Halloween/HD/Halloween_IAP_Icon_Spooky01_HD.png");
	public static CatalogElement Halloween_InGame_BG_HD = new CatalogElement(true, "Halloween_InGame_BG", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Halloween/HD/Halloween_InGame_BG_HD.png");
	public static CatalogElement Halloween_MisteryIcon_Active_HD = new CatalogElement(true, "Halloween_MisteryIcon_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Halloween/HD/Halloween_MisteryIcon_Active_HD.png");
	public static CatalogElement Halloween_MisteryIcon_Disabled_HD = new CatalogElement(true, "Halloween_MisteryIcon_Disabled", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Halloween/HD/Halloween_MisteryIcon_Disabled_HD.png");
	public static CatalogElement Halloween_Reward_Halloween00_Active_HD = new CatalogElement(true, "Halloween_Reward_Halloween00_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Halloween/HD/Halloween_Reward_Halloween00_Active_HD.png");
	public static CatalogElement Halloween_Reward_Halloween00_Inactive_HD = new CatalogElement(true, "Halloween_Reward_Halloween00_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Halloween/HD/Halloween_Reward_Halloween00_Inactive_HD.png");
	public static CatalogElement Halloween_Reward_Halloween00_Rewarded_HD = new CatalogElement(true, "Halloween_Reward_Halloween00_Rewarded", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Halloween/HD/Halloween_Reward_Halloween00_Rewarded_HD.png");
	public static CatalogElement Halloween_Reward_Halloween01_Active_HD = new CatalogElement(true, "Halloween_Reward_Halloween01_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Halloween/HD/Halloween_Reward_Halloween01_Active_HD.png");
	public static CatalogElement Halloween_Reward_Halloween01_Inactive_HD = new CatalogElement(true, "Halloween_Reward_Halloween01_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Halloween/HD/Halloween_Reward_Halloween01_Inactive_HD.png");
	public static CatalogElement Halloween_Reward_Halloween01_Rewarded_HD = new CatalogElement(true, "Halloween_Reward_Halloween01_Rewarded", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Halloween/HD/Halloween_Reward_Halloween01_Rewarded_HD.png");
	public static CatalogElement Halloween_Reward_Halloween02_Active_HD = new CatalogElement(true, "Halloween_Reward_Halloween02_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Halloween/HD/Halloween_Reward_Halloween02_Active_HD.png");
	public static CatalogElement Halloween_Reward_Halloween02_Inactive_HD = new CatalogElement(true, "Halloween_Reward_Halloween02_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Halloween/HD/Halloween_Reward_Halloween02_Inactive_HD.png");
	public static CatalogElement Halloween_Reward_Halloween02_Rewarded_HD = new CatalogElement(true, "Halloween_Reward_Halloween02_Rewarded", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Halloween/HD/Halloween_Reward_Halloween02_Rewarded_HD.png");
	public static CatalogElement Halloween_Tier1_HD = new CatalogElement(true, "Halloween_Tier1", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Halloween/HD/Halloween_Tier1_HD.png");
	public static CatalogElement Halloween_Tier2_HD = new CatalogElement(true, "Halloween_Tier2", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Halloween/HD/Halloween_Tier2_HD.png");
	public static CatalogElement Halloween_Tier3_HD = new CatalogElement(true, "Halloween_Tier3", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Halloween/HD/Halloween_Tier3_HD.png");
	/// <summary>
	/// The UD block mirrors the HD block key for key and in the same order. Only the variant
	/// argument, the folder and the file suffix change.
	/// </summary>
	public static CatalogElement Halloween_ButtonIcon_UD = new CatalogElement(true, "Halloween_ButtonIcon", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Halloween/UD/Halloween_ButtonIcon_UD.png");
	public static CatalogElement Halloween_GameModes_UD = new CatalogElement(true, "Halloween_GameModes", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Halloween/UD/Halloween_GameModes_UD.png");
	public static CatalogElement Halloween_IAP_Icon_Spooky01_UD = new CatalogElement(true, "Halloween_IAP_Icon_Spooky01", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Halloween/UD/Halloween_IAP_Icon_Spooky01_UD.png");
	public static CatalogElement Halloween_InGame_BG_UD = new CatalogElement(true, "Halloween_InGame_BG", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Halloween/UD/Halloween_InGame_BG_UD.png");
	public static CatalogElement Halloween_MisteryIcon_Active_UD = new CatalogElement(true, "Halloween_MisteryIcon_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Halloween/UD/Halloween_MisteryIcon_Active_UD.png");
	public static CatalogElement Halloween_MisteryIcon_Disabled_UD = new CatalogElement(true, "Halloween_MisteryIcon_Disabled", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Halloween/UD/Halloween_MisteryIcon_Disabled_UD.png");
	public static CatalogElement Halloween_Reward_Halloween00_Active_UD = new CatalogElement(true, "Halloween_Reward_Halloween00_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Halloween/UD/Halloween_Reward_Halloween00_Active_UD.png");
	public static CatalogElement Halloween_Reward_Halloween00_Inactive_UD = new CatalogElement(true, "Halloween_Reward_Halloween00_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Halloween/UD/Halloween_Reward_Halloween00_Inactive_UD.png");
	public static CatalogElement Halloween_Reward_Halloween00_Rewarded_UD = new CatalogElement(true, "Halloween_Reward_Halloween00_Rewarded", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Halloween/UD/Halloween_Reward_Halloween00_Rewarded_UD.png");
	public static CatalogElement Halloween_Reward_Halloween01_Active_UD = new CatalogElement(true, "Halloween_Reward_Halloween01_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Halloween/UD/Halloween_Reward_Halloween01_Active_UD.png");
	public static CatalogElement Halloween_Reward_Halloween01_Inactive_UD = new CatalogElement(true, "Halloween_Reward_Halloween01_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Halloween/UD/Halloween_Reward_Halloween01_Inactive_UD.png");
	public static CatalogElement Halloween_Reward_Halloween01_Rewarded_UD = new CatalogElement(true, "Halloween_Reward_Halloween01_Rewarded", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Halloween/UD/Halloween_Reward_Halloween01_Rewarded_UD.png");
	public static CatalogElement Halloween_Reward_Halloween02_Active_UD = new CatalogElement(true, "Halloween_Reward_Halloween02_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Halloween/UD/Halloween_Reward_Halloween02_Active_UD.png");
	public static CatalogElement Halloween_Reward_Halloween02_Inactive_UD = new CatalogElement(true, "Halloween_Reward_Halloween02_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Halloween/UD/Halloween_Reward_Halloween02_Inactive_UD.png");
	public static CatalogElement Halloween_Reward_Halloween02_Rewarded_UD = new CatalogElement(true, "Halloween_Reward_Halloween02_Rewarded", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Halloween/UD/Halloween_Reward_Halloween02_Rewarded_UD.png");
	public static CatalogElement Halloween_Tier1_UD = new CatalogElement(true, "Halloween_Tier1", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Halloween/UD/Halloween_Tier1_UD.png");
	public static CatalogElement Halloween_Tier2_UD = new CatalogElement(true, "Halloween_Tier2", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Halloween/UD/Halloween_Tier2_UD.png");
	public static CatalogElement Halloween_Tier3_UD = new CatalogElement(true, "Halloween_Tier3", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Halloween/UD/Halloween_Tier3_UD.png");

	/// <summary>
	/// Static field initializers run in textual order, so this array must stay below the 36 fields
	/// it lists or those slots would be null. The entry at index i and the entry at index i + 18
	/// share a key. For example, index 15 is Halloween_Tier1_HD and index 33 is Halloween_Tier1_UD.
	/// </summary>
	static CatalogElement[] m_Catalogs = {
		Halloween_ButtonIcon_HD,
		Halloween_GameModes_HD,
		Halloween_IAP_Icon_Spooky01_HD,
		Halloween_InGame_BG_HD,
		Halloween_MisteryIcon_Active_HD,
		Halloween_MisteryIcon_Disabled_HD,
		Halloween_Reward_Halloween00_Active_HD,
		Halloween_Reward_Halloween00_Inactive_HD,
		Halloween_Reward_Halloween00_Rewarded_HD,
		Halloween_Reward_Halloween01_Active_HD,
		Halloween_Reward_Halloween01_Inactive_HD,
		Halloween_Reward_Halloween01_Rewarded_HD,
		Halloween_Reward_Halloween02_Active_HD,
		Halloween_Reward_Halloween02_Inactive_HD,
		Halloween_Reward_Halloween02_Rewarded_HD,
		Halloween_Tier1_HD,
		Halloween_Tier2_HD,
		Halloween_Tier3_HD,
		Halloween_ButtonIcon_UD,
		Halloween_GameModes_UD,
		Halloween_IAP_Icon_Spooky01_UD,
		Halloween_InGame_BG_UD,
		Halloween_MisteryIcon_Active_UD,
		Halloween_MisteryIcon_Disabled_UD,
		Halloween_Reward_Halloween00_Active_UD,
		Halloween_Reward_Halloween00_Inactive_UD,
		Halloween_Reward_Halloween00_Rewarded_UD,
		Halloween_Reward_Halloween01_Active_UD,
		Halloween_Reward_Halloween01_Inactive_UD,
		Halloween_Reward_Halloween01_Rewarded_UD,
		Halloween_Reward_Halloween02_Active_UD,
		Halloween_Reward_Halloween02_Inactive_UD,
		Halloween_Reward_Halloween02_Rewarded_UD,
		Halloween_Tier1_UD,
		Halloween_Tier2_UD,
		Halloween_Tier3_UD,
	};

    /// <summary>
    /// Static and shared by every HalloweenCatalog, this field stays null until some instance runs
    /// OnEnable.
    /// </summary>
    static HalloweenCatalog m_Instance;

    /// <summary>
    /// Returns whatever the last OnEnable stored, with no lazy lookup. Callers reading it before
    /// any instance is enabled get null.
    /// </summary>
    public static HalloweenCatalog instance 
    {
        get 
        {
			return m_Instance;
        }
    }

    protected virtual void OnEnable()
    {
        // The static reference is assigned before LinkFallbacks is called, so an override of that
        // hook can already use instance. A second enabled instance overwrites the first.
        m_Instance = this;
        LinkFallbacks();
    }

    /// <summary>
    /// This is an empty virtual hook. Subclasses can override it, and it runs on every OnEnable
    /// after instance is set.
    /// </summary>
    protected virtual void LinkFallbacks()
    {

    }	

    public override CatalogElement[] catalogs
    {
        get
        {
            // Returns the same static array to every caller and from every instance, so a change
            // made through one reference is seen by all of them.
            return m_Catalogs;
        }
    }

    public override string catalogName
    {
        get
        {
            // Returns NAME, "Halloween". The bundleName lookup below uses this value as its key.
            return NAME;
        }
    }

    /// <summary>
    /// The first read goes to BELTEZASettings.instance, so it needs the settings and their manifest to
    /// be loaded by then. Only a non-empty answer is cached; an empty one leads to a fresh query on
    /// the next read.
    /// </summary>
    public override string bundleName
    {
        get
        {
            // The manifest is asked for the bundle registered under "Halloween", and the answer is
            // stored in the inherited m_BundleName.
            if (string.IsNullOrEmpty(m_BundleName))
                m_BundleName = BELTEZASettings.instance.bundleManifest.GetBundleNameForCatalog(catalogName);

            return m_BundleName;
        }
    }

    public override bool hasDownloadedContent
    {
        get
        {
            // This is a literal true and is independent of HAS_DOWNLOADED_CONTENT, so the two have
            // to be kept in step by hand.
            return true;
        }
    }
}

#endregion
