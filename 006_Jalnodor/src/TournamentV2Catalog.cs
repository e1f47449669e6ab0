/*
 * Defines a fixed catalog of tournament artwork for a resource system. Each image key appears
 * twice, once tagged "HD" and once "UD", and each copy is a static CatalogElement that holds the
 * key, the tag and a project asset path. Static initializers create those elements first and then
 * gather all 108 of them into one shared array, which the catalogs override hands to every caller.
 * When an instance is enabled it records itself as the static instance and then runs the
 * LinkFallbacks hook, so instance stays null until some catalog has been enabled. The bundle name
 * is looked up lazily in the global settings manifest by catalog name and cached per instance, and
 * the nested ResourceTypes class repeats every key as a compile-time string constant.
 */
using UnityEngine;

using BELTEZA;
using BELTEZA.Catalogs;

/// <summary>
/// Static members are not instance state, so neither the elements nor the shared array take part in
/// serialization of a catalog object. Only instance fields, here or in the base type, are
/// serialized.
/// </summary>
[System.Serializable]
public class TournamentV2Catalog : ResourceCatalog 
{
	/// <summary>
	/// catalogName returns this value, and bundleName passes it to the manifest, so changing it
	/// changes which bundle is found. As a const it is copied into calling code at compile time, so
	/// callers must be rebuilt to see a new value.
	/// </summary>
	public const string NAME = "TournamentV2";
	/// <summary>
	/// hasDownloadedContent reports this value. Because it is a const, every instance reports the
	/// same true, and it cannot vary per instance or change at run time.
	/// </summary>
	public const bool HAS_DOWNLOADED_CONTENT = true;
	
	/// Singleton /// 
	private static TournamentV2Catalog m_Instance = null;
	/// <summary>
	/// Returns the most recently enabled catalog, or null if no OnEnable has run yet. Nothing stops
	/// a second instance from replacing the first, so with several instances the last one enabled
	/// wins and the earlier ones are no longer reachable through this property.
	/// </summary>
	public static TournamentV2Catalog instance
	{
		// Read-only from outside. The backing field is private, so only OnEnable in this class
		// ever writes it, and subclasses cannot set or clear it directly.
		get => m_Instance;
	}

	/// <summary>
	/// Adds nothing to the base constructor. The object is not registered here, so a newly
	/// constructed catalog is not what instance returns until its OnEnable has run.
	/// </summary>
	public TournamentV2Catalog() : base()
	{
    }

	/// <summary>
	/// The HD block comes first. Each element gets the same leading true, a key, the tag "HD", and
	/// a path made of the tag folder plus the key followed by "_HD.png". For example, key
	/// "TournamentV2_BronzeCup" gives a file TournamentV2/HD/TournamentV2_BronzeCup_HD.png. The
	/// field name repeats key and tag, so a new entry must keep key, tag, folder and file name in
	/// step by hand.
	/// </summary>
	public static CatalogElement TournamentV2_BronzeCup_HD = new CatalogElement(
		true, "TournamentV2_BronzeCup", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/HD/TournamentV2_BronzeCup_HD.png");
	/// <summary>
	/// Like the bronze and silver entries, this cup has exactly one element per tag and no state
	/// suffix. Its key is what matches ResourceTypes.TournamentV2_GoldCup, not its field name.
	/// </summary>
	public static CatalogElement TournamentV2_GoldCup_HD = new CatalogElement(
		true, "TournamentV2_GoldCup", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/HD/TournamentV2_GoldCup_HD.png");
	/// <summary>
	/// HowToPlay, PersonalGoalBG and ProgressMask are single images as well. They have no Active,
	/// Inactive or Rewarded variants in this catalog, so their key has no state suffix.
	/// </summary>
	public static CatalogElement TournamentV2_HowToPlay_HD = new CatalogElement(
		true, "TournamentV2_HowToPlay", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/HD/TournamentV2_HowToPlay_HD.png");
	public static CatalogElement TournamentV2_PersonalGoalBG_HD = new CatalogElement(
		true, "TournamentV2_PersonalGoalBG", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/HD/TournamentV2_PersonalGoalBG_HD.png");
	public static CatalogElement TournamentV2_ProgressMask_HD = new CatalogElement(
		true, "TournamentV2_ProgressMask", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/HD/TournamentV2_ProgressMask_HD.png");
	/// <summary>
	/// Coin rewards come in eleven amounts, from 30 through 5000. Each amount has three elements
	/// with keys ending in _Active, _Inactive and _Rewarded, declared in that order. The amount
	/// lives only inside the key string, and nothing here parses it as a number.
	/// </summary>
	public static CatalogElement TournamentV2_Reward_Coins30_Active_HD = new CatalogElement(
		true, "TournamentV2_Reward_Coins30_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/HD/TournamentV2_Reward_Coins30_Active_HD.png");
	/// <summary>
	/// This key is spelled "Inctive", here, in the UD element and in ResourceTypes. A caller that
	/// builds the key by adding "_Inactive" to "TournamentV2_Reward_Coins30" therefore gets a
	/// string with no element in this catalog.
	/// </summary>
	public static CatalogElement TournamentV2_Reward_Coins30_Inctive_HD = new CatalogElement(
		true, "TournamentV2_Reward_Coins30_Inctive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/HD/TournamentV2_Reward_Coins30_Inctive_HD.png");
	/// <summary>
	/// The Rewarded entry for 30 coins uses the same three-part pattern as every other coin amount:
	/// key, tag, then the path derived from both.
	/// </summary>
	public static CatalogElement TournamentV2_Reward_Coins30_Rewarded_HD = new CatalogElement(
		true, "TournamentV2_Reward_Coins30_Rewarded", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/HD/TournamentV2_Reward_Coins30_Rewarded_HD.png");
	/// <summary>
	/// From the 50-coin amount onward, the middle state is spelled "_Inactive" in both the element
	/// key and the file name.
	/// </summary>
	public static CatalogElement TournamentV2_Reward_Coins50_Active_HD = new CatalogElement(
		true, "TournamentV2_Reward_Coins50_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/HD/TournamentV2_Reward_Coins50_Active_HD.png");
	public static CatalogElement TournamentV2_Reward_Coins50_Inactive_HD = new CatalogElement(
		true, "TournamentV2_Reward_Coins50_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/HD/TournamentV2_Reward_Coins50_Inactive_HD.png");
	public static CatalogElement TournamentV2_Reward_Coins50_Rewarded_HD = new CatalogElement(
		true, "TournamentV2_Reward_Coins50_Rewarded", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/HD/TournamentV2_Reward_Coins50_Rewarded_HD.png");
	public static CatalogElement TournamentV2_Reward_Coins100_Active_HD = new CatalogElement(
		true, "TournamentV2_Reward_Coins100_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/HD/TournamentV2_Reward_Coins100_Active_HD.png");
	public static CatalogElement TournamentV2_Reward_Coins100_Inactive_HD = new CatalogElement(
		true, "TournamentV2_Reward_Coins100_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/HD/TournamentV2_Reward_Coins100_Inactive_HD.png");
	public static CatalogElement TournamentV2_Reward_Coins100_Rewarded_HD = new CatalogElement(
		true, "TournamentV2_Reward_Coins100_Rewarded", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/HD/TournamentV2_Reward_Coins100_Rewarded_HD.png");
	public static CatalogElement TournamentV2_Reward_Coins150_Active_HD = new CatalogElement(
		true, "TournamentV2_Reward_Coins150_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/HD/TournamentV2_Reward_Coins150_Active_HD.png");
	public static CatalogElement TournamentV2_Reward_Coins150_Inactive_HD = new CatalogElement(
		true, "TournamentV2_Reward_Coins150_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/HD/TournamentV2_Reward_Coins150_Inactive_HD.png");
	public static CatalogElement TournamentV2_Reward_Coins150_Rewarded_HD = new CatalogElement(
		true, "TournamentV2_Reward_Coins150_Rewarded", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/HD/TournamentV2_Reward_Coins150_Rewarded_HD.png");
	public static CatalogElement TournamentV2_Reward_Coins200_Active_HD = new CatalogElement(
		true, "TournamentV2_Reward_Coins200_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/HD/TournamentV2_Reward_Coins200_Active_HD.png");
	public static CatalogElement TournamentV2_Reward_Coins200_Inactive_HD = new CatalogElement(
		true, "TournamentV2_Reward_Coins200_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/HD/TournamentV2_Reward_Coins200_Inactive_HD.png");
	public static CatalogElement TournamentV2_Reward_Coins200_Rewarded_HD = new CatalogElement(
		true, "TournamentV2_Reward_Coins200_Rewarded", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/HD/TournamentV2_Reward_Coins200_Rewarded_HD.png");
	public static CatalogElement TournamentV2_Reward_Coins300_Active_HD = new CatalogElement(
		true, "TournamentV2_Reward_Coins300_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/HD/TournamentV2_Reward_Coins300_Active_HD.png");
	public static CatalogElement TournamentV2_Reward_Coins300_Inactive_HD = new CatalogElement(
		true, "TournamentV2_Reward_Coins300_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/HD/TournamentV2_Reward_Coins300_Inactive_HD.png");
	public static CatalogElement TournamentV2_Reward_Coins300_Rewarded_HD = new CatalogElement(
		true, "TournamentV2_Reward_Coins300_Rewarded", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/HD/TournamentV2_Reward_Coins300_Rewarded_HD.png");
	public static CatalogElement TournamentV2_Reward_Coins400_Active_HD = new CatalogElement(
		true, "TournamentV2_Reward_Coins400_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/HD/TournamentV2_Reward_Coins400_Active_HD.png");
	public static CatalogElement TournamentV2_Reward_Coins400_Inactive_HD = new CatalogElement(
		true, "TournamentV2_Reward_Coins400_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/HD/TournamentV2_Reward_Coins400_Inactive_HD.png");
	public static CatalogElement TournamentV2_Reward_Coins400_Rewarded_HD = new CatalogElement(
		true, "TournamentV2_Reward_Coins400_Rewarded", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/HD/TournamentV2_Reward_Coins400_Rewarded_HD.png");
	public static CatalogElement TournamentV2_Reward_Coins500_Active_HD = new CatalogElement(
		true, "TournamentV2_Reward_Coins500_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/HD/TournamentV2_Reward_Coins500_Active_HD.png");
	public static CatalogElement TournamentV2_Reward_Coins500_Inactive_HD = new CatalogElement(
		true, "TournamentV2_Reward_Coins500_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/HD/TournamentV2_Reward_Coins500_Inactive_HD.png");
	public static CatalogElement TournamentV2_Reward_Coins500_Rewarded_HD = new CatalogElement(
		true, "TournamentV2_Reward_Coins500_Rewarded", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/HD/TournamentV2_Reward_Coins500_Rewarded_HD.png");
	public static CatalogElement TournamentV2_Reward_Coins600_Active_HD = new CatalogElement(
		true, "TournamentV2_Reward_Coins600_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/HD/TournamentV2_Reward_Coins600_Active_HD.png");
	public static CatalogElement TournamentV2_Reward_Coins600_Inactive_HD = new CatalogElement(
		true, "TournamentV2_Reward_Coins600_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/HD/TournamentV2_Reward_Coins600_Inactive_HD.png");
	public static CatalogElement TournamentV2_Reward_Coins600_Rewarded_HD = new CatalogElement(
		true, "TournamentV2_Reward_Coins600_Rewarded", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/HD/TournamentV2_Reward_Coins600_Rewarded_HD.png");
	/// <summary>
	/// After 600, the amounts jump to 1500 and then 5000. Only the eleven listed amounts have
	/// artwork, so any other coin amount has no element under either tag.
	/// </summary>
	public static CatalogElement TournamentV2_Reward_Coins1500_Active_HD = new CatalogElement(
		true, "TournamentV2_Reward_Coins1500_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/HD/TournamentV2_Reward_Coins1500_Active_HD.png");
	public static CatalogElement TournamentV2_Reward_Coins1500_Inactive_HD = new CatalogElement(
		true, "TournamentV2_Reward_Coins1500_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/HD/TournamentV2_Reward_Coins1500_Inactive_HD.png");
	public static CatalogElement TournamentV2_Reward_Coins1500_Rewarded_HD = new CatalogElement(
		true, "TournamentV2_Reward_Coins1500_Rewarded", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/HD/TournamentV2_Reward_Coins1500_Rewarded_HD.png");
	public static CatalogElement TournamentV2_Reward_Coins5000_Active_HD = new CatalogElement(
		true, "TournamentV2_Reward_Coins5000_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/HD/TournamentV2_Reward_Coins5000_Active_HD.png");
	public static CatalogElement TournamentV2_Reward_Coins5000_Inactive_HD = new CatalogElement(
		true, "TournamentV2_Reward_Coins5000_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/HD/TournamentV2_Reward_Coins5000_Inactive_HD.png");
	public static CatalogElement TournamentV2_Reward_Coins5000_Rewarded_HD = new CatalogElement(
		true, "TournamentV2_Reward_Coins5000_Rewarded", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/HD/TournamentV2_Reward_Coins5000_Rewarded_HD.png");
	/// <summary>
	/// There are three gift keys: Gift1, Gift2 and plain Gift. Each has only _Active and _Inactive
	/// elements, and no gift key has a _Rewarded element under either tag.
	/// </summary>
	public static CatalogElement TournamentV2_Reward_Gift1_Active_HD = new CatalogElement(
		true, "TournamentV2_Reward_Gift1_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/HD/TournamentV2_Reward_Gift1_Active_HD.png");
	public static CatalogElement TournamentV2_Reward_Gift1_Inactive_HD = new CatalogElement(
		true, "TournamentV2_Reward_Gift1_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/HD/TournamentV2_Reward_Gift1_Inactive_HD.png");
	public static CatalogElement TournamentV2_Reward_Gift2_Active_HD = new CatalogElement(
		true, "TournamentV2_Reward_Gift2_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/HD/TournamentV2_Reward_Gift2_Active_HD.png");
	public static CatalogElement TournamentV2_Reward_Gift2_Inactive_HD = new CatalogElement(
		true, "TournamentV2_Reward_Gift2_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/HD/TournamentV2_Reward_Gift2_Inactive_HD.png");
	public static CatalogElement TournamentV2_Reward_Gift_Active_HD = new CatalogElement(
		true, "TournamentV2_Reward_Gift_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/HD/TournamentV2_Reward_Gift_Active_HD.png");
	public static CatalogElement TournamentV2_Reward_Gift_Inactive_HD = new CatalogElement(
		true, "TournamentV2_Reward_Gift_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/HD/TournamentV2_Reward_Gift_Inactive_HD.png");
	/// <summary>
	/// HelpPowerup follows the coin pattern, with all three states Active, Inactive and Rewarded
	/// under each tag.
	/// </summary>
	public static CatalogElement TournamentV2_Reward_HelpPowerup_Active_HD = new CatalogElement(
		true, "TournamentV2_Reward_HelpPowerup_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/HD/TournamentV2_Reward_HelpPowerup_Active_HD.png");
	public static CatalogElement TournamentV2_Reward_HelpPowerup_Inactive_HD = new CatalogElement(
		true, "TournamentV2_Reward_HelpPowerup_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/HD/TournamentV2_Reward_HelpPowerup_Inactive_HD.png");
	public static CatalogElement TournamentV2_Reward_HelpPowerup_Rewarded_HD = new CatalogElement(
		true, "TournamentV2_Reward_HelpPowerup_Rewarded", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/HD/TournamentV2_Reward_HelpPowerup_Rewarded_HD.png");
	/// <summary>
	/// Mystery has only _Active and _Inactive elements, like the gift keys, so asking for a
	/// Rewarded Mystery key finds nothing here.
	/// </summary>
	public static CatalogElement TournamentV2_Reward_Mystery_Active_HD = new CatalogElement(
		true, "TournamentV2_Reward_Mystery_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/HD/TournamentV2_Reward_Mystery_Active_HD.png");
	public static CatalogElement TournamentV2_Reward_Mystery_Inactive_HD = new CatalogElement(
		true, "TournamentV2_Reward_Mystery_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/HD/TournamentV2_Reward_Mystery_Inactive_HD.png");
	/// <summary>
	/// TimePowerup, like HelpPowerup, has all three states under each tag.
	/// </summary>
	public static CatalogElement TournamentV2_Reward_TimePowerup_Active_HD = new CatalogElement(
		true, "TournamentV2_Reward_TimePowerup_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/HD/TournamentV2_Reward_TimePowerup_Active_HD.png");
	public static CatalogElement TournamentV2_Reward_TimePowerup_Inactive_HD = new CatalogElement(
		true, "TournamentV2_Reward_TimePowerup_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/HD/TournamentV2_Reward_TimePowerup_Inactive_HD.png");
	public static CatalogElement TournamentV2_Reward_TimePowerup_Rewarded_HD = new CatalogElement(
		true, "TournamentV2_Reward_TimePowerup_Rewarded", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/HD/TournamentV2_Reward_TimePowerup_Rewarded_HD.png");
	/// <summary>
	/// SilverCup is declared after the reward entries, not beside the other cups. Declaration order
	/// fixes its place in m_Catalogs, at index 52 among the HD entries.
	/// </summary>
	public static CatalogElement TournamentV2_SilverCup_HD = new CatalogElement(
		true, "TournamentV2_SilverCup", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/HD/TournamentV2_SilverCup_HD.png");
	/// <summary>
	/// TopTierVIP exists only in a _Rewarded form. It closes the HD block at index 53, so the block
	/// holds 54 elements.
	/// </summary>
	public static CatalogElement TournamentV2_TopTierVIP_Rewarded_HD = new CatalogElement(
		true, "TournamentV2_TopTierVIP_Rewarded", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/HD/TournamentV2_TopTierVIP_Rewarded_HD.png");
	/// <summary>
	/// The UD block repeats the 54 HD keys in the same order. Only the tag changes to "UD", and
	/// with it the folder and the file suffix. For example, key "TournamentV2_GoldCup" gives
	/// TournamentV2/UD/TournamentV2_GoldCup_UD.png. A key added to one block and not the other
	/// exists under one tag only.
	/// </summary>
	public static CatalogElement TournamentV2_BronzeCup_UD = new CatalogElement(
		true, "TournamentV2_BronzeCup", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/UD/TournamentV2_BronzeCup_UD.png");
	public static CatalogElement TournamentV2_GoldCup_UD = new CatalogElement(
		true, "TournamentV2_GoldCup", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/UD/TournamentV2_GoldCup_UD.png");
	public static CatalogElement TournamentV2_HowToPlay_UD = new CatalogElement(
		true, "TournamentV2_HowToPlay", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/UD/TournamentV2_HowToPlay_UD.png");
	public static CatalogElement TournamentV2_PersonalGoalBG_UD = new CatalogElement(
		true, "TournamentV2_PersonalGoalBG", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/UD/TournamentV2_PersonalGoalBG_UD.png");
	public static CatalogElement TournamentV2_ProgressMask_UD = new CatalogElement(
		true, "TournamentV2_ProgressMask", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/UD/TournamentV2_ProgressMask_UD.png");
	/// <summary>
	/// UD coin rewards use the same eleven amounts and the same Active, Inactive, Rewarded order as
	/// the HD block, so positions in the two halves stay aligned.
	/// </summary>
	public static CatalogElement TournamentV2_Reward_Coins30_Active_UD = new CatalogElement(
		true, "TournamentV2_Reward_Coins30_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/UD/TournamentV2_Reward_Coins30_Active_UD.png");
	/// <summary>
	/// Same "Inctive" spelling as the HD element, so both tags share this key and the matching
	/// ResourceTypes constant.
	/// </summary>
	public static CatalogElement TournamentV2_Reward_Coins30_Inctive_UD = new CatalogElement(
		true, "TournamentV2_Reward_Coins30_Inctive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/UD/TournamentV2_Reward_Coins30_Inctive_UD.png");
	public static CatalogElement TournamentV2_Reward_Coins30_Rewarded_UD = new CatalogElement(
		true, "TournamentV2_Reward_Coins30_Rewarded", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/UD/TournamentV2_Reward_Coins30_Rewarded_UD.png");
	public static CatalogElement TournamentV2_Reward_Coins50_Active_UD = new CatalogElement(
		true, "TournamentV2_Reward_Coins50_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/UD/TournamentV2_Reward_Coins50_Active_UD.png");
	public static CatalogElement TournamentV2_Reward_Coins50_Inactive_UD = new CatalogElement(
		true, "TournamentV2_Reward_Coins50_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/UD/TournamentV2_Reward_Coins50_Inactive_UD.png");
	public static CatalogElement TournamentV2_Reward_Coins50_Rewarded_UD = new CatalogElement(
		true, "TournamentV2_Reward_Coins50_Rewarded", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/UD/TournamentV2_Reward_Coins50_Rewarded_UD.png");
	public static CatalogElement TournamentV2_Reward_Coins100_Active_UD = new CatalogElement(
		true, "TournamentV2_Reward_Coins100_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/UD/TournamentV2_Reward_Coins100_Active_UD.png");
	public static CatalogElement TournamentV2_Reward_Coins100_Inactive_UD = new CatalogElement(
		true, "TournamentV2_Reward_Coins100_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/UD/TournamentV2_Reward_Coins100_Inactive_UD.png");
	public static CatalogElement TournamentV2_Reward_Coins100_Rewarded_UD = new CatalogElement(
		true, "TournamentV2_Reward_Coins100_Rewarded", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/UD/TournamentV2_Reward_Coins100_Rewarded_UD.png");
	public static CatalogElement TournamentV2_Reward_Coins150_Active_UD = new CatalogElement(
		true, "TournamentV2_Reward_Coins150_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/UD/TournamentV2_Reward_Coins150_Active_UD.png");
	public static CatalogElement TournamentV2_Reward_Coins150_Inactive_UD = new CatalogElement(
		true, "TournamentV2_Reward_Coins150_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/UD/TournamentV2_Reward_Coins150_Inactive_UD.png");
	public static CatalogElement TournamentV2_Reward_Coins150_Rewarded_UD = new CatalogElement(
		true, "TournamentV2_Reward_Coins150_Rewarded", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/UD/TournamentV2_Reward_Coins150_Rewarded_UD.png");
	public static CatalogElement TournamentV2_Reward_Coins200_Active_UD = new CatalogElement(
		true, "TournamentV2_Reward_Coins200_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/UD/TournamentV2_Reward_Coins200_Active_UD.png");
	public static CatalogElement TournamentV2_Reward_Coins200_Inactive_UD = new CatalogElement(
		true, "TournamentV2_Reward_Coins200_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/UD/TournamentV2_Reward_Coins200_Inactive_UD.png");
	public static CatalogElement TournamentV2_Reward_Coins200_Rewarded_UD = new CatalogElement(
		true, "TournamentV2_Reward_Coins200_Rewarded", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/UD/TournamentV2_Reward_Coins200_Rewarded_UD.png");
	public static CatalogElement TournamentV2_Reward_Coins300_Active_UD = new CatalogElement(
		true, "TournamentV2_Reward_Coins300_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/UD/TournamentV2_Reward_Coins300_Active_UD.png");
	public static CatalogElement TournamentV2_Reward_Coins300_Inactive_UD = new CatalogElement(
		true, "TournamentV2_Reward_Coins300_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/UD/TournamentV2_Reward_Coins300_Inactive_UD.png");
	public static CatalogElement TournamentV2_Reward_Coins300_Rewarded_UD = new CatalogElement(
		true, "TournamentV2_Reward_Coins300_Rewarded", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/UD/TournamentV2_Reward_Coins300_Rewarded_UD.png");
	public static CatalogElement TournamentV2_Reward_Coins400_Active_UD = new CatalogElement(
		true, "TournamentV2_Reward_Coins400_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/UD/TournamentV2_Reward_Coins400_Active_UD.png");
	public static CatalogElement TournamentV2_Reward_Coins400_Inactive_UD = new CatalogElement(
		true, "TournamentV2_Reward_Coins400_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/UD/TournamentV2_Reward_Coins400_Inactive_UD.png");
	public static CatalogElement TournamentV2_Reward_Coins400_Rewarded_UD = new CatalogElement(
		true, "TournamentV2_Reward_Coins400_Rewarded", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/UD/TournamentV2_Reward_Coins400_Rewarded_UD.png");
	public static CatalogElement TournamentV2_Reward_Coins500_Active_UD = new CatalogElement(
		true, "TournamentV2_Reward_Coins500_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/UD/TournamentV2_Reward_Coins500_Active_UD.png");
	public static CatalogElement TournamentV2_Reward_Coins500_Inactive_UD = new CatalogElement(
		true, "TournamentV2_Reward_Coins500_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/UD/TournamentV2_Reward_Coins500_Inactive_UD.png");
	public static CatalogElement TournamentV2_Reward_Coins500_Rewarded_UD = new CatalogElement(
		true, "TournamentV2_Reward_Coins500_Rewarded", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/UD/TournamentV2_Reward_Coins500_Rewarded_UD.png");
	public static CatalogElement TournamentV2_Reward_Coins600_Active_UD = new CatalogElement(
		true, "TournamentV2_Reward_Coins600_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/UD/TournamentV2_Reward_Coins600_Active_UD.png");
	public static CatalogElement TournamentV2_Reward_Coins600_Inactive_UD = new CatalogElement(
		true, "TournamentV2_Reward_Coins600_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/UD/TournamentV2_Reward_Coins600_Inactive_UD.png");
	public static CatalogElement TournamentV2_Reward_Coins600_Rewarded_UD = new CatalogElement(
		true, "TournamentV2_Reward_Coins600_Rewarded", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/UD/TournamentV2_Reward_Coins600_Rewarded_UD.png");
	public static CatalogElement TournamentV2_Reward_Coins1500_Active_UD = new CatalogElement(
		true, "TournamentV2_Reward_Coins1500_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/UD/TournamentV2_Reward_Coins1500_Active_UD.png");
	public static CatalogElement TournamentV2_Reward_Coins1500_Inactive_UD = new CatalogElement(
		true, "TournamentV2_Reward_Coins1500_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/UD/TournamentV2_Reward_Coins1500_Inactive_UD.png");
	public static CatalogElement TournamentV2_Reward_Coins1500_Rewarded_UD = new CatalogElement(
		true, "TournamentV2_Reward_Coins1500_Rewarded", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/UD/TournamentV2_Reward_Coins1500_Rewarded_UD.png");
	public static CatalogElement TournamentV2_Reward_Coins5000_Active_UD = new CatalogElement(
		true, "TournamentV2_Reward_Coins5000_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/UD/TournamentV2_Reward_Coins5000_Active_UD.png");
	public static CatalogElement TournamentV2_Reward_Coins5000_Inactive_UD = new CatalogElement(
		true, "TournamentV2_Reward_Coins5000_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/UD/TournamentV2_Reward_Coins5000_Inactive_UD.png");
	public static CatalogElement TournamentV2_Reward_Coins5000_Rewarded_UD = new CatalogElement(
		true, "TournamentV2_Reward_Coins5000_Rewarded", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/UD/TournamentV2_Reward_Coins5000_Rewarded_UD.png");
	/// <summary>
	/// As in the HD block, the UD gift keys have only Active and Inactive elements.
	/// </summary>
	public static CatalogElement TournamentV2_Reward_Gift1_Active_UD = new CatalogElement(
		true, "TournamentV2_Reward_Gift1_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/UD/TournamentV2_Reward_Gift1_Active_UD.png");
	public static CatalogElement TournamentV2_Reward_Gift1_Inactive_UD = new CatalogElement(
		true, "TournamentV2_Reward_Gift1_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/UD/TournamentV2_Reward_Gift1_Inactive_UD.png");
	public static CatalogElement TournamentV2_Reward_Gift2_Active_UD = new CatalogElement(
		true, "TournamentV2_Reward_Gift2_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/UD/TournamentV2_Reward_Gift2_Active_UD.png");
	public static CatalogElement TournamentV2_Reward_Gift2_Inactive_UD = new CatalogElement(
		true, "TournamentV2_Reward_Gift2_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/UD/TournamentV2_Reward_Gift2_Inactive_UD.png");
	public static CatalogElement TournamentV2_Reward_Gift_Active_UD = new CatalogElement(
		true, "TournamentV2_Reward_Gift_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/UD/TournamentV2_Reward_Gift_Active_UD.png");
	public static CatalogElement TournamentV2_Reward_Gift_Inactive_UD = new CatalogElement(
		true, "TournamentV2_Reward_Gift_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/UD/TournamentV2_Reward_Gift_Inactive_UD.png");
	/// <summary>
	/// HelpPowerup again has all three states.
	/// </summary>
	public static CatalogElement TournamentV2_Reward_HelpPowerup_Active_UD = new CatalogElement(
		true, "TournamentV2_Reward_HelpPowerup_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/UD/TournamentV2_Reward_HelpPowerup_Active_UD.png");
	public static CatalogElement TournamentV2_Reward_HelpPowerup_Inactive_UD = new CatalogElement(
		true, "TournamentV2_Reward_HelpPowerup_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/UD/TournamentV2_Reward_HelpPowerup_Inactive_UD.png");
	public static CatalogElement TournamentV2_Reward_HelpPowerup_Rewarded_UD = new CatalogElement(
		true, "TournamentV2_Reward_HelpPowerup_Rewarded", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/UD/TournamentV2_Reward_HelpPowerup_Rewarded_UD.png");
	/// <summary>
	/// Mystery again has only two states, keeping this block aligned with the HD one entry for
	/// entry.
	/// </summary>
	public static CatalogElement TournamentV2_Reward_Mystery_Active_UD = new CatalogElement(
		true, "TournamentV2_Reward_Mystery_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/UD/TournamentV2_Reward_Mystery_Active_UD.png");
	public static CatalogElement TournamentV2_Reward_Mystery_Inactive_UD = new CatalogElement(
		true, "TournamentV2_Reward_Mystery_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/UD/TournamentV2_Reward_Mystery_Inactive_UD.png");
	/// <summary>
	/// TimePowerup again has all three states, matching its HD counterparts.
	/// </summary>
	public static CatalogElement TournamentV2_Reward_TimePowerup_Active_UD = new CatalogElement(
		true, "TournamentV2_Reward_TimePowerup_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/UD/TournamentV2_Reward_TimePowerup_Active_UD.png");
	public static CatalogElement TournamentV2_Reward_TimePowerup_Inactive_UD = new CatalogElement(
		true, "TournamentV2_Reward_TimePowerup_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/UD/TournamentV2_Reward_TimePowerup_Inactive_UD.png");
	public static CatalogElement TournamentV2_Reward_TimePowerup_Rewarded_UD = new CatalogElement(
		true, "TournamentV2_Reward_TimePowerup_Rewarded", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/UD/TournamentV2_Reward_TimePowerup_Rewarded_UD.png");
	/// <summary>
	/// Silver cup for UD. It sits at index 106 of m_Catalogs, exactly 54 after its HD twin.
	/// </summary>
	public static CatalogElement TournamentV2_SilverCup_UD = new CatalogElement(
		true, "TournamentV2_SilverCup", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/UD/TournamentV2_SilverCup_UD.png");
	/// <summary>
	/// Last of the 108 elements. Every element the array refers to must be declared above
	/// m_Catalogs for the static initialization order to work.
	/// </summary>
	public static CatalogElement TournamentV2_TopTierVIP_Rewarded_UD = new CatalogElement(
		true, "TournamentV2_TopTierVIP_Rewarded", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/TournamentV2/UD/TournamentV2_TopTierVIP_Rewarded_UD.png");

	/// <summary>
	/// Static field initializers run in textual order, so this array is filled only after every
	/// element field above already holds an object; if it were moved above them, its slots would be
	/// null. It lists all 108 elements in declaration order, HD first and then UD, so index i and
	/// index i + 54 share a key: index 1 is GoldCup HD and index 55 is GoldCup UD. readonly stops
	/// the field from being reassigned, but not its slots from being written.
	/// </summary>
	private static readonly CatalogElement[] m_Catalogs = {
		TournamentV2_BronzeCup_HD, TournamentV2_GoldCup_HD, TournamentV2_HowToPlay_HD, TournamentV2_PersonalGoalBG_HD, TournamentV2_ProgressMask_HD, TournamentV2_Reward_Coins30_Active_HD, TournamentV2_Reward_Coins30_Inctive_HD, TournamentV2_Reward_Coins30_Rewarded_HD, TournamentV2_Reward_Coins50_Active_HD, TournamentV2_Reward_Coins50_Inactive_HD, TournamentV2_Reward_Coins50_Rewarded_HD, TournamentV2_Reward_Coins100_Active_HD, TournamentV2_Reward_Coins100_Inactive_HD, TournamentV2_Reward_Coins100_Rewarded_HD, TournamentV2_Reward_Coins150_Active_HD, TournamentV2_Reward_Coins150_Inactive_HD, TournamentV2_Reward_Coins150_Rewarded_HD, TournamentV2_Reward_Coins200_Active_HD, TournamentV2_Reward_Coins200_Inactive_HD, TournamentV2_Reward_Coins200_Rewarded_HD, TournamentV2_Reward_Coins300_Active_HD, TournamentV2_Reward_Coins300_Inactive_HD, TournamentV2_Reward_Coins300_Rewarded_HD, TournamentV2_Reward_Coins400_Active_HD, TournamentV2_Reward_Coins400_Inactive_HD, TournamentV2_Reward_Coins400_Rewarded_HD, TournamentV2_Reward_Coins500_Active_HD, TournamentV2_Reward_Coins500_Inactive_HD, TournamentV2_Reward_Coins500_Rewarded_HD, TournamentV2_Reward_Coins600_Active_HD, TournamentV2_Reward_Coins600_Inactive_HD, TournamentV2_Reward_Coins600_Rewarded_HD, TournamentV2_Reward_Coins1500_Active_HD, TournamentV2_Reward_Coins1500_Inactive_HD, TournamentV2_Reward_Coins1500_Rewarded_HD, TournamentV2_Reward_Coins5000_Active_HD, TournamentV2_Reward_Coins5000_Inactive_HD, TournamentV2_Reward_Coins5000_Rewarded_HD, TournamentV2_Reward_Gift1_Active_HD, TournamentV2_Reward_Gift1_Inactive_HD, TournamentV2_Reward_Gift2_Active_HD, TournamentV2_Reward_Gift2_Inactive_HD, TournamentV2_Reward_Gift_Active_HD, TournamentV2_Reward_Gift_Inactive_HD, TournamentV2_Reward_HelpPowerup_Active_HD, TournamentV2_Reward_HelpPowerup_Inactive_HD, TournamentV2_Reward_HelpPowerup_Rewarded_HD, TournamentV2_Reward_Mystery_Active_HD, TournamentV2_Reward_Mystery_Inactive_HD, TournamentV2_Reward_TimePowerup_Active_HD, TournamentV2_Reward_TimePowerup_Inactive_HD, TournamentV2_Reward_TimePowerup_Rewarded_HD, TournamentV2_SilverCup_HD, TournamentV2_TopTierVIP_Rewarded_HD, TournamentV2_BronzeCup_UD, TournamentV2_GoldCup_UD, TournamentV2_HowToPlay_UD, TournamentV2_PersonalGoalBG_UD, TournamentV2_ProgressMask_UD, TournamentV2_Reward_Coins30_Active_UD, TournamentV2_Reward_Coins30_Inctive_UD, TournamentV2_Reward_Coins30_Rewarded_UD, TournamentV2_Reward_Coins50_Active_UD, TournamentV2_Reward_Coins50_Inactive_UD, TournamentV2_Reward_Coins50_Rewarded_UD, TournamentV2_Reward_Coins100_Active_UD, TournamentV2_Reward_Coins100_Inactive_UD, TournamentV2_Reward_Coins100_Rewarded_UD, TournamentV2_Reward_Coins150_Active_UD, TournamentV2_Reward_Coins150_Inactive_UD, TournamentV2_Reward_Coins150_Rewarded_UD, TournamentV2_Reward_Coins200_Active_UD, TournamentV2_Reward_Coins200_Inactive_UD, TournamentV2_Reward_Coins200_Rewarded_UD, TournamentV2_Reward_Coins300_Active_UD, TournamentV2_Reward_Coins300_Inactive_UD, TournamentV2_Reward_Coins300_Rewarded_UD, TournamentV2_Reward_Coins400_Active_UD, TournamentV2_Reward_Coins400_Inactive_UD, TournamentV2_Reward_Coins400_Rewarded_UD, TournamentV2_Reward_Coins500_Active_UD, TournamentV2_Reward_Coins500_Inactive_UD, TournamentV2_Reward_Coins500_Rewarded_UD, TournamentV2_Reward_Coins600_Active_UD, TournamentV2_Reward_Coins600_Inactive_UD, TournamentV2_Reward_Coins600_Rewarded_UD, TournamentV2_Reward_Coins1500_Active_UD, TournamentV2_Reward_Coins1500_Inactive_UD, TournamentV2_Reward_Coins1500_Rewarded_UD, TournamentV2_Reward_Coins5000_Active_UD, TournamentV2_Reward_Coins5000_Inactive_UD, TournamentV2_Reward_Coins5000_Rewarded_UD, TournamentV2_Reward_Gift1_Active_UD, TournamentV2_Reward_Gift1_Inactive_UD, TournamentV2_Reward_Gift2_Active_UD, TournamentV2_Reward_Gift2_Inactive_UD, TournamentV2_Reward_Gift_Active_UD, TournamentV2_Reward_Gift_Inactive_UD, TournamentV2_Reward_HelpPowerup_Active_UD, TournamentV2_Reward_HelpPowerup_Inactive_UD, TournamentV2_Reward_HelpPowerup_Rewarded_UD, TournamentV2_Reward_Mystery_Active_UD, TournamentV2_Reward_Mystery_Inactive_UD, TournamentV2_Reward_TimePowerup_Active_UD, TournamentV2_Reward_TimePowerup_Inactive_UD, TournamentV2_Reward_TimePowerup_Rewarded_UD, TournamentV2_SilverCup_UD, TournamentV2_TopTierVIP_Rewarded_UD
	};

	/// <summary>
	/// Registers this catalog as instance before calling LinkFallbacks, so an override of
	/// LinkFallbacks can already read instance. A subclass that overrides OnEnable without calling
	/// this version skips both steps, and instance then never points at it.
	/// </summary>
	protected virtual void OnEnable()
	{
		// Overwrites any earlier registration. No code in this class ever sets the field back to
		// null, so instance keeps returning this object after it is disabled until another
		// catalog's OnEnable replaces it.
		m_Instance = this;
		// Runs on every enable, not just the first, so an override may run more than once for the
		// same object.
		LinkFallbacks();
	}

	/// <summary>
	/// Empty here, so a plain TournamentV2Catalog links nothing. Subclasses put their own linking
	/// in an override, which OnEnable calls after instance is set.
	/// </summary>
	protected virtual void LinkFallbacks(){
	}

	/// <summary>
	/// Returns the shared static array itself, not a copy. Every instance hands out the same 108
	/// elements, and any write a caller makes into a slot is seen through every instance.
	/// </summary>
	public override CatalogElement[] catalogs 
	{ 
		get => m_Catalogs; 
	}

	/// <summary>
	/// Returns NAME. bundleName reads this property rather than NAME directly, so a subclass that
	/// overrides catalogName also changes which bundle the manifest is asked for.
	/// </summary>
	public override string catalogName 
	{
		get => NAME;
	}

	/// <summary>
	/// Resolved on first read rather than at construction or enable, so BELTEZASettings only has to
	/// be available once some caller actually asks for the bundle name.
	/// </summary>
	public override string bundleName
	{
		get {
			// Null and empty both count as not yet resolved. If the manifest returns null or an
			// empty string, the lookup runs again on every read instead of being cached.
			if (string.IsNullOrEmpty(m_BundleName))
			{
				// This needs BELTEZASettings.instance and its bundleManifest to be available at the
				// moment of the first read. Once a non-empty name is stored, later changes to the
				// manifest are not picked up by this instance.
				m_BundleName = BELTEZASettings.instance.bundleManifest.GetBundleNameForCatalog(catalogName);
			}

			// Returns the cached value. This can still be null or empty when the manifest returned
			// one of those for this catalog name.
			return m_BundleName;
		}
	}

	/// <summary>
	/// Reports true for every instance, taken from HAS_DOWNLOADED_CONTENT.
	/// </summary>
	public override bool hasDownloadedContent
	{
		get => HAS_DOWNLOADED_CONTENT;
	}

	/// <summary>
	/// Names each key once, without the "HD" or "UD" tag, so one constant matches an element under
	/// both tags. There are 55 constants: NONE plus the 54 keys. Their values must be kept equal to
	/// the key strings given to the CatalogElement constructors by hand, since nothing here ties
	/// them together.
	/// </summary>
	public class ResourceTypes
	{
		/// <summary>
		/// The only constant that is not a catalog key. No element under either tag uses "NONE".
		/// </summary>
		public const string NONE = "NONE";
		/// <summary>
		/// From here on, every constant's name and value are identical to a key above. A caller can
		/// write ResourceTypes.X instead of the string literal, and renaming a key means updating
		/// both places.
		/// </summary>
		public const string TournamentV2_BronzeCup = "TournamentV2_BronzeCup";
		public const string TournamentV2_GoldCup = "TournamentV2_GoldCup";
		public const string TournamentV2_HowToPlay = "TournamentV2_HowToPlay";
		public const string TournamentV2_PersonalGoalBG = "TournamentV2_PersonalGoalBG";
		public const string TournamentV2_ProgressMask = "TournamentV2_ProgressMask";
		/// <summary>
		/// Coin constants follow the element order: amount by amount, with Active, then Inactive,
		/// then Rewarded.
		/// </summary>
		public const string TournamentV2_Reward_Coins30_Active = "TournamentV2_Reward_Coins30_Active";
		/// <summary>
		/// The value keeps the "Inctive" spelling so that it equals the key of both Coins30
		/// inactive elements.
		/// </summary>
		public const string TournamentV2_Reward_Coins30_Inctive = "TournamentV2_Reward_Coins30_Inctive";
		public const string TournamentV2_Reward_Coins30_Rewarded = "TournamentV2_Reward_Coins30_Rewarded";
		public const string TournamentV2_Reward_Coins50_Active = "TournamentV2_Reward_Coins50_Active";
		public const string TournamentV2_Reward_Coins50_Inactive = "TournamentV2_Reward_Coins50_Inactive";
		public const string TournamentV2_Reward_Coins50_Rewarded = "TournamentV2_Reward_Coins50_Rewarded";
		public const string TournamentV2_Reward_Coins100_Active = "TournamentV2_Reward_Coins100_Active";
		public const string TournamentV2_Reward_Coins100_Inactive = "TournamentV2_Reward_Coins100_Inactive";
		public const string TournamentV2_Reward_Coins100_Rewarded = "TournamentV2_Reward_Coins100_Rewarded";
		public const string TournamentV2_Reward_Coins150_Active = "TournamentV2_Reward_Coins150_Active";
		public const string TournamentV2_Reward_Coins150_Inactive = "TournamentV2_Reward_Coins150_Inactive";
		public const string TournamentV2_Reward_Coins150_Rewarded = "TournamentV2_Reward_Coins150_Rewarded";
		public const string TournamentV2_Reward_Coins200_Active = "TournamentV2_Reward_Coins200_Active";
		public const string TournamentV2_Reward_Coins200_Inactive = "TournamentV2_Reward_Coins200_Inactive";
		public const string TournamentV2_Reward_Coins200_Rewarded = "TournamentV2_Reward_Coins200_Rewarded";
		public const string TournamentV2_Reward_Coins300_Active = "TournamentV2_Reward_Coins300_Active";
		public const string TournamentV2_Reward_Coins300_Inactive = "TournamentV2_Reward_Coins300_Inactive";
		public const string TournamentV2_Reward_Coins300_Rewarded = "TournamentV2_Reward_Coins300_Rewarded";
		public const string TournamentV2_Reward_Coins400_Active = "TournamentV2_Reward_Coins400_Active";
		public const string TournamentV2_Reward_Coins400_Inactive = "TournamentV2_Reward_Coins400_Inactive";
		public const string TournamentV2_Reward_Coins400_Rewarded = "TournamentV2_Reward_Coins400_Rewarded";
		public const string TournamentV2_Reward_Coins500_Active = "TournamentV2_Reward_Coins500_Active";
		public const string TournamentV2_Reward_Coins500_Inactive = "TournamentV2_Reward_Coins500_Inactive";
		public const string TournamentV2_Reward_Coins500_Rewarded = "TournamentV2_Reward_Coins500_Rewarded";
		public const string TournamentV2_Reward_Coins600_Active = "TournamentV2_Reward_Coins600_Active";
		public const string TournamentV2_Reward_Coins600_Inactive = "TournamentV2_Reward_Coins600_Inactive";
		public const string TournamentV2_Reward_Coins600_Rewarded = "TournamentV2_Reward_Coins600_Rewarded";
		/// <summary>
		/// 1500 and 5000 are the last two coin amounts. No constant exists for any amount that has
		/// no element.
		/// </summary>
		public const string TournamentV2_Reward_Coins1500_Active = "TournamentV2_Reward_Coins1500_Active";
		public const string TournamentV2_Reward_Coins1500_Inactive = "TournamentV2_Reward_Coins1500_Inactive";
		public const string TournamentV2_Reward_Coins1500_Rewarded = "TournamentV2_Reward_Coins1500_Rewarded";
		public const string TournamentV2_Reward_Coins5000_Active = "TournamentV2_Reward_Coins5000_Active";
		public const string TournamentV2_Reward_Coins5000_Inactive = "TournamentV2_Reward_Coins5000_Inactive";
		public const string TournamentV2_Reward_Coins5000_Rewarded = "TournamentV2_Reward_Coins5000_Rewarded";
		/// <summary>
		/// Gift constants stop at Active and Inactive, matching the elements that exist for Gift1,
		/// Gift2 and Gift.
		/// </summary>
		public const string TournamentV2_Reward_Gift1_Active = "TournamentV2_Reward_Gift1_Active";
		public const string TournamentV2_Reward_Gift1_Inactive = "TournamentV2_Reward_Gift1_Inactive";
		public const string TournamentV2_Reward_Gift2_Active = "TournamentV2_Reward_Gift2_Active";
		public const string TournamentV2_Reward_Gift2_Inactive = "TournamentV2_Reward_Gift2_Inactive";
		public const string TournamentV2_Reward_Gift_Active = "TournamentV2_Reward_Gift_Active";
		public const string TournamentV2_Reward_Gift_Inactive = "TournamentV2_Reward_Gift_Inactive";
		/// <summary>
		/// HelpPowerup has a Rewarded constant because it has Rewarded elements, unlike the gift
		/// and Mystery keys.
		/// </summary>
		public const string TournamentV2_Reward_HelpPowerup_Active = "TournamentV2_Reward_HelpPowerup_Active";
		public const string TournamentV2_Reward_HelpPowerup_Inactive = "TournamentV2_Reward_HelpPowerup_Inactive";
		public const string TournamentV2_Reward_HelpPowerup_Rewarded = "TournamentV2_Reward_HelpPowerup_Rewarded";
		/// <summary>
		/// Mystery has only Active and Inactive constants, mirroring its two elements per tag.
		/// </summary>
		public const string TournamentV2_Reward_Mystery_Active = "TournamentV2_Reward_Mystery_Active";
		public const string TournamentV2_Reward_Mystery_Inactive = "TournamentV2_Reward_Mystery_Inactive";
		public const string TournamentV2_Reward_TimePowerup_Active = "TournamentV2_Reward_TimePowerup_Active";
		public const string TournamentV2_Reward_TimePowerup_Inactive = "TournamentV2_Reward_TimePowerup_Inactive";
		public const string TournamentV2_Reward_TimePowerup_Rewarded = "TournamentV2_Reward_TimePowerup_Rewarded";
		/// <summary>
		/// SilverCup appears here after the rewards, in the same position it holds among the
		/// elements.
		/// </summary>
		public const string TournamentV2_SilverCup = "TournamentV2_SilverCup";
		/// <summary>
		/// The only constant for TopTierVIP is the Rewarded one, matching its single element per
		/// tag.
		/// </summary>
		public const string TournamentV2_TopTierVIP_Rewarded = "TournamentV2_TopTierVIP_Rewarded";
	}
}
