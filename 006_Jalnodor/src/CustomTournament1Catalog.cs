/*
 * Lists the PNG textures of CustomTournament1 as a catalog that the BELTEZA resource system can
 * query. Sixty static CatalogElement fields pair thirty resource names with the variant tags "HD"
 * and "UD", and each field points at a PNG under the CustomTournament1 asset-bundle folder. One
 * static array built from these fields is what the catalogs property returns. catalogName,
 * bundleName and hasDownloadedContent supply the catalog key, the bundle the manifest holds for
 * that key, and a fixed true flag. Enabling an instance makes it the static instance and then runs
 * the empty LinkFallbacks hook. ResourceTypes repeats the thirty names as string constants.
 */
using UnityEngine;
using BELTEZA.Catalogs;

/// <summary>
/// The Serializable attribute only affects instance fields. The CatalogElement fields and the
/// constants below are static or const, so Unity does not serialize them, and they exist once per
/// type however many instances are loaded.
/// </summary>
[System.Serializable]
public class CustomTournament1Catalog : BELTEZA.Catalogs.ResourceCatalog
{
	/// <summary>
	/// NAME is the catalog key: catalogName returns it, and bundleName passes it to the manifest
	/// lookup. The same text also appears as a folder name in every asset path below, so changing
	/// NAME alone does not move the textures. Because it is a const, other assemblies that read it
	/// compile the value into themselves and must be rebuilt after a change.
	/// </summary>
	public const string NAME = "CustomTournament1";
	/// <summary>
	/// This is what hasDownloadedContent returns. As a const, it cannot differ between instances or
	/// change at run time.
	/// </summary>
	public const bool HAS_DOWNLOADED_CONTENT = true;

	/// <summary>
	/// Each element is built from true, a resource name, a variant tag and an asset path. Both
	/// variants of one image share the same name. The tag is "HD" for this first group of thirty.
	/// The path sits in a folder named after the tag and ends with the name, an underscore, the tag
	/// and ".png". For example, CustomTournament1_EagleTier with HD gives
	/// .../CustomTournament1/HD/CustomTournament1_EagleTier_HD.png. A new element is only reported
	/// through catalogs once it is also listed in m_Catalogs.
	/// </summary>
	public static CatalogElement CustomTournament1_EagleTier_HD = new CatalogElement(true, "CustomTournament1_EagleTier", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CustomTournament1/HD/CustomTournament1_EagleTier_HD.png");
	public static CatalogElement CustomTournament1_FishTier_HD = new CatalogElement(true, "CustomTournament1_FishTier", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CustomTournament1/HD/CustomTournament1_FishTier_HD.png");
	public static CatalogElement CustomTournament1_FrogTier_HD = new CatalogElement(true, "CustomTournament1_FrogTier", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CustomTournament1/HD/CustomTournament1_FrogTier_HD.png");
	public static CatalogElement CustomTournament1_GrasshopperTier_HD = new CatalogElement(true, "CustomTournament1_GrasshopperTier", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CustomTournament1/HD/CustomTournament1_GrasshopperTier_HD.png");
	public static CatalogElement CustomTournament1_HowToPlay_HD = new CatalogElement(true, "CustomTournament1_HowToPlay", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CustomTournament1/HD/CustomTournament1_HowToPlay_HD.png");
	public static CatalogElement CustomTournament1_LionTier_HD = new CatalogElement(true, "CustomTournament1_LionTier", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CustomTournament1/HD/CustomTournament1_LionTier_HD.png");
	/// <summary>
	/// From here the reward images come in threes, with the suffixes Active, Inactive and Rewarded.
	/// There is one trio for each of eight rewards: Coins50, Coins300, Coins600, Coins1800,
	/// EagleFrame00, LionFrame00, LionFrame01 and Powerups. That makes twenty-four elements per
	/// tag. Nothing in this class reads the numbers inside these names as values.
	/// </summary>
	public static CatalogElement CustomTournament1_Reward_Coins50_Active_HD = new CatalogElement(true, "CustomTournament1_Reward_Coins50_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CustomTournament1/HD/CustomTournament1_Reward_Coins50_Active_HD.png");
	public static CatalogElement CustomTournament1_Reward_Coins50_Inactive_HD = new CatalogElement(true, "CustomTournament1_Reward_Coins50_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CustomTournament1/HD/CustomTournament1_Reward_Coins50_Inactive_HD.png");
	public static CatalogElement CustomTournament1_Reward_Coins50_Rewarded_HD = new CatalogElement(true, "CustomTournament1_Reward_Coins50_Rewarded", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CustomTournament1/HD/CustomTournament1_Reward_Coins50_Rewarded_HD.png");
	public static CatalogElement CustomTournament1_Reward_Coins300_Active_HD = new CatalogElement(true, "CustomTournament1_Reward_Coins300_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CustomTournament1/HD/CustomTournament1_Reward_Coins300_Active_HD.png");
	public static CatalogElement CustomTournament1_Reward_Coins300_Inactive_HD = new CatalogElement(true, "CustomTournament1_Reward_Coins300_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CustomTournament1/HD/CustomTournament1_Reward_Coins300_Inactive_HD.png");
	public static CatalogElement CustomTournament1_Reward_Coins300_Rewarded_HD = new CatalogElement(true, "CustomTournament1_Reward_Coins300_Rewarded", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CustomTournament1/HD/CustomTournament1_Reward_Coins300_Rewarded_HD.png");
	public static CatalogElement CustomTournament1_Reward_Coins600_Active_HD = new CatalogElement(true, "CustomTournament1_Reward_Coins600_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CustomTournament1/HD/CustomTournament1_Reward_Coins600_Active_HD.png");
	public static CatalogElement CustomTournament1_Reward_Coins600_Inactive_HD = new CatalogElement(true, "CustomTournament1_Reward_Coins600_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CustomTournament1/HD/CustomTournament1_Reward_Coins600_Inactive_HD.png");
	public static CatalogElement CustomTournament1_Reward_Coins600_Rewarded_HD = new CatalogElement(true, "CustomTournament1_Reward_Coins600_Rewarded", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CustomTournament1/HD/CustomTournament1_Reward_Coins600_Rewarded_HD.png");
	public static CatalogElement CustomTournament1_Reward_Coins1800_Active_HD = new CatalogElement(true, "CustomTournament1_Reward_Coins1800_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CustomTournament1/HD/CustomTournament1_Reward_Coins1800_Active_HD.png");
	public static CatalogElement CustomTournament1_Reward_Coins1800_Inactive_HD = new CatalogElement(true, "CustomTournament1_Reward_Coins1800_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CustomTournament1/HD/CustomTournament1_Reward_Coins1800_Inactive_HD.png");
	public static CatalogElement CustomTournament1_Reward_Coins1800_Rewarded_HD = new CatalogElement(true, "CustomTournament1_Reward_Coins1800_Rewarded", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CustomTournament1/HD/CustomTournament1_Reward_Coins1800_Rewarded_HD.png");
	/// <summary>
	/// Frame rewards appear only under the Eagle and Lion names, and Lion has two of them, 00 and
	/// 01. Each carries a two-digit index in its name, where the coin trios carry a number.
	/// </summary>
	public static CatalogElement CustomTournament1_Reward_EagleFrame00_Active_HD = new CatalogElement(true, "CustomTournament1_Reward_EagleFrame00_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CustomTournament1/HD/CustomTournament1_Reward_EagleFrame00_Active_HD.png");
	public static CatalogElement CustomTournament1_Reward_EagleFrame00_Inactive_HD = new CatalogElement(true, "CustomTournament1_Reward_EagleFrame00_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CustomTournament1/HD/CustomTournament1_Reward_EagleFrame00_Inactive_HD.png");
	public static CatalogElement CustomTournament1_Reward_EagleFrame00_Rewarded_HD = new CatalogElement(true, "CustomTournament1_Reward_EagleFrame00_Rewarded", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CustomTournament1/HD/CustomTournament1_Reward_EagleFrame00_Rewarded_HD.png");
	public static CatalogElement CustomTournament1_Reward_LionFrame00_Active_HD = new CatalogElement(true, "CustomTournament1_Reward_LionFrame00_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CustomTournament1/HD/CustomTournament1_Reward_LionFrame00_Active_HD.png");
	public static CatalogElement CustomTournament1_Reward_LionFrame00_Inactive_HD = new CatalogElement(true, "CustomTournament1_Reward_LionFrame00_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CustomTournament1/HD/CustomTournament1_Reward_LionFrame00_Inactive_HD.png");
	public static CatalogElement CustomTournament1_Reward_LionFrame00_Rewarded_HD = new CatalogElement(true, "CustomTournament1_Reward_LionFrame00_Rewarded", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CustomTournament1/HD/CustomTournament1_Reward_LionFrame00_Rewarded_HD.png");
	public static CatalogElement CustomTournament1_Reward_LionFrame01_Active_HD = new CatalogElement(true, "CustomTournament1_Reward_LionFrame01_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CustomTournament1/HD/CustomTournament1_Reward_LionFrame01_Active_HD.png");
	public static CatalogElement CustomTournament1_Reward_LionFrame01_Inactive_HD = new CatalogElement(true, "CustomTournament1_Reward_LionFrame01_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CustomTournament1/HD/CustomTournament1_Reward_LionFrame01_Inactive_HD.png");
	public static CatalogElement CustomTournament1_Reward_LionFrame01_Rewarded_HD = new CatalogElement(true, "CustomTournament1_Reward_LionFrame01_Rewarded", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CustomTournament1/HD/CustomTournament1_Reward_LionFrame01_Rewarded_HD.png");
	public static CatalogElement CustomTournament1_Reward_Powerups_Active_HD = new CatalogElement(true, "CustomTournament1_Reward_Powerups_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CustomTournament1/HD/CustomTournament1_Reward_Powerups_Active_HD.png");
	public static CatalogElement CustomTournament1_Reward_Powerups_Inactive_HD = new CatalogElement(true, "CustomTournament1_Reward_Powerups_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CustomTournament1/HD/CustomTournament1_Reward_Powerups_Inactive_HD.png");
	public static CatalogElement CustomTournament1_Reward_Powerups_Rewarded_HD = new CatalogElement(true, "CustomTournament1_Reward_Powerups_Rewarded", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CustomTournament1/HD/CustomTournament1_Reward_Powerups_Rewarded_HD.png");
	/// <summary>
	/// The UD group repeats the thirty HD names one for one, in the same order. Only the tag and
	/// the UD folder in the path differ, so each resource name has exactly one element per tag.
	/// Removing an image therefore means removing both of its elements, plus their entries in
	/// m_Catalogs.
	/// </summary>
	public static CatalogElement CustomTournament1_EagleTier_UD = new CatalogElement(true, "CustomTournament1_EagleTier", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CustomTournament1/UD/CustomTournament1_EagleTier_UD.png");
	public static CatalogElement CustomTournament1_FishTier_UD = new CatalogElement(true, "CustomTournament1_FishTier", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CustomTournament1/UD/CustomTournament1_FishTier_UD.png");
	public static CatalogElement CustomTournament1_FrogTier_UD = new CatalogElement(true, "CustomTournament1_FrogTier", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CustomTournament1/UD/CustomTournament1_FrogTier_UD.png");
	public static CatalogElement CustomTournament1_GrasshopperTier_UD = new CatalogElement(true, "CustomTournament1_GrasshopperTier", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CustomTournament1/UD/CustomTournament1_GrasshopperTier_UD.png");
	public static CatalogElement CustomTournament1_HowToPlay_UD = new CatalogElement(true, "CustomTournament1_HowToPlay", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CustomTournament1/UD/CustomTournament1_HowToPlay_UD.png");
	public static CatalogElement CustomTournament1_LionTier_UD = new CatalogElement(true, "CustomTournament1_LionTier", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CustomTournament1/UD/CustomTournament1_LionTier_UD.png");
	public static CatalogElement CustomTournament1_Reward_Coins50_Active_UD = new CatalogElement(true, "CustomTournament1_Reward_Coins50_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CustomTournament1/UD/CustomTournament1_Reward_Coins50_Active_UD.png");
	public static CatalogElement CustomTournament1_Reward_Coins50_Inactive_UD = new CatalogElement(true, "CustomTournament1_Reward_Coins50_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CustomTournament1/UD/CustomTournament1_Reward_Coins50_Inactive_UD.png");
	public static CatalogElement CustomTournament1_Reward_Coins50_Rewarded_UD = new CatalogElement(true, "CustomTournament1_Reward_Coins50_Rewarded", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CustomTournament1/UD/CustomTournament1_Reward_Coins50_Rewarded_UD.png");
	public static CatalogElement CustomTournament1_Reward_Coins300_Active_UD = new CatalogElement(true, "CustomTournament1_Reward_Coins300_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CustomTournament1/UD/CustomTournament1_Reward_Coins300_Active_UD.png");
	public static CatalogElement CustomTournament1_Reward_Coins300_Inactive_UD = new CatalogElement(true, "CustomTournament1_Reward_Coins300_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CustomTournament1/UD/CustomTournament1_Reward_Coins300_Inactive_UD.png");
	public static CatalogElement CustomTournament1_Reward_Coins300_Rewarded_UD = new CatalogElement(true, "CustomTournament1_Reward_Coins300_Rewarded", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CustomTournament1/UD/CustomTournament1_Reward_Coins300_Rewarded_UD.png");
	public static CatalogElement CustomTournament1_Reward_Coins600_Active_UD = new CatalogElement(true, "CustomTournament1_Reward_Coins600_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CustomTournament1/UD/CustomTournament1_Reward_Coins600_Active_UD.png");
	public static CatalogElement CustomTournament1_Reward_Coins600_Inactive_UD = new CatalogElement(true, "CustomTournament1_Reward_Coins600_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CustomTournament1/UD/CustomTournament1_Reward_Coins600_Inactive_UD.png");
	public static CatalogElement CustomTournament1_Reward_Coins600_Rewarded_UD = new CatalogElement(true, "CustomTournament1_Reward_Coins600_Rewarded", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CustomTournament1/UD/CustomTournament1_Reward_Coins600_Rewarded_UD.png");
	public static CatalogElement CustomTournament1_Reward_Coins1800_Active_UD = new CatalogElement(true, "CustomTournament1_Reward_Coins1800_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CustomTournament1/UD/CustomTournament1_Reward_Coins1800_Active_UD.png");
	public static CatalogElement CustomTournament1_Reward_Coins1800_Inactive_UD = new CatalogElement(true, "CustomTournament1_Reward_Coins1800_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CustomTournament1/UD/CustomTournament1_Reward_Coins1800_Inactive_UD.png");
	public static CatalogElement CustomTournament1_Reward_Coins1800_Rewarded_UD = new CatalogElement(true, "CustomTournament1_Reward_Coins1800_Rewarded", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CustomTournament1/UD/CustomTournament1_Reward_Coins1800_Rewarded_UD.png");
	public static CatalogElement CustomTournament1_Reward_EagleFrame00_Active_UD = new CatalogElement(true, "CustomTournament1_Reward_EagleFrame00_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CustomTournament1/UD/CustomTournament1_Reward_EagleFrame00_Active_UD.png");
	public static CatalogElement CustomTournament1_Reward_EagleFrame00_Inactive_UD = new CatalogElement(true, "CustomTournament1_Reward_EagleFrame00_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CustomTournament1/UD/CustomTournament1_Reward_EagleFrame00_Inactive_UD.png");
	public static CatalogElement CustomTournament1_Reward_EagleFrame00_Rewarded_UD = new CatalogElement(true, "CustomTournament1_Reward_EagleFrame00_Rewarded", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CustomTournament1/UD/CustomTournament1_Reward_EagleFrame00_Rewarded_UD.png");
	public static CatalogElement CustomTournament1_Reward_LionFrame00_Active_UD = new CatalogElement(true, "CustomTournament1_Reward_LionFrame00_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CustomTournament1/UD/CustomTournament1_Reward_LionFrame00_Active_UD.png");
	public static CatalogElement CustomTournament1_Reward_LionFrame00_Inactive_UD = new CatalogElement(true, "CustomTournament1_Reward_LionFrame00_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CustomTournament1/UD/CustomTournament1_Reward_LionFrame00_Inactive_UD.png");
	public static CatalogElement CustomTournament1_Reward_LionFrame00_Rewarded_UD = new CatalogElement(true, "CustomTournament1_Reward_LionFrame00_Rewarded", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CustomTournament1/UD/CustomTournament1_Reward_LionFrame00_Rewarded_UD.png");
	public static CatalogElement CustomTournament1_Reward_LionFrame01_Active_UD = new CatalogElement(true, "CustomTournament1_Reward_LionFrame01_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CustomTournament1/UD/CustomTournament1_Reward_LionFrame01_Active_UD.png");
	public static CatalogElement CustomTournament1_Reward_LionFrame01_Inactive_UD = new CatalogElement(true, "CustomTournament1_Reward_LionFrame01_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CustomTournament1/UD/CustomTournament1_Reward_LionFrame01_Inactive_UD.png");
	public static CatalogElement CustomTournament1_Reward_LionFrame01_Rewarded_UD = new CatalogElement(true, "CustomTournament1_Reward_LionFrame01_Rewarded", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CustomTournament1/UD/CustomTournament1_Reward_LionFrame01_Rewarded_UD.png");
	public static CatalogElement CustomTournament1_Reward_Powerups_Active_UD = new CatalogElement(true, "CustomTournament1_Reward_Powerups_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CustomTournament1/UD/CustomTournament1_Reward_Powerups_Active_UD.png");
	public static CatalogElement CustomTournament1_Reward_Powerups_Inactive_UD = new CatalogElement(true, "CustomTournament1_Reward_Powerups_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CustomTournament1/UD/CustomTournament1_Reward_Powerups_Inactive_UD.png");
	public static CatalogElement CustomTournament1_Reward_Powerups_Rewarded_UD = new CatalogElement(true, "CustomTournament1_Reward_Powerups_Rewarded", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/CustomTournament1/UD/CustomTournament1_Reward_Powerups_Rewarded_UD.png");

	/// <summary>
	/// This is the backing field for instance. It stays null until OnEnable runs on some object of
	/// this class. If more than one object is enabled, the most recently enabled one overwrites it.
	/// </summary>
	private static CustomTournament1Catalog m_Instance;
	/// <summary>
	/// This accessor is read-only. A caller that reads it before any catalog object has been
	/// enabled gets null.
	/// </summary>
	public static CustomTournament1Catalog instance { get { return m_Instance; } }

	/// <summary>
	/// Static fields are initialized in textual order, so this array must stay below the sixty
	/// element fields. If it were placed above them, it would be filled while those fields were
	/// still null. The order is every HD element, then every UD element in the same name order, so
	/// index i and index i+30 hold the two variants of one name.
	/// </summary>
	private static CatalogElement[] m_Catalogs = new CatalogElement[] {
		CustomTournament1_EagleTier_HD,
		CustomTournament1_FishTier_HD,
		CustomTournament1_FrogTier_HD,
		CustomTournament1_GrasshopperTier_HD,
		CustomTournament1_HowToPlay_HD,
		CustomTournament1_LionTier_HD,
		CustomTournament1_Reward_Coins50_Active_HD,
		CustomTournament1_Reward_Coins50_Inactive_HD,
		CustomTournament1_Reward_Coins50_Rewarded_HD,
		CustomTournament1_Reward_Coins300_Active_HD,
		CustomTournament1_Reward_Coins300_Inactive_HD,
		CustomTournament1_Reward_Coins300_Rewarded_HD,
		CustomTournament1_Reward_Coins600_Active_HD,
		CustomTournament1_Reward_Coins600_Inactive_HD,
		CustomTournament1_Reward_Coins600_Rewarded_HD,
		CustomTournament1_Reward_Coins1800_Active_HD,
		CustomTournament1_Reward_Coins1800_Inactive_HD,
		CustomTournament1_Reward_Coins1800_Rewarded_HD,
		CustomTournament1_Reward_EagleFrame00_Active_HD,
		CustomTournament1_Reward_EagleFrame00_Inactive_HD,
		CustomTournament1_Reward_EagleFrame00_Rewarded_HD,
		CustomTournament1_Reward_LionFrame00_Active_HD,
		CustomTournament1_Reward_LionFrame00_Inactive_HD,
		CustomTournament1_Reward_LionFrame00_Rewarded_HD,
		CustomTournament1_Reward_LionFrame01_Active_HD,
		CustomTournament1_Reward_LionFrame01_Inactive_HD,
		CustomTournament1_Reward_LionFrame01_Rewarded_HD,
		CustomTournament1_Reward_Powerups_Active_HD,
		CustomTournament1_Reward_Powerups_Inactive_HD,
		CustomTournament1_Reward_Powerups_Rewarded_HD,
		CustomTournament1_EagleTier_UD,
		CustomTournament1_FishTier_UD,
		CustomTournament1_FrogTier_UD,
		CustomTournament1_GrasshopperTier_UD,
		CustomTournament1_HowToPlay_UD,
		CustomTournament1_LionTier_UD,
		CustomTournament1_Reward_Coins50_Active_UD,
		CustomTournament1_Reward_Coins50_Inactive_UD,
		CustomTournament1_Reward_Coins50_Rewarded_UD,
		CustomTournament1_Reward_Coins300_Active_UD,
		CustomTournament1_Reward_Coins300_Inactive_UD,
		CustomTournament1_Reward_Coins300_Rewarded_UD,
		CustomTournament1_Reward_Coins600_Active_UD,
		CustomTournament1_Reward_Coins600_Inactive_UD,
		CustomTournament1_Reward_Coins600_Rewarded_UD,
		CustomTournament1_Reward_Coins1800_Active_UD,
		CustomTournament1_Reward_Coins1800_Inactive_UD,
		CustomTournament1_Reward_Coins1800_Rewarded_UD,
		CustomTournament1_Reward_EagleFrame00_Active_UD,
		CustomTournament1_Reward_EagleFrame00_Inactive_UD,
		CustomTournament1_Reward_EagleFrame00_Rewarded_UD,
		CustomTournament1_Reward_LionFrame00_Active_UD,
		CustomTournament1_Reward_LionFrame00_Inactive_UD,
		CustomTournament1_Reward_LionFrame00_Rewarded_UD,
		CustomTournament1_Reward_LionFrame01_Active_UD,
		CustomTournament1_Reward_LionFrame01_Inactive_UD,
		CustomTournament1_Reward_LionFrame01_Rewarded_UD,
		CustomTournament1_Reward_Powerups_Active_UD,
		CustomTournament1_Reward_Powerups_Inactive_UD,
		CustomTournament1_Reward_Powerups_Rewarded_UD,
	};
	/// <summary>
	/// This returns the shared static array itself, not a copy. Every instance therefore reports
	/// the same sixty elements, and any change a caller makes to the array is seen by every other
	/// reader.
	/// </summary>
	public override CatalogElement[] catalogs { get { return m_Catalogs; } }

	/// <summary>
	/// Through NAME, this ties every instance to the key "CustomTournament1", which bundleName then
	/// uses for its manifest lookup.
	/// </summary>
	public override string catalogName { get { return NAME; } }

	/// <summary>
	/// The bundle name is looked up lazily and cached in m_BundleName, so the manifest is read only
	/// once per catalog object. A null or empty result is not cached, so every later read asks the
	/// manifest again until it returns a name. BELTEZASettings.instance and its bundleManifest must
	/// already exist the first time this property is read.
	/// </summary>
	public override string bundleName { get { 
			if (string.IsNullOrEmpty (m_BundleName)) {
				// The key passed here is catalogName, so the bundle found depends only on NAME and
				// not on any asset path above.
				m_BundleName = BELTEZA.BELTEZASettings.instance.bundleManifest.GetBundleNameForCatalog(catalogName);
			}
			return m_BundleName;
		} }

	/// <summary>
	/// This is always true here, because it only returns the HAS_DOWNLOADED_CONTENT constant.
	/// </summary>
	public override bool hasDownloadedContent { get { return HAS_DOWNLOADED_CONTENT; } }

	/// <summary>
	/// Unity calls this message when the object becomes enabled. It is protected virtual, so a
	/// subclass can override it; an override that calls base.OnEnable keeps instance set and
	/// LinkFallbacks called.
	/// </summary>
	protected virtual void OnEnable()
	{
		// The instance is published before LinkFallbacks runs, so an override of that hook can
		// already read instance.
		m_Instance = this;
		// This runs on every enable, not only the first, so an override of LinkFallbacks may be
		// called more than once on the same object.
		LinkFallbacks();
	}

	/// <summary>
	/// This does nothing in this class. A subclass can override it, and OnEnable calls it right
	/// after instance has been set.
	/// </summary>
	protected virtual void LinkFallbacks ()
	{
	}

	/// <summary>
	/// These are string keys for the resources in this catalog, usable wherever a name is needed
	/// without holding a CatalogElement. Each constant equals the name argument shared by the HD
	/// and UD elements of one image, so a single key stands for both tags.
	/// </summary>
	public class ResourceTypes
	{
		/// <summary>
		/// NONE matches no element name in m_Catalogs.
		/// </summary>
		public const string NONE = "NONE";
		/// <summary>
		/// The remaining thirty constants repeat the element names exactly, in the same order. If
		/// an element's name argument is renamed without updating its constant here, that key would
		/// match no element.
		/// </summary>
		public const string CustomTournament1_EagleTier = "CustomTournament1_EagleTier";
		public const string CustomTournament1_FishTier = "CustomTournament1_FishTier";
		public const string CustomTournament1_FrogTier = "CustomTournament1_FrogTier";
		public const string CustomTournament1_GrasshopperTier = "CustomTournament1_GrasshopperTier";
		public const string CustomTournament1_HowToPlay = "CustomTournament1_HowToPlay";
		public const string CustomTournament1_LionTier = "CustomTournament1_LionTier";
		/// <summary>
		/// Reward keys keep the elements' Active, Inactive and Rewarded trios: three constants per
		/// reward, eight rewards in all.
		/// </summary>
		public const string CustomTournament1_Reward_Coins50_Active = "CustomTournament1_Reward_Coins50_Active";
		public const string CustomTournament1_Reward_Coins50_Inactive = "CustomTournament1_Reward_Coins50_Inactive";
		public const string CustomTournament1_Reward_Coins50_Rewarded = "CustomTournament1_Reward_Coins50_Rewarded";
		public const string CustomTournament1_Reward_Coins300_Active = "CustomTournament1_Reward_Coins300_Active";
		public const string CustomTournament1_Reward_Coins300_Inactive = "CustomTournament1_Reward_Coins300_Inactive";
		public const string CustomTournament1_Reward_Coins300_Rewarded = "CustomTournament1_Reward_Coins300_Rewarded";
		public const string CustomTournament1_Reward_Coins600_Active = "CustomTournament1_Reward_Coins600_Active";
		public const string CustomTournament1_Reward_Coins600_Inactive = "CustomTournament1_Reward_Coins600_Inactive";
		public const string CustomTournament1_Reward_Coins600_Rewarded = "CustomTournament1_Reward_Coins600_Rewarded";
		public const string CustomTournament1_Reward_Coins1800_Active = "CustomTournament1_Reward_Coins1800_Active";
		public const string CustomTournament1_Reward_Coins1800_Inactive = "CustomTournament1_Reward_Coins1800_Inactive";
		public const string CustomTournament1_Reward_Coins1800_Rewarded = "CustomTournament1_Reward_Coins1800_Rewarded";
		public const string CustomTournament1_Reward_EagleFrame00_Active = "CustomTournament1_Reward_EagleFrame00_Active";
		public const string CustomTournament1_Reward_EagleFrame00_Inactive = "CustomTournament1_Reward_EagleFrame00_Inactive";
		public const string CustomTournament1_Reward_EagleFrame00_Rewarded = "CustomTournament1_Reward_EagleFrame00_Rewarded";
		public const string CustomTournament1_Reward_LionFrame00_Active = "CustomTournament1_Reward_LionFrame00_Active";
		public const string CustomTournament1_Reward_LionFrame00_Inactive = "CustomTournament1_Reward_LionFrame00_Inactive";
		public const string CustomTournament1_Reward_LionFrame00_Rewarded = "CustomTournament1_Reward_LionFrame00_Rewarded";
		public const string CustomTournament1_Reward_LionFrame01_Active = "CustomTournament1_Reward_LionFrame01_Active";
		public const string CustomTournament1_Reward_LionFrame01_Inactive = "CustomTournament1_Reward_LionFrame01_Inactive";
		public const string CustomTournament1_Reward_LionFrame01_Rewarded = "CustomTournament1_Reward_LionFrame01_Rewarded";
		public const string CustomTournament1_Reward_Powerups_Active = "CustomTournament1_Reward_Powerups_Active";
		public const string CustomTournament1_Reward_Powerups_Inactive = "CustomTournament1_Reward_Powerups_Inactive";
		public const string CustomTournament1_Reward_Powerups_Rewarded = "CustomTournament1_Reward_Powerups_Rewarded";
	}

}
