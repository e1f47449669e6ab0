/*
 * Describes one asset catalog named "Tournament": twenty texture ids, each registered twice as a
 * CatalogElement, once under "HD" and once under "UD", with its own asset path. The static
 * elements are gathered into one array that the catalogs property hands to the ResourceCatalog
 * base, while catalogName, bundleName and hasDownloadedContent report the catalog's identity to
 * it. When an instance is enabled it records itself as the static instance and then runs
 * LinkFallbacks. The bundle name is resolved on first read through the bundle manifest of
 * BELTEZASettings, keyed by the catalog name, so that settings object must exist by then.
 */
using UnityEngine;
using BELTEZA.Catalogs;
using System.Runtime.CompilerServices;

/// <summary>
/// Static fields are not serialized by Unity, so the element table below is rebuilt from code each
/// time the type loads rather than stored with the object.
/// </summary>
[System.Serializable]
public class TournamentCatalog : ResourceCatalog
{
    /// <summary>
    /// Declared with new, so it hides any inherited member of the same name: code that reaches
    /// ResourceTypes through TournamentCatalog sees these ids. Each constant's value matches,
    /// character for character, the id given to the two CatalogElements for that texture, so these
    /// constants can be passed wherever an element id is compared.
    /// </summary>
    public new class ResourceTypes
    {
        /// <summary>
        /// NONE has no CatalogElement behind it, so it is the one id here that matches no entry in
        /// the catalogs array.
        /// </summary>
        public const string NONE = "NONE";
		/// <summary>
		/// The ids follow the same order as the HD block, the UD block and m_Catalogs, with
		/// SilverCup last rather than in alphabetical place; keeping the four lists aligned makes
		/// it easy to check that a new id also got both elements.
		/// </summary>
		public const string Tournament_BronzeCup = "Tournament_BronzeCup";
		public const string Tournament_GoldCup = "Tournament_GoldCup";
		public const string Tournament_HowToPlay = "Tournament_HowToPlay";
		public const string Tournament_PersonalGoalBG = "Tournament_PersonalGoalBG";
		public const string Tournament_ProgressMask = "Tournament_ProgressMask";
		public const string Tournament_Reward_Coins50 = "Tournament_Reward_Coins50";
		public const string Tournament_Reward_Coins100 = "Tournament_Reward_Coins100";
		public const string Tournament_Reward_Coins150_Active = "Tournament_Reward_Coins150_Active";
		public const string Tournament_Reward_Coins150_Inactive = "Tournament_Reward_Coins150_Inactive";
		public const string Tournament_Reward_Coins150_Rewarded = "Tournament_Reward_Coins150_Rewarded";
		public const string Tournament_Reward_Coins300_Active = "Tournament_Reward_Coins300_Active";
		public const string Tournament_Reward_Coins300_Inactive = "Tournament_Reward_Coins300_Inactive";
		public const string Tournament_Reward_Coins300_Rewarded = "Tournament_Reward_Coins300_Rewarded";
		public const string Tournament_Reward_Gift_Active = "Tournament_Reward_Gift_Active";
		public const string Tournament_Reward_Gift_Inactive = "Tournament_Reward_Gift_Inactive";
		public const string Tournament_Reward_HelpPowerup2_Active = "Tournament_Reward_HelpPowerup2_Active";
		public const string Tournament_Reward_HelpPowerup2_Inactive = "Tournament_Reward_HelpPowerup2_Inactive";
		public const string Tournament_Reward_HelpPowerup2_Rewarded = "Tournament_Reward_HelpPowerup2_Rewarded";
		public const string Tournament_Reward_TimePowerup2_Active = "Tournament_Reward_TimePowerup2_Active";
		public const string Tournament_SilverCup = "Tournament_SilverCup";
    }

    /// <summary>
    /// Returned by catalogName and so also the key sent to the bundle manifest when bundleName is
    /// first resolved; renaming it changes which bundle is found.
    /// </summary>
    public const string NAME = "Tournament";
    /// <summary>
    /// hasDownloadedContent returns a literal true instead of reading this constant, so changing
    /// the constant alone leaves that property's answer unchanged.
    /// </summary>
    public const bool HAS_DOWNLOADED_CONTENT = true;

    /// <summary>
    /// Every element passes true, the resource id, the variant string and an asset path. The path
    /// is the catalog folder, then the variant folder, then a file named id_variant.png; for
    /// example Tournament_BronzeCup with "HD" gives Tournament/HD/Tournament_BronzeCup_HD.png.
    /// These fields are public and not readonly, so reassigning one after type initialization
    /// changes the field but not the object already stored in m_Catalogs.
    /// </summary>
    public static CatalogElement Tournament_BronzeCup_HD = new CatalogElement(
		    true,
		    "Tournament_BronzeCup",
		    "HD",
		    "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Tournament/HD/Tournament_BronzeCup_HD.png"
	    );

    public static CatalogElement Tournament_GoldCup_HD = new CatalogElement(
		    true,
		    "Tournament_GoldCup",
		    "HD",
		    "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Tournament/HD/Tournament_GoldCup_HD.png"
	    );

    public static CatalogElement Tournament_HowToPlay_HD = new CatalogElement(
		    true,
		    "Tournament_HowToPlay",
		    "HD",
		    "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Tournament/HD/Tournament_HowToPlay_HD.png"
	    );

    public static CatalogElement Tournament_PersonalGoalBG_HD = new CatalogElement(
		    true,
		    "Tournament_PersonalGoalBG",
		    "HD",
		    "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Tournament/HD/Tournament_PersonalGoalBG_HD.png"
	    );

    public static CatalogElement Tournament_ProgressMask_HD = new CatalogElement(
		    true,
		    "Tournament_ProgressMask",
		    "HD",
		    "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Tournament/HD/Tournament_ProgressMask_HD.png"
	    );

    /// <summary>
    /// Coins50 is placed before Coins100 here and in every list, ordered by amount; a plain string
    /// sort would put Coins50 after Coins300.
    /// </summary>
    public static CatalogElement Tournament_Reward_Coins50_HD = new CatalogElement(
		    true,
		    "Tournament_Reward_Coins50",
		    "HD",
		    "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Tournament/HD/Tournament_Reward_Coins50_HD.png"
	    );

    public static CatalogElement Tournament_Reward_Coins100_HD = new CatalogElement(
		    true,
		    "Tournament_Reward_Coins100",
		    "HD",
		    "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Tournament/HD/Tournament_Reward_Coins100_HD.png"
	    );

    public static CatalogElement Tournament_Reward_Coins150_Active_HD = new CatalogElement(
		    true,
		    "Tournament_Reward_Coins150_Active",
		    "HD",
		    "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Tournament/HD/Tournament_Reward_Coins150_Active_HD.png"
	    );

    public static CatalogElement Tournament_Reward_Coins150_Inactive_HD = new CatalogElement(
		    true,
		    "Tournament_Reward_Coins150_Inactive",
		    "HD",
		    "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Tournament/HD/Tournament_Reward_Coins150_Inactive_HD.png"
	    );

    public static CatalogElement Tournament_Reward_Coins150_Rewarded_HD = new CatalogElement(
		    true,
		    "Tournament_Reward_Coins150_Rewarded",
		    "HD",
		    "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Tournament/HD/Tournament_Reward_Coins150_Rewarded_HD.png"
	    );

    public static CatalogElement Tournament_Reward_Coins300_Active_HD = new CatalogElement(
		    true,
		    "Tournament_Reward_Coins300_Active",
		    "HD",
		    "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Tournament/HD/Tournament_Reward_Coins300_Active_HD.png"
	    );

    public static CatalogElement Tournament_Reward_Coins300_Inactive_HD = new CatalogElement(
		    true,
		    "Tournament_Reward_Coins300_Inactive",
		    "HD",
		    "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Tournament/HD/Tournament_Reward_Coins300_Inactive_HD.png"
	    );

    public static CatalogElement Tournament_Reward_Coins300_Rewarded_HD = new CatalogElement(
		    true,
		    "Tournament_Reward_Coins300_Rewarded",
		    "HD",
		    "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Tournament/HD/Tournament_Reward_Coins300_Rewarded_HD.png"
	    );

    public static CatalogElement Tournament_Reward_Gift_Active_HD = new CatalogElement(
		    true,
		    "Tournament_Reward_Gift_Active",
		    "HD",
		    "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Tournament/HD/Tournament_Reward_Gift_Active_HD.png"
	    );

    public static CatalogElement Tournament_Reward_Gift_Inactive_HD = new CatalogElement(
		    true,
		    "Tournament_Reward_Gift_Inactive",
		    "HD",
		    "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Tournament/HD/Tournament_Reward_Gift_Inactive_HD.png"
	    );

    public static CatalogElement Tournament_Reward_HelpPowerup2_Active_HD = new CatalogElement(
		    true,
		    "Tournament_Reward_HelpPowerup2_Active",
		    "HD",
		    "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Tournament/HD/Tournament_Reward_HelpPowerup2_Active_HD.png"
	    );

    public static CatalogElement Tournament_Reward_HelpPowerup2_Inactive_HD = new CatalogElement(
		    true,
		    "Tournament_Reward_HelpPowerup2_Inactive",
		    "HD",
		    "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Tournament/HD/Tournament_Reward_HelpPowerup2_Inactive_HD.png"
	    );

    public static CatalogElement Tournament_Reward_HelpPowerup2_Rewarded_HD = new CatalogElement(
		    true,
		    "Tournament_Reward_HelpPowerup2_Rewarded",
		    "HD",
		    "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Tournament/HD/Tournament_Reward_HelpPowerup2_Rewarded_HD.png"
	    );

    /// <summary>
    /// TimePowerup2 has only an Active element in each variant, and Gift has no Rewarded one, while
    /// HelpPowerup2 and the two larger coin rewards have Active, Inactive and Rewarded states.
    /// </summary>
    public static CatalogElement Tournament_Reward_TimePowerup2_Active_HD = new CatalogElement(
		    true,
		    "Tournament_Reward_TimePowerup2_Active",
		    "HD",
		    "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Tournament/HD/Tournament_Reward_TimePowerup2_Active_HD.png"
	    );

    public static CatalogElement Tournament_SilverCup_HD = new CatalogElement(
		    true,
		    "Tournament_SilverCup",
		    "HD",
		    "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Tournament/HD/Tournament_SilverCup_HD.png"
	    );

    /// <summary>
    /// The UD block repeats the twenty HD ids in the same order, changing only the variant string
    /// and the folder and suffix in the path; each id in ResourceTypes other than NONE appears
    /// exactly once in each block.
    /// </summary>
    public static CatalogElement Tournament_BronzeCup_UD = new CatalogElement(
		    true,
		    "Tournament_BronzeCup",
		    "UD",
		    "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Tournament/UD/Tournament_BronzeCup_UD.png"
	    );

    public static CatalogElement Tournament_GoldCup_UD = new CatalogElement(
		    true,
		    "Tournament_GoldCup",
		    "UD",
		    "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Tournament/UD/Tournament_GoldCup_UD.png"
	    );

    public static CatalogElement Tournament_HowToPlay_UD = new CatalogElement(
		    true,
		    "Tournament_HowToPlay",
		    "UD",
		    "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Tournament/UD/Tournament_HowToPlay_UD.png"
	    );

    public static CatalogElement Tournament_PersonalGoalBG_UD = new CatalogElement(
		    true,
		    "Tournament_PersonalGoalBG",
		    "UD",
		    "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Tournament/UD/Tournament_PersonalGoalBG_UD.png"
	    );

    public static CatalogElement Tournament_ProgressMask_UD = new CatalogElement(
		    true,
		    "Tournament_ProgressMask",
		    "UD",
		    "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Tournament/UD/Tournament_ProgressMask_UD.png"
	    );

    public static CatalogElement Tournament_Reward_Coins50_UD = new CatalogElement(
		    true,
		    "Tournament_Reward_Coins50",
		    "UD",
		    "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Tournament/UD/Tournament_Reward_Coins50_UD.png"
	    );

    public static CatalogElement Tournament_Reward_Coins100_UD = new CatalogElement(
		    true,
		    "Tournament_Reward_Coins100",
		    "UD",
		    "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Tournament/UD/Tournament_Reward_Coins100_UD.png"
	    );

    public static CatalogElement Tournament_Reward_Coins150_Active_UD = new CatalogElement(
		    true,
		    "Tournament_Reward_Coins150_Active",
		    "UD",
		    "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Tournament/UD/Tournament_Reward_Coins150_Active_UD.png"
	    );

    public static CatalogElement Tournament_Reward_Coins150_Inactive_UD = new CatalogElement(
		    true,
		    "Tournament_Reward_Coins150_Inactive",
		    "UD",
		    "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Tournament/UD/Tournament_Reward_Coins150_Inactive_UD.png"
	    );

    public static CatalogElement Tournament_Reward_Coins150_Rewarded_UD = new CatalogElement(
		    true,
		    "Tournament_Reward_Coins150_Rewarded",
		    "UD",
		    "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Tournament/UD/Tournament_Reward_Coins150_Rewarded_UD.png"
	    );

    public static CatalogElement Tournament_Reward_Coins300_Active_UD = new CatalogElement(
		    true,
		    "Tournament_Reward_Coins300_Active",
		    "UD",
		    "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Tournament/UD/Tournament_Reward_Coins300_Active_UD.png"
	    );

    public static CatalogElement Tournament_Reward_Coins300_Inactive_UD = new CatalogElement(
		    true,
		    "Tournament_Reward_Coins300_Inactive",
		    "UD",
		    "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Tournament/UD/Tournament_Reward_Coins300_Inactive_UD.png"
	    );

    public static CatalogElement Tournament_Reward_Coins300_Rewarded_UD = new CatalogElement(
		    true,
		    "Tournament_Reward_Coins300_Rewarded",
		    "UD",
		    "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Tournament/UD/Tournament_Reward_Coins300_Rewarded_UD.png"
	    );

    public static CatalogElement Tournament_Reward_Gift_Active_UD = new CatalogElement(
		    true,
		    "Tournament_Reward_Gift_Active",
		    "UD",
		    "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Tournament/UD/Tournament_Reward_Gift_Active_UD.png"
	    );

    public static CatalogElement Tournament_Reward_Gift_Inactive_UD = new CatalogElement(
		    true,
		    "Tournament_Reward_Gift_Inactive",
		    "UD",
		    "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Tournament/UD/Tournament_Reward_Gift_Inactive_UD.png"
	    );

    public static CatalogElement Tournament_Reward_HelpPowerup2_Active_UD = new CatalogElement(
		    true,
		    "Tournament_Reward_HelpPowerup2_Active",
		    "UD",
		    "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Tournament/UD/Tournament_Reward_HelpPowerup2_Active_UD.png"
	    );

    public static CatalogElement Tournament_Reward_HelpPowerup2_Inactive_UD = new CatalogElement(
		    true,
		    "Tournament_Reward_HelpPowerup2_Inactive",
		    "UD",
		    "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Tournament/UD/Tournament_Reward_HelpPowerup2_Inactive_UD.png"
	    );

    public static CatalogElement Tournament_Reward_HelpPowerup2_Rewarded_UD = new CatalogElement(
		    true,
		    "Tournament_Reward_HelpPowerup2_Rewarded",
		    "UD",
		    "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Tournament/UD/Tournament_Reward_HelpPowerup2_Rewarded_UD.png"
	    );

    public static CatalogElement Tournament_Reward_TimePowerup2_Active_UD = new CatalogElement(
		    true,
		    "Tournament_Reward_TimePowerup2_Active",
		    "UD",
		    "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Tournament/UD/Tournament_Reward_TimePowerup2_Active_UD.png"
	    );

    public static CatalogElement Tournament_SilverCup_UD = new CatalogElement(
		    true,
		    "Tournament_SilverCup",
		    "UD",
		    "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Tournament/UD/Tournament_SilverCup_UD.png"
	    );

    /// <summary>
    /// Holds all forty elements, the twenty HD ones first and then the twenty UD ones. C# runs
    /// static field initializers in textual order, so this array must stay below the element
    /// fields; moved above them, it would be filled with null references. It holds the element
    /// objects themselves, so a later reassignment of one of the public static fields does not
    /// reach it.
    /// </summary>
    static CatalogElement[] m_Catalogs = new CatalogElement[] {
        Tournament_BronzeCup_HD, Tournament_GoldCup_HD, Tournament_HowToPlay_HD, Tournament_PersonalGoalBG_HD, Tournament_ProgressMask_HD, Tournament_Reward_Coins50_HD, Tournament_Reward_Coins100_HD, Tournament_Reward_Coins150_Active_HD, Tournament_Reward_Coins150_Inactive_HD, Tournament_Reward_Coins150_Rewarded_HD, Tournament_Reward_Coins300_Active_HD, Tournament_Reward_Coins300_Inactive_HD, Tournament_Reward_Coins300_Rewarded_HD, Tournament_Reward_Gift_Active_HD, Tournament_Reward_Gift_Inactive_HD, Tournament_Reward_HelpPowerup2_Active_HD, Tournament_Reward_HelpPowerup2_Inactive_HD, Tournament_Reward_HelpPowerup2_Rewarded_HD, Tournament_Reward_TimePowerup2_Active_HD, Tournament_SilverCup_HD, Tournament_BronzeCup_UD, Tournament_GoldCup_UD, Tournament_HowToPlay_UD, Tournament_PersonalGoalBG_UD, Tournament_ProgressMask_UD, Tournament_Reward_Coins50_UD, Tournament_Reward_Coins100_UD, Tournament_Reward_Coins150_Active_UD, Tournament_Reward_Coins150_Inactive_UD, Tournament_Reward_Coins150_Rewarded_UD, Tournament_Reward_Coins300_Active_UD, Tournament_Reward_Coins300_Inactive_UD, Tournament_Reward_Coins300_Rewarded_UD, Tournament_Reward_Gift_Active_UD, Tournament_Reward_Gift_Inactive_UD, Tournament_Reward_HelpPowerup2_Active_UD, Tournament_Reward_HelpPowerup2_Inactive_UD, Tournament_Reward_HelpPowerup2_Rewarded_UD, Tournament_Reward_TimePowerup2_Active_UD, Tournament_SilverCup_UD    };

    /// <summary>
    /// Shared by all instances: it holds whichever TournamentCatalog ran OnEnable most recently,
    /// and nothing in this class clears it.
    /// </summary>
    static TournamentCatalog m_Instance;

    /// <summary>
    /// Returns null until some instance has been enabled, so callers reading it early in startup
    /// must allow for that.
    /// </summary>
    public static TournamentCatalog instance { get {return m_Instance;} }

    /// <summary>
    /// Records this object before LinkFallbacks runs, so an override of LinkFallbacks can already
    /// read instance. An override of OnEnable that skips the base call leaves the static instance
    /// unset.
    /// </summary>
    protected virtual void OnEnable()
    {
       m_Instance = this;
       LinkFallbacks();
    }

    /// <summary>
    /// Empty in this class, so enabling a plain TournamentCatalog only sets the instance; a derived
    /// class can override it, and since it runs on each OnEnable call, an override may run more
    /// than once for the same object.
    /// </summary>
    protected virtual void LinkFallbacks()
    {
        
    }

    public override CatalogElement[] catalogs
    {
        // Returns the shared static array itself rather than a copy, so a caller that writes into
        // it changes the catalog seen by every instance.
        get { return m_Catalogs;}
    }

    public override string catalogName
    {
        // Always NAME, which is also the key bundleName passes to the manifest.
        get {return NAME;}
    }

	public override string bundleName
	{
		get
		{
			// The bundle name is looked up lazily and cached in m_BundleName. A null or empty
			// value counts as "not resolved yet", so the manifest is queried again on every access
			// until it returns a non-empty name. This getter therefore needs BELTEZASettings.instance
			// and its bundle manifest to be ready before the first read.
			if(string.IsNullOrEmpty(m_BundleName))
			{
				// The key is catalogName, so a derived class that overrides catalogName also
				// changes which manifest entry is looked up.
				m_BundleName = BELTEZA.BELTEZASettings.instance.bundleManifest.GetBundleNameForCatalog(catalogName);
			}
			
			// When the lookup yields null or an empty string, that value is handed back to the
			// caller unchanged.
			return m_BundleName;
		}
	}

    /// <summary>
    /// Reports true independently of HAS_DOWNLOADED_CONTENT, so base-class code that branches on
    /// this property treats the Tournament catalog as having downloaded content.
    /// </summary>
    public override bool hasDownloadedContent
    {
        get { return true; }
    }
}
