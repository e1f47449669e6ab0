/*
 * Declares a smaller themed catalog built the same way: six picture names, each as an HD element
 * and a UD element. The elements are collected in m_Catalogs and named again in ResourceTypes.
 * OnEnable publishes the enabled object as instance before calling LinkFallbacks, which does
 * nothing here. bundleName asks the settings manifest for the bundle that belongs to catalogName.
 */
using BELTEZA.Catalogs;

[System.Serializable]
public class ValentineTournamentCatalog : ResourceCatalog
{
	public const string NAME = "ValentineTournament";
	public const bool HAS_DOWNLOADED_CONTENT = true;

	private static ValentineTournamentCatalog m_Instance;

	public ValentineTournamentCatalog() { }
    /// <summary>
    /// Same argument pattern as the other catalog: true, the picture name, the tag, and a path
    /// under the theme folder and then the tag folder, with the file named after the field.
    /// </summary>
    public static BELTEZA.Catalogs.CatalogElement ValentineTournament_Reward_Gift1_Active_HD = new BELTEZA.Catalogs.CatalogElement(true, "ValentineTournament_Reward_Gift1_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ValentineTournament/HD/ValentineTournament_Reward_Gift1_Active_HD.png");
    public static BELTEZA.Catalogs.CatalogElement ValentineTournament_Reward_Gift1_Inactive_HD = new BELTEZA.Catalogs.CatalogElement(true, "ValentineTournament_Reward_Gift1_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ValentineTournament/HD/ValentineTournament_Reward_Gift1_Inactive_HD.png");
    public static BELTEZA.Catalogs.CatalogElement ValentineTournament_Reward_Gift2_Active_HD = new BELTEZA.Catalogs.CatalogElement(true, "ValentineTournament_Reward_Gift2_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ValentineTournament/HD/ValentineTournament_Reward_Gift2_Active_HD.png");
    public static BELTEZA.Catalogs.CatalogElement ValentineTournament_Reward_Gift2_Inactive_HD = new BELTEZA.Catalogs.CatalogElement(true, "ValentineTournament_Reward_Gift2_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ValentineTournament/HD/ValentineTournament_Reward_Gift2_Inactive_HD.png");
    /// <summary>
    /// Valentine00 and Valentine01 have only Active entries, while Gift1 and Gift2 have both Active
    /// and Inactive. No Inactive or Rewarded name exists for the Valentine pictures.
    /// </summary>
    public static BELTEZA.Catalogs.CatalogElement ValentineTournament_Reward_Valentine00_Active_HD = new BELTEZA.Catalogs.CatalogElement(true, "ValentineTournament_Reward_Valentine00_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ValentineTournament/HD/ValentineTournament_Reward_Valentine00_Active_HD.png");
    public static BELTEZA.Catalogs.CatalogElement ValentineTournament_Reward_Valentine01_Active_HD = new BELTEZA.Catalogs.CatalogElement(true, "ValentineTournament_Reward_Valentine01_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ValentineTournament/HD/ValentineTournament_Reward_Valentine01_Active_HD.png");
    /// <summary>
    /// The UD half mirrors the six HD names in the same order. A new picture must be added to both
    /// halves, to m_Catalogs and to ResourceTypes.
    /// </summary>
    public static BELTEZA.Catalogs.CatalogElement ValentineTournament_Reward_Gift1_Active_UD = new BELTEZA.Catalogs.CatalogElement(true, "ValentineTournament_Reward_Gift1_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ValentineTournament/UD/ValentineTournament_Reward_Gift1_Active_UD.png");
    public static BELTEZA.Catalogs.CatalogElement ValentineTournament_Reward_Gift1_Inactive_UD = new BELTEZA.Catalogs.CatalogElement(true, "ValentineTournament_Reward_Gift1_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ValentineTournament/UD/ValentineTournament_Reward_Gift1_Inactive_UD.png");
    public static BELTEZA.Catalogs.CatalogElement ValentineTournament_Reward_Gift2_Active_UD = new BELTEZA.Catalogs.CatalogElement(true, "ValentineTournament_Reward_Gift2_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ValentineTournament/UD/ValentineTournament_Reward_Gift2_Active_UD.png");
    public static BELTEZA.Catalogs.CatalogElement ValentineTournament_Reward_Gift2_Inactive_UD = new BELTEZA.Catalogs.CatalogElement(true, "ValentineTournament_Reward_Gift2_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ValentineTournament/UD/ValentineTournament_Reward_Gift2_Inactive_UD.png");
    public static BELTEZA.Catalogs.CatalogElement ValentineTournament_Reward_Valentine00_Active_UD = new BELTEZA.Catalogs.CatalogElement(true, "ValentineTournament_Reward_Valentine00_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ValentineTournament/UD/ValentineTournament_Reward_Valentine00_Active_UD.png");
    public static BELTEZA.Catalogs.CatalogElement ValentineTournament_Reward_Valentine01_Active_UD = new BELTEZA.Catalogs.CatalogElement(true, "ValentineTournament_Reward_Valentine01_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ValentineTournament/UD/ValentineTournament_Reward_Valentine01_Active_UD.png");
    /// <summary>
    /// Must stay below the twelve fields it lists, because static initializers run in textual order
    /// and would otherwise store nulls. The six HD entries come first, then the six UD entries in
    /// the same sequence.
    /// </summary>
    private static BELTEZA.Catalogs.CatalogElement[] m_Catalogs = new BELTEZA.Catalogs.CatalogElement[]{ValentineTournament_Reward_Gift1_Active_HD, ValentineTournament_Reward_Gift1_Inactive_HD, ValentineTournament_Reward_Gift2_Active_HD, ValentineTournament_Reward_Gift2_Inactive_HD, ValentineTournament_Reward_Valentine00_Active_HD, ValentineTournament_Reward_Valentine01_Active_HD, ValentineTournament_Reward_Gift1_Active_UD, ValentineTournament_Reward_Gift1_Inactive_UD, ValentineTournament_Reward_Gift2_Active_UD, ValentineTournament_Reward_Gift2_Inactive_UD, ValentineTournament_Reward_Valentine00_Active_UD, ValentineTournament_Reward_Valentine01_Active_UD};

	/// <summary>
	/// Null until an OnEnable call has run; each later OnEnable replaces it with the object being
	/// enabled.
	/// </summary>
	public static ValentineTournamentCatalog instance
	{
		get
		{ 
			return m_Instance;
		}
	}

	public class ResourceTypes
	{
		public const string NONE = "NONE";
		public const string ValentineTournament_Reward_Gift1_Active = "ValentineTournament_Reward_Gift1_Active";
		public const string ValentineTournament_Reward_Gift1_Inactive = "ValentineTournament_Reward_Gift1_Inactive";
		public const string ValentineTournament_Reward_Gift2_Active = "ValentineTournament_Reward_Gift2_Active";
		public const string ValentineTournament_Reward_Gift2_Inactive = "ValentineTournament_Reward_Gift2_Inactive";
		public const string ValentineTournament_Reward_Valentine00_Active = "ValentineTournament_Reward_Valentine00_Active";
		public const string ValentineTournament_Reward_Valentine01_Active = "ValentineTournament_Reward_Valentine01_Active";
	}

    /// <summary>
    /// Sets the shared instance first, so an override of LinkFallbacks can already read it.
    /// </summary>
    protected virtual void OnEnable()
    {
        m_Instance = this;
        LinkFallbacks();
    }
    
    protected virtual void LinkFallbacks()
    {
        
    }
    
    /// <summary>
    /// Returns the static array itself, so all instances share the same twelve elements and see any
    /// write made to it.
    /// </summary>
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
	
	/// <summary>
	/// Caches the name in m_BundleName and repeats the manifest lookup while the cached value is
	/// null or empty. The first read needs BELTEZASettings.instance and its bundleManifest to be
	/// non-null, or it throws a NullReferenceException.
	/// </summary>
	public override string bundleName
	{
		get
		{
			if (string.IsNullOrEmpty(m_BundleName))
            { 
				m_BundleName = BELTEZA.BELTEZASettings.instance.bundleManifest.GetBundleNameForCatalog(catalogName);
			}

			return m_BundleName;
		}
	}
	
	/// <summary>
	/// Always true, because it returns the constant.
	/// </summary>
	public override bool hasDownloadedContent
	{
		get
		{
			return HAS_DOWNLOADED_CONTENT;
		}
	}
}
