/*
 * Declares a fixed catalog of PNG texture entries for one tournament theme and exposes them
 * through the ResourceCatalog overrides. Each picture name appears twice, once tagged "HD" and
 * once tagged "UD", as static CatalogElement fields. These are gathered in m_Catalogs and returned
 * by catalogs. ResourceTypes repeats the picture names as string constants, so callers can name an
 * entry without touching the element fields. OnEnable records the enabled object as the shared
 * instance and then calls LinkFallbacks, while bundleName resolves the bundle through the settings
 * manifest, keyed by catalogName, which is the NAME constant.
 */
using BELTEZA.Catalogs;

/// <summary>
/// The attribute applies to instance data only; the element fields and the array below are static,
/// so they belong to the type and are not part of any serialized object.
/// </summary>
[System.Serializable]
public class VacationTournamentCatalog : ResourceCatalog
{
	/// <summary>
	/// Returned by catalogName, which bundleName passes to the manifest lookup, so changing it
	/// changes which bundle name is resolved. Being const, its value is copied into each compiled
	/// caller, and callers in other assemblies must be rebuilt to see a new value.
	/// </summary>
	public const string NAME = "VacationTournament";
	/// <summary>
	/// Returned by hasDownloadedContent. As a const it is fixed at compile time, so every instance
	/// of this type reports true.
	/// </summary>
	public const bool HAS_DOWNLOADED_CONTENT = true;

	/// <summary>
	/// The single shared reference that OnEnable sets and instance reads. It stays null until an
	/// OnEnable call has run. Each later OnEnable call overwrites it, so with several enabled
	/// objects the last one enabled wins.
	/// </summary>
	private static VacationTournamentCatalog m_Instance;

	/// <summary>
	/// All entry data lives in static fields, which the runtime initializes before the type is
	/// first used, so no per-object setup is needed here.
	/// </summary>
	public VacationTournamentCatalog() { }
    /// <summary>
    /// Each element takes four arguments: true (passed for every element here), the picture name,
    /// the variant tag, and the asset path. The field name is the picture name plus an underscore
    /// and the tag. The path is the theme folder, then the tag folder, then that same field name
    /// with .png appended. Example: name VacationTournament_GoldCup with tag "UD" gives the field
    /// VacationTournament_GoldCup_UD and a file in the UD folder named
    /// VacationTournament_GoldCup_UD.png.
    /// </summary>
    public static BELTEZA.Catalogs.CatalogElement VacationTournament_BronzeCup_HD = new BELTEZA.Catalogs.CatalogElement(true, "VacationTournament_BronzeCup", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/VacationTournament/HD/VacationTournament_BronzeCup_HD.png");
    public static BELTEZA.Catalogs.CatalogElement VacationTournament_GoldCup_HD = new BELTEZA.Catalogs.CatalogElement(true, "VacationTournament_GoldCup", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/VacationTournament/HD/VacationTournament_GoldCup_HD.png");
    public static BELTEZA.Catalogs.CatalogElement VacationTournament_HowToPlay_HD = new BELTEZA.Catalogs.CatalogElement(true, "VacationTournament_HowToPlay", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/VacationTournament/HD/VacationTournament_HowToPlay_HD.png");
    /// <summary>
    /// Reward pictures come in states. The Coins100, Coins200, Coins500, HelpPowerup,
    /// SnowflakeFrame00 and SnowmanFrame00 rewards each have an Active, an Inactive and a Rewarded
    /// entry. A name built from a reward plus a state therefore resolves only where that
    /// combination is declared below.
    /// </summary>
    public static BELTEZA.Catalogs.CatalogElement VacationTournament_Reward_Coins100_Active_HD = new BELTEZA.Catalogs.CatalogElement(true, "VacationTournament_Reward_Coins100_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/VacationTournament/HD/VacationTournament_Reward_Coins100_Active_HD.png");
    public static BELTEZA.Catalogs.CatalogElement VacationTournament_Reward_Coins100_Inactive_HD = new BELTEZA.Catalogs.CatalogElement(true, "VacationTournament_Reward_Coins100_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/VacationTournament/HD/VacationTournament_Reward_Coins100_Inactive_HD.png");
    public static BELTEZA.Catalogs.CatalogElement VacationTournament_Reward_Coins100_Rewarded_HD = new BELTEZA.Catalogs.CatalogElement(true, "VacationTournament_Reward_Coins100_Rewarded", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/VacationTournament/HD/VacationTournament_Reward_Coins100_Rewarded_HD.png");
    public static BELTEZA.Catalogs.CatalogElement VacationTournament_Reward_Coins200_Active_HD = new BELTEZA.Catalogs.CatalogElement(true, "VacationTournament_Reward_Coins200_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/VacationTournament/HD/VacationTournament_Reward_Coins200_Active_HD.png");
    public static BELTEZA.Catalogs.CatalogElement VacationTournament_Reward_Coins200_Inactive_HD = new BELTEZA.Catalogs.CatalogElement(true, "VacationTournament_Reward_Coins200_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/VacationTournament/HD/VacationTournament_Reward_Coins200_Inactive_HD.png");
    public static BELTEZA.Catalogs.CatalogElement VacationTournament_Reward_Coins200_Rewarded_HD = new BELTEZA.Catalogs.CatalogElement(true, "VacationTournament_Reward_Coins200_Rewarded", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/VacationTournament/HD/VacationTournament_Reward_Coins200_Rewarded_HD.png");
    public static BELTEZA.Catalogs.CatalogElement VacationTournament_Reward_Coins500_Active_HD = new BELTEZA.Catalogs.CatalogElement(true, "VacationTournament_Reward_Coins500_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/VacationTournament/HD/VacationTournament_Reward_Coins500_Active_HD.png");
    public static BELTEZA.Catalogs.CatalogElement VacationTournament_Reward_Coins500_Inactive_HD = new BELTEZA.Catalogs.CatalogElement(true, "VacationTournament_Reward_Coins500_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/VacationTournament/HD/VacationTournament_Reward_Coins500_Inactive_HD.png");
    public static BELTEZA.Catalogs.CatalogElement VacationTournament_Reward_Coins500_Rewarded_HD = new BELTEZA.Catalogs.CatalogElement(true, "VacationTournament_Reward_Coins500_Rewarded", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/VacationTournament/HD/VacationTournament_Reward_Coins500_Rewarded_HD.png");
    /// <summary>
    /// Gift is the only reward with no Rewarded entry, in both the HD and the UD halves. A name
    /// such as VacationTournament_Reward_Gift_Rewarded matches no element and no ResourceTypes
    /// constant.
    /// </summary>
    public static BELTEZA.Catalogs.CatalogElement VacationTournament_Reward_Gift_Active_HD = new BELTEZA.Catalogs.CatalogElement(true, "VacationTournament_Reward_Gift_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/VacationTournament/HD/VacationTournament_Reward_Gift_Active_HD.png");
    public static BELTEZA.Catalogs.CatalogElement VacationTournament_Reward_Gift_Inactive_HD = new BELTEZA.Catalogs.CatalogElement(true, "VacationTournament_Reward_Gift_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/VacationTournament/HD/VacationTournament_Reward_Gift_Inactive_HD.png");
    public static BELTEZA.Catalogs.CatalogElement VacationTournament_Reward_HelpPowerup_Active_HD = new BELTEZA.Catalogs.CatalogElement(true, "VacationTournament_Reward_HelpPowerup_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/VacationTournament/HD/VacationTournament_Reward_HelpPowerup_Active_HD.png");
    public static BELTEZA.Catalogs.CatalogElement VacationTournament_Reward_HelpPowerup_Inactive_HD = new BELTEZA.Catalogs.CatalogElement(true, "VacationTournament_Reward_HelpPowerup_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/VacationTournament/HD/VacationTournament_Reward_HelpPowerup_Inactive_HD.png");
    public static BELTEZA.Catalogs.CatalogElement VacationTournament_Reward_HelpPowerup_Rewarded_HD = new BELTEZA.Catalogs.CatalogElement(true, "VacationTournament_Reward_HelpPowerup_Rewarded", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/VacationTournament/HD/VacationTournament_Reward_HelpPowerup_Rewarded_HD.png");
    public static BELTEZA.Catalogs.CatalogElement VacationTournament_Reward_SnowflakeFrame00_Active_HD = new BELTEZA.Catalogs.CatalogElement(true, "VacationTournament_Reward_SnowflakeFrame00_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/VacationTournament/HD/VacationTournament_Reward_SnowflakeFrame00_Active_HD.png");
    public static BELTEZA.Catalogs.CatalogElement VacationTournament_Reward_SnowflakeFrame00_Inactive_HD = new BELTEZA.Catalogs.CatalogElement(true, "VacationTournament_Reward_SnowflakeFrame00_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/VacationTournament/HD/VacationTournament_Reward_SnowflakeFrame00_Inactive_HD.png");
    public static BELTEZA.Catalogs.CatalogElement VacationTournament_Reward_SnowflakeFrame00_Rewarded_HD = new BELTEZA.Catalogs.CatalogElement(true, "VacationTournament_Reward_SnowflakeFrame00_Rewarded", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/VacationTournament/HD/VacationTournament_Reward_SnowflakeFrame00_Rewarded_HD.png");
    public static BELTEZA.Catalogs.CatalogElement VacationTournament_Reward_SnowmanFrame00_Active_HD = new BELTEZA.Catalogs.CatalogElement(true, "VacationTournament_Reward_SnowmanFrame00_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/VacationTournament/HD/VacationTournament_Reward_SnowmanFrame00_Active_HD.png");
    public static BELTEZA.Catalogs.CatalogElement VacationTournament_Reward_SnowmanFrame00_Inactive_HD = new BELTEZA.Catalogs.CatalogElement(true, "VacationTournament_Reward_SnowmanFrame00_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/VacationTournament/HD/VacationTournament_Reward_SnowmanFrame00_Inactive_HD.png");
    public static BELTEZA.Catalogs.CatalogElement VacationTournament_Reward_SnowmanFrame00_Rewarded_HD = new BELTEZA.Catalogs.CatalogElement(true, "VacationTournament_Reward_SnowmanFrame00_Rewarded", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/VacationTournament/HD/VacationTournament_Reward_SnowmanFrame00_Rewarded_HD.png");
    /// <summary>
    /// SilverCup sorts after the Reward entries by name, so it closes the HD half. The order
    /// matters only for the entry's position in m_Catalogs.
    /// </summary>
    public static BELTEZA.Catalogs.CatalogElement VacationTournament_SilverCup_HD = new BELTEZA.Catalogs.CatalogElement(true, "VacationTournament_SilverCup", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/VacationTournament/HD/VacationTournament_SilverCup_HD.png");
    /// <summary>
    /// The UD half repeats the 24 HD picture names in the same order, with the tag "UD" and the UD
    /// folder in each path. Adding a picture means adding it to both halves, to m_Catalogs and to
    /// ResourceTypes; otherwise one variant or the name constant will be missing.
    /// </summary>
    public static BELTEZA.Catalogs.CatalogElement VacationTournament_BronzeCup_UD = new BELTEZA.Catalogs.CatalogElement(true, "VacationTournament_BronzeCup", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/VacationTournament/UD/VacationTournament_BronzeCup_UD.png");
    public static BELTEZA.Catalogs.CatalogElement VacationTournament_GoldCup_UD = new BELTEZA.Catalogs.CatalogElement(true, "VacationTournament_GoldCup", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/VacationTournament/UD/VacationTournament_GoldCup_UD.png");
    public static BELTEZA.Catalogs.CatalogElement VacationTournament_HowToPlay_UD = new BELTEZA.Catalogs.CatalogElement(true, "VacationTournament_HowToPlay", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/VacationTournament/UD/VacationTournament_HowToPlay_UD.png");
    public static BELTEZA.Catalogs.CatalogElement VacationTournament_Reward_Coins100_Active_UD = new BELTEZA.Catalogs.CatalogElement(true, "VacationTournament_Reward_Coins100_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/VacationTournament/UD/VacationTournament_Reward_Coins100_Active_UD.png");
    public static BELTEZA.Catalogs.CatalogElement VacationTournament_Reward_Coins100_Inactive_UD = new BELTEZA.Catalogs.CatalogElement(true, "VacationTournament_Reward_Coins100_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/VacationTournament/UD/VacationTournament_Reward_Coins100_Inactive_UD.png");
    public static BELTEZA.Catalogs.CatalogElement VacationTournament_Reward_Coins100_Rewarded_UD = new BELTEZA.Catalogs.CatalogElement(true, "VacationTournament_Reward_Coins100_Rewarded", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/VacationTournament/UD/VacationTournament_Reward_Coins100_Rewarded_UD.png");
    public static BELTEZA.Catalogs.CatalogElement VacationTournament_Reward_Coins200_Active_UD = new BELTEZA.Catalogs.CatalogElement(true, "VacationTournament_Reward_Coins200_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/VacationTournament/UD/VacationTournament_Reward_Coins200_Active_UD.png");
    public static BELTEZA.Catalogs.CatalogElement VacationTournament_Reward_Coins200_Inactive_UD = new BELTEZA.Catalogs.CatalogElement(true, "VacationTournament_Reward_Coins200_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/VacationTournament/UD/VacationTournament_Reward_Coins200_Inactive_UD.png");
    public static BELTEZA.Catalogs.CatalogElement VacationTournament_Reward_Coins200_Rewarded_UD = new BELTEZA.Catalogs.CatalogElement(true, "VacationTournament_Reward_Coins200_Rewarded", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/VacationTournament/UD/VacationTournament_Reward_Coins200_Rewarded_UD.png");
    public static BELTEZA.Catalogs.CatalogElement VacationTournament_Reward_Coins500_Active_UD = new BELTEZA.Catalogs.CatalogElement(true, "VacationTournament_Reward_Coins500_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/VacationTournament/UD/VacationTournament_Reward_Coins500_Active_UD.png");
    public static BELTEZA.Catalogs.CatalogElement VacationTournament_Reward_Coins500_Inactive_UD = new BELTEZA.Catalogs.CatalogElement(true, "VacationTournament_Reward_Coins500_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/VacationTournament/UD/VacationTournament_Reward_Coins500_Inactive_UD.png");
    public static BELTEZA.Catalogs.CatalogElement VacationTournament_Reward_Coins500_Rewarded_UD = new BELTEZA.Catalogs.CatalogElement(true, "VacationTournament_Reward_Coins500_Rewarded", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/VacationTournament/UD/VacationTournament_Reward_Coins500_Rewarded_UD.png");
    public static BELTEZA.Catalogs.CatalogElement VacationTournament_Reward_Gift_Active_UD = new BELTEZA.Catalogs.CatalogElement(true, "VacationTournament_Reward_Gift_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/VacationTournament/UD/VacationTournament_Reward_Gift_Active_UD.png");
    public static BELTEZA.Catalogs.CatalogElement VacationTournament_Reward_Gift_Inactive_UD = new BELTEZA.Catalogs.CatalogElement(true, "VacationTournament_Reward_Gift_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/VacationTournament/UD/VacationTournament_Reward_Gift_Inactive_UD.png");
    public static BELTEZA.Catalogs.CatalogElement VacationTournament_Reward_HelpPowerup_Active_UD = new BELTEZA.Catalogs.CatalogElement(true, "VacationTournament_Reward_HelpPowerup_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/VacationTournament/UD/VacationTournament_Reward_HelpPowerup_Active_UD.png");
    public static BELTEZA.Catalogs.CatalogElement VacationTournament_Reward_HelpPowerup_Inactive_UD = new BELTEZA.Catalogs.CatalogElement(true, "VacationTournament_Reward_HelpPowerup_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/VacationTournament/UD/VacationTournament_Reward_HelpPowerup_Inactive_UD.png");
    public static BELTEZA.Catalogs.CatalogElement VacationTournament_Reward_HelpPowerup_Rewarded_UD = new BELTEZA.Catalogs.CatalogElement(true, "VacationTournament_Reward_HelpPowerup_Rewarded", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/VacationTournament/UD/VacationTournament_Reward_HelpPowerup_Rewarded_UD.png");
    public static BELTEZA.Catalogs.CatalogElement VacationTournament_Reward_SnowflakeFrame00_Active_UD = new BELTEZA.Catalogs.CatalogElement(true, "VacationTournament_Reward_SnowflakeFrame00_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/VacationTournament/UD/VacationTournament_Reward_SnowflakeFrame00_Active_UD.png");
    public static BELTEZA.Catalogs.CatalogElement VacationTournament_Reward_SnowflakeFrame00_Inactive_UD = new BELTEZA.Catalogs.CatalogElement(true, "VacationTournament_Reward_SnowflakeFrame00_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/VacationTournament/UD/VacationTournament_Reward_SnowflakeFrame00_Inactive_UD.png");
    public static BELTEZA.Catalogs.CatalogElement VacationTournament_Reward_SnowflakeFrame00_Rewarded_UD = new BELTEZA.Catalogs.CatalogElement(true, "VacationTournament_Reward_SnowflakeFrame00_Rewarded", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/VacationTournament/UD/VacationTournament_Reward_SnowflakeFrame00_Rewarded_UD.png");
    public static BELTEZA.Catalogs.CatalogElement VacationTournament_Reward_SnowmanFrame00_Active_UD = new BELTEZA.Catalogs.CatalogElement(true, "VacationTournament_Reward_SnowmanFrame00_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/VacationTournament/UD/VacationTournament_Reward_SnowmanFrame00_Active_UD.png");
    public static BELTEZA.Catalogs.CatalogElement VacationTournament_Reward_SnowmanFrame00_Inactive_UD = new BELTEZA.Catalogs.CatalogElement(true, "VacationTournament_Reward_SnowmanFrame00_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/VacationTournament/UD/VacationTournament_Reward_SnowmanFrame00_Inactive_UD.png");
    public static BELTEZA.Catalogs.CatalogElement VacationTournament_Reward_SnowmanFrame00_Rewarded_UD = new BELTEZA.Catalogs.CatalogElement(true, "VacationTournament_Reward_SnowmanFrame00_Rewarded", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/VacationTournament/UD/VacationTournament_Reward_SnowmanFrame00_Rewarded_UD.png");
    public static BELTEZA.Catalogs.CatalogElement VacationTournament_SilverCup_UD = new BELTEZA.Catalogs.CatalogElement(true, "VacationTournament_SilverCup", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/VacationTournament/UD/VacationTournament_SilverCup_UD.png");
    /// <summary>
    /// Static initializers run in textual order, so this array must stay below every field it
    /// lists; moved above them, it would capture null entries. It holds 48 references: the 24 HD
    /// entries first, then the 24 UD entries, each half sorted by picture name. The array is built
    /// once for the type, and catalogs returns this same array object.
    /// </summary>
    private static BELTEZA.Catalogs.CatalogElement[] m_Catalogs = new BELTEZA.Catalogs.CatalogElement[]{VacationTournament_BronzeCup_HD, VacationTournament_GoldCup_HD, VacationTournament_HowToPlay_HD, VacationTournament_Reward_Coins100_Active_HD, VacationTournament_Reward_Coins100_Inactive_HD, VacationTournament_Reward_Coins100_Rewarded_HD, VacationTournament_Reward_Coins200_Active_HD, VacationTournament_Reward_Coins200_Inactive_HD, VacationTournament_Reward_Coins200_Rewarded_HD, VacationTournament_Reward_Coins500_Active_HD, VacationTournament_Reward_Coins500_Inactive_HD, VacationTournament_Reward_Coins500_Rewarded_HD, VacationTournament_Reward_Gift_Active_HD, VacationTournament_Reward_Gift_Inactive_HD, VacationTournament_Reward_HelpPowerup_Active_HD, VacationTournament_Reward_HelpPowerup_Inactive_HD, VacationTournament_Reward_HelpPowerup_Rewarded_HD, VacationTournament_Reward_SnowflakeFrame00_Active_HD, VacationTournament_Reward_SnowflakeFrame00_Inactive_HD, VacationTournament_Reward_SnowflakeFrame00_Rewarded_HD, VacationTournament_Reward_SnowmanFrame00_Active_HD, VacationTournament_Reward_SnowmanFrame00_Inactive_HD, VacationTournament_Reward_SnowmanFrame00_Rewarded_HD, VacationTournament_SilverCup_HD, VacationTournament_BronzeCup_UD, VacationTournament_GoldCup_UD, VacationTournament_HowToPlay_UD, VacationTournament_Reward_Coins100_Active_UD, VacationTournament_Reward_Coins100_Inactive_UD, VacationTournament_Reward_Coins100_Rewarded_UD, VacationTournament_Reward_Coins200_Active_UD, VacationTournament_Reward_Coins200_Inactive_UD, VacationTournament_Reward_Coins200_Rewarded_UD, VacationTournament_Reward_Coins500_Active_UD, VacationTournament_Reward_Coins500_Inactive_UD, VacationTournament_Reward_Coins500_Rewarded_UD, VacationTournament_Reward_Gift_Active_UD, VacationTournament_Reward_Gift_Inactive_UD, VacationTournament_Reward_HelpPowerup_Active_UD, VacationTournament_Reward_HelpPowerup_Inactive_UD, VacationTournament_Reward_HelpPowerup_Rewarded_UD, VacationTournament_Reward_SnowflakeFrame00_Active_UD, VacationTournament_Reward_SnowflakeFrame00_Inactive_UD, VacationTournament_Reward_SnowflakeFrame00_Rewarded_UD, VacationTournament_Reward_SnowmanFrame00_Active_UD, VacationTournament_Reward_SnowmanFrame00_Inactive_UD, VacationTournament_Reward_SnowmanFrame00_Rewarded_UD, VacationTournament_SilverCup_UD};

	/// <summary>
	/// Returns whatever m_Instance holds, which is null until some object's OnEnable has run. Code
	/// that reads it earlier must handle null.
	/// </summary>
	public static VacationTournamentCatalog instance
	{
		get
		{ 
			return m_Instance;
		}
	}

	/// <summary>
	/// Name constants for lookups by string. Each value equals the second constructor argument of
	/// one HD element and one UD element, so a single constant names both variants. For example,
	/// VacationTournament_SilverCup matches both VacationTournament_SilverCup_HD and
	/// VacationTournament_SilverCup_UD. Each constant is the picture name without the tag.
	/// </summary>
	public class ResourceTypes
	{
		/// <summary>
		/// No element in m_Catalogs is named NONE, so this value never matches a real entry name.
		/// </summary>
		public const string NONE = "NONE";
		public const string VacationTournament_BronzeCup = "VacationTournament_BronzeCup";
		public const string VacationTournament_GoldCup = "VacationTournament_GoldCup";
		public const string VacationTournament_HowToPlay = "VacationTournament_HowToPlay";
		public const string VacationTournament_Reward_Coins100_Active = "VacationTournament_Reward_Coins100_Active";
		public const string VacationTournament_Reward_Coins100_Inactive = "VacationTournament_Reward_Coins100_Inactive";
		public const string VacationTournament_Reward_Coins100_Rewarded = "VacationTournament_Reward_Coins100_Rewarded";
		public const string VacationTournament_Reward_Coins200_Active = "VacationTournament_Reward_Coins200_Active";
		public const string VacationTournament_Reward_Coins200_Inactive = "VacationTournament_Reward_Coins200_Inactive";
		public const string VacationTournament_Reward_Coins200_Rewarded = "VacationTournament_Reward_Coins200_Rewarded";
		public const string VacationTournament_Reward_Coins500_Active = "VacationTournament_Reward_Coins500_Active";
		public const string VacationTournament_Reward_Coins500_Inactive = "VacationTournament_Reward_Coins500_Inactive";
		public const string VacationTournament_Reward_Coins500_Rewarded = "VacationTournament_Reward_Coins500_Rewarded";
		public const string VacationTournament_Reward_Gift_Active = "VacationTournament_Reward_Gift_Active";
		public const string VacationTournament_Reward_Gift_Inactive = "VacationTournament_Reward_Gift_Inactive";
		public const string VacationTournament_Reward_HelpPowerup_Active = "VacationTournament_Reward_HelpPowerup_Active";
		public const string VacationTournament_Reward_HelpPowerup_Inactive = "VacationTournament_Reward_HelpPowerup_Inactive";
		public const string VacationTournament_Reward_HelpPowerup_Rewarded = "VacationTournament_Reward_HelpPowerup_Rewarded";
		public const string VacationTournament_Reward_SnowflakeFrame00_Active = "VacationTournament_Reward_SnowflakeFrame00_Active";
		public const string VacationTournament_Reward_SnowflakeFrame00_Inactive = "VacationTournament_Reward_SnowflakeFrame00_Inactive";
		public const string VacationTournament_Reward_SnowflakeFrame00_Rewarded = "VacationTournament_Reward_SnowflakeFrame00_Rewarded";
		public const string VacationTournament_Reward_SnowmanFrame00_Active = "VacationTournament_Reward_SnowmanFrame00_Active";
		public const string VacationTournament_Reward_SnowmanFrame00_Inactive = "VacationTournament_Reward_SnowmanFrame00_Inactive";
		public const string VacationTournament_Reward_SnowmanFrame00_Rewarded = "VacationTournament_Reward_SnowmanFrame00_Rewarded";
		public const string VacationTournament_SilverCup = "VacationTournament_SilverCup";
	}

    /// <summary>
    /// Order matters: m_Instance is assigned before LinkFallbacks runs, so an override of
    /// LinkFallbacks can already read instance. Because this method is protected virtual, a
    /// subclass override that skips the base call leaves instance unset.
    /// </summary>
    protected virtual void OnEnable()
    {
        // Assigning here rather than in the constructor means instance refers to an object only
        // after it has been enabled. A catalog that is constructed but never enabled is not
        // reachable through instance.
        m_Instance = this;
        LinkFallbacks();
    }
    
    /// <summary>
    /// Does nothing in this class, so enabling the catalog links nothing. Subclasses can override
    /// it, and OnEnable calls it on every enable.
    /// </summary>
    protected virtual void LinkFallbacks()
    {
        
    }
    
    /// <summary>
    /// Returns the static m_Catalogs array itself, not a copy. Every instance therefore returns the
    /// same 48 elements, and any write into the returned array is seen by all later readers.
    /// </summary>
    public override CatalogElement[] catalogs 
	{
		get 
		{
			return m_Catalogs;
		}
	}

	/// <summary>
	/// Returns NAME. Because bundleName uses this property as the manifest key, the resolved bundle
	/// is tied to that constant unless a subclass overrides this property.
	/// </summary>
	public override string catalogName
	{
		get
		{
			return NAME;
		}
	}
	
	/// <summary>
	/// Looks the name up once and keeps it in m_BundleName. The cache test uses IsNullOrEmpty, so
	/// if the manifest returns null or an empty name, the lookup runs again on the next read
	/// instead of sticking. The first read requires BELTEZASettings.instance and its bundleManifest to
	/// be available; otherwise it throws a NullReferenceException.
	/// </summary>
	public override string bundleName
	{
		get
		{
			if (string.IsNullOrEmpty(m_BundleName))
            { 
				// catalogName is read through the overridable property rather than the constant,
				// so a subclass that overrides catalogName changes the key passed to
				// GetBundleNameForCatalog.
				m_BundleName = BELTEZA.BELTEZASettings.instance.bundleManifest.GetBundleNameForCatalog(catalogName);
			}

			return m_BundleName;
		}
	}
	
	/// <summary>
	/// Returns the HAS_DOWNLOADED_CONTENT constant, so the value is true for every instance and
	/// cannot change at run time.
	/// </summary>
	public override bool hasDownloadedContent
	{
		get
		{
			return HAS_DOWNLOADED_CONTENT;
		}
	}
}
