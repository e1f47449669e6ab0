/*
 * Lists the button icon images known to the BELTEZA catalog system and exposes them to the
 * ResourceCatalog base as one static array of CatalogElement entries. Each icon appears as a
 * string constant in ResourceTypes and as the name argument of one "HD" element and one "UD"
 * element, whose paths repeat that name and variant. Most elements pass true with a project path
 * ending in .png, while the last four pass false with a short path that has no extension. Enabling
 * an instance publishes it through the static instance accessor, and bundleName resolves the
 * bundle lazily from the settings' bundle manifest, keyed by the catalog name. Static initializers
 * run top to bottom, so the element fields must stay declared above the array that collects them.
 */
using System;

using UnityEngine;

using BELTEZA.Catalogs;
using BELTEZA.AssetBundles;

/// <summary>
/// The attribute covers only instance state. The static element fields, the static instance and the
/// constants belong to the type, not to any object, so a serializer that handles this class does
/// not store or restore them.
/// </summary>
[Serializable]
public class ButtonIconCatalog : ResourceCatalog
{
	/// <summary>
	/// The catalogName property returns this value, and bundleName passes it to
	/// GetBundleNameForCatalog, so it is the key the bundle manifest must recognise. Because it is
	/// const, the compiler copies the text into any code that reads ButtonIconCatalog.NAME, so
	/// callers in other assemblies must be rebuilt after a change. The element paths spell the same
	/// folder name as literal text, so changing NAME does not move them.
	/// </summary>
	public const string NAME = "ButtonIcon";
	/// <summary>
	/// The hasDownloadedContent property returns this value, so every instance reports true
	/// regardless of the first argument passed to individual elements. It is also a const, so its
	/// value is compiled into any code that reads the constant directly instead of the property.
	/// </summary>
	public const bool HAS_DOWNLOADED_CONTENT = true;
	
	/// <summary>
	/// The field is static, so all instances share one slot. It holds null until the first OnEnable
	/// runs, and nothing in this class ever sets it back to null. After the published instance is
	/// disabled, the field still points to it until another instance is enabled.
	/// </summary>
	private static ButtonIconCatalog m_Instance;
	/// <summary>
	/// The getter reads the shared field as it is, with no lazy creation or lookup. Callers that
	/// run before any instance is enabled get null and must check for it. When several instances
	/// exist, the one whose OnEnable ran last is the one returned.
	/// </summary>
	public static ButtonIconCatalog instance { get { return m_Instance; }}

	/// <summary>
	/// Publishes this object as the shared instance and then runs the fallback hook. The method is
	/// virtual, so a subclass that overrides it must call base.OnEnable. Without that call, the
	/// static instance is never set for that subclass and LinkFallbacks never runs.
	/// </summary>
	protected virtual void OnEnable()
	{
		// The assignment comes before LinkFallbacks so that an override of the hook, or code it
		// calls, already sees this object through ButtonIconCatalog.instance. Swapping the two
		// lines would let such code read null or a previously enabled instance.
		m_Instance = this;
		// This runs on every enable, not once per object lifetime. An override of LinkFallbacks
		// must therefore cope with being called again on the same instance without duplicating
		// whatever it links.
		LinkFallbacks();
	}
	
	/// <summary>
	/// The hook is empty here, so this class links no fallbacks of its own. The only caller in this
	/// class is OnEnable, which runs it after publishing the instance. Subclasses may override it
	/// to add behaviour at that point.
	/// </summary>
	protected virtual void LinkFallbacks() 
	{
	}
	
	public static CatalogElement ButtonIcon_BlueSaleBanner_HD = new CatalogElement(true, "ButtonIcon_BlueSaleBanner", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/HD/ButtonIcon_BlueSaleBanner_HD.png");
	/// <summary>
	/// Underscores and digits inside an icon name such as "ButtonIcon_Bundle_1" are part of the
	/// name. The same text appears in the ResourceTypes constant, in the UD element and in both
	/// file names, so any change has to be made in all four places together.
	/// </summary>
	public static CatalogElement ButtonIcon_Bundle_1_HD = new CatalogElement(true, "ButtonIcon_Bundle_1", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/HD/ButtonIcon_Bundle_1_HD.png");
	public static CatalogElement ButtonIcon_ChallengeFriends_HD = new CatalogElement(true, "ButtonIcon_ChallengeFriends", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/HD/ButtonIcon_ChallengeFriends_HD.png");
	public static CatalogElement ButtonIcon_ChangeAvatar_HD = new CatalogElement(true, "ButtonIcon_ChangeAvatar", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/HD/ButtonIcon_ChangeAvatar_HD.png");
	public static CatalogElement ButtonIcon_ComingSoon_HD = new CatalogElement(true, "ButtonIcon_ComingSoon", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/HD/ButtonIcon_ComingSoon_HD.png");
	public static CatalogElement ButtonIcon_Dispute_HD = new CatalogElement(true, "ButtonIcon_Dispute", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/HD/ButtonIcon_Dispute_HD.png");
	public static CatalogElement ButtonIcon_DisputeSubmitted_HD = new CatalogElement(true, "ButtonIcon_DisputeSubmitted", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/HD/ButtonIcon_DisputeSubmitted_HD.png");
	/// <summary>
	/// This name carries an extra segment, "_Frame", after its main part. The name argument, the
	/// path file name and the ResourceTypes constant all keep that segment exactly, so a lookup by
	/// name must use the full string "ButtonIcon_EndOfSummer_Frame".
	/// </summary>
	public static CatalogElement ButtonIcon_EndOfSummer_Frame_HD = new CatalogElement(true, "ButtonIcon_EndOfSummer_Frame", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/HD/ButtonIcon_EndOfSummer_Frame_HD.png");
	public static CatalogElement ButtonIcon_Exit_HD = new CatalogElement(true, "ButtonIcon_Exit", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/HD/ButtonIcon_Exit_HD.png");
	public static CatalogElement ButtonIcon_ExitWhite_HD = new CatalogElement(true, "ButtonIcon_ExitWhite", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/HD/ButtonIcon_ExitWhite_HD.png");
	public static CatalogElement ButtonIcon_Facebook_HD = new CatalogElement(true, "ButtonIcon_Facebook", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/HD/ButtonIcon_Facebook_HD.png");
	public static CatalogElement ButtonIcon_FaceOff1_HD = new CatalogElement(true, "ButtonIcon_FaceOff1", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/HD/ButtonIcon_FaceOff1_HD.png");
	public static CatalogElement ButtonIcon_FaceOff2_HD = new CatalogElement(true, "ButtonIcon_FaceOff2", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/HD/ButtonIcon_FaceOff2_HD.png");
	public static CatalogElement ButtonIcon_FaceOff3_HD = new CatalogElement(true, "ButtonIcon_FaceOff3", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/HD/ButtonIcon_FaceOff3_HD.png");
	/// <summary>
	/// The entries from here through ButtonIcon_GameMode_Valentine share the "ButtonIcon_GameMode_"
	/// prefix in the field name, the name argument and the file name. Apart from that prefix they
	/// are built exactly like the other HD elements, with true and a full .png path.
	/// </summary>
	public static CatalogElement ButtonIcon_GameMode_Animals_HD = new CatalogElement(true, "ButtonIcon_GameMode_Animals", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/HD/ButtonIcon_GameMode_Animals_HD.png");
	public static CatalogElement ButtonIcon_GameMode_AnyLetter_HD = new CatalogElement(true, "ButtonIcon_GameMode_AnyLetter", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/HD/ButtonIcon_GameMode_AnyLetter_HD.png");
	public static CatalogElement ButtonIcon_GameMode_Arts_HD = new CatalogElement(true, "ButtonIcon_GameMode_Arts", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/HD/ButtonIcon_GameMode_Arts_HD.png");
	public static CatalogElement ButtonIcon_GameMode_Bookworm_HD = new CatalogElement(true, "ButtonIcon_GameMode_Bookworm", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/HD/ButtonIcon_GameMode_Bookworm_HD.png");
	public static CatalogElement ButtonIcon_GameMode_Contribute_HD = new CatalogElement(true, "ButtonIcon_GameMode_Contribute", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/HD/ButtonIcon_GameMode_Contribute_HD.png");
	/// <summary>
	/// ButtonIcon_GameMode_Entertainment2 and ButtonIcon_GameMode_Entertainment are separate icons
	/// with separate names. Their file names differ only by the "2" before the "_HD" suffix. Each
	/// also has its own UD element and its own ResourceTypes constant.
	/// </summary>
	public static CatalogElement ButtonIcon_GameMode_Entertainment2_HD = new CatalogElement(true, "ButtonIcon_GameMode_Entertainment2", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/HD/ButtonIcon_GameMode_Entertainment2_HD.png");
	public static CatalogElement ButtonIcon_GameMode_Entertainment_HD = new CatalogElement(true, "ButtonIcon_GameMode_Entertainment", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/HD/ButtonIcon_GameMode_Entertainment_HD.png");
	public static CatalogElement ButtonIcon_GameMode_Family_HD = new CatalogElement(true, "ButtonIcon_GameMode_Family", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/HD/ButtonIcon_GameMode_Family_HD.png");
	public static CatalogElement ButtonIcon_GameMode_Geography_HD = new CatalogElement(true, "ButtonIcon_GameMode_Geography", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/HD/ButtonIcon_GameMode_Geography_HD.png");
	public static CatalogElement ButtonIcon_GameMode_Halloween_HD = new CatalogElement(true, "ButtonIcon_GameMode_Halloween", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/HD/ButtonIcon_GameMode_Halloween_HD.png");
	public static CatalogElement ButtonIcon_GameMode_Hardcore_HD = new CatalogElement(true, "ButtonIcon_GameMode_Hardcore", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/HD/ButtonIcon_GameMode_Hardcore_HD.png");
	public static CatalogElement ButtonIcon_GameMode_History_HD = new CatalogElement(true, "ButtonIcon_GameMode_History", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/HD/ButtonIcon_GameMode_History_HD.png");
	public static CatalogElement ButtonIcon_GameMode_HolidayFun_HD = new CatalogElement(true, "ButtonIcon_GameMode_HolidayFun", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/HD/ButtonIcon_GameMode_HolidayFun_HD.png");
	public static CatalogElement ButtonIcon_GameMode_LostLetters_HD = new CatalogElement(true, "ButtonIcon_GameMode_LostLetters", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/HD/ButtonIcon_GameMode_LostLetters_HD.png");
	public static CatalogElement ButtonIcon_GameMode_Mastery_HD = new CatalogElement(true, "ButtonIcon_GameMode_Mastery", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/HD/ButtonIcon_GameMode_Mastery_HD.png");
	public static CatalogElement ButtonIcon_GameMode_MasteryBabyNames_HD = new CatalogElement(true, "ButtonIcon_GameMode_MasteryBabyNames", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/HD/ButtonIcon_GameMode_MasteryBabyNames_HD.png");
	public static CatalogElement ButtonIcon_GameMode_MegaList_HD = new CatalogElement(true, "ButtonIcon_GameMode_MegaList", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/HD/ButtonIcon_GameMode_MegaList_HD.png");
	public static CatalogElement ButtonIcon_GameMode_MissionFood_HD = new CatalogElement(true, "ButtonIcon_GameMode_MissionFood", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/HD/ButtonIcon_GameMode_MissionFood_HD.png");
	public static CatalogElement ButtonIcon_GameMode_Mixup_HD = new CatalogElement(true, "ButtonIcon_GameMode_Mixup", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/HD/ButtonIcon_GameMode_Mixup_HD.png");
	public static CatalogElement ButtonIcon_GameMode_Party_HD = new CatalogElement(true, "ButtonIcon_GameMode_Party", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/HD/ButtonIcon_GameMode_Party_HD.png");
	public static CatalogElement ButtonIcon_GameMode_Plenty_HD = new CatalogElement(true, "ButtonIcon_GameMode_Plenty", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/HD/ButtonIcon_GameMode_Plenty_HD.png");
	public static CatalogElement ButtonIcon_GameMode_Quickplay_HD = new CatalogElement(true, "ButtonIcon_GameMode_Quickplay", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/HD/ButtonIcon_GameMode_Quickplay_HD.png");
	public static CatalogElement ButtonIcon_GameMode_Science_HD = new CatalogElement(true, "ButtonIcon_GameMode_Science", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/HD/ButtonIcon_GameMode_Science_HD.png");
	public static CatalogElement ButtonIcon_GameMode_Snack_HD = new CatalogElement(true, "ButtonIcon_GameMode_Snack", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/HD/ButtonIcon_GameMode_Snack_HD.png");
	public static CatalogElement ButtonIcon_GameMode_Solstice_HD = new CatalogElement(true, "ButtonIcon_GameMode_Solstice", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/HD/ButtonIcon_GameMode_Solstice_HD.png");
	public static CatalogElement ButtonIcon_GameMode_Spelling_HD = new CatalogElement(true, "ButtonIcon_GameMode_Spelling", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/HD/ButtonIcon_GameMode_Spelling_HD.png");
	public static CatalogElement ButtonIcon_GameMode_Sports_HD = new CatalogElement(true, "ButtonIcon_GameMode_Sports", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/HD/ButtonIcon_GameMode_Sports_HD.png");
	public static CatalogElement ButtonIcon_GameMode_Spring_HD = new CatalogElement(true, "ButtonIcon_GameMode_Spring", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/HD/ButtonIcon_GameMode_Spring_HD.png");
	public static CatalogElement ButtonIcon_GameMode_Thanksgiving_HD = new CatalogElement(true, "ButtonIcon_GameMode_Thanksgiving", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/HD/ButtonIcon_GameMode_Thanksgiving_HD.png");
	public static CatalogElement ButtonIcon_GameMode_ThreeLetter_HD = new CatalogElement(true, "ButtonIcon_GameMode_ThreeLetter", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/HD/ButtonIcon_GameMode_ThreeLetter_HD.png");
	public static CatalogElement ButtonIcon_GameMode_TripleThreat_HD = new CatalogElement(true, "ButtonIcon_GameMode_TripleThreat", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/HD/ButtonIcon_GameMode_TripleThreat_HD.png");
	public static CatalogElement ButtonIcon_GameMode_UnusualLetters_HD = new CatalogElement(true, "ButtonIcon_GameMode_UnusualLetters", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/HD/ButtonIcon_GameMode_UnusualLetters_HD.png");
	public static CatalogElement ButtonIcon_GameMode_Vacations_HD = new CatalogElement(true, "ButtonIcon_GameMode_Vacations", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/HD/ButtonIcon_GameMode_Vacations_HD.png");
	public static CatalogElement ButtonIcon_GameMode_Valentine_HD = new CatalogElement(true, "ButtonIcon_GameMode_Valentine", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/HD/ButtonIcon_GameMode_Valentine_HD.png");
	public static CatalogElement ButtonIcon_Guest_HD = new CatalogElement(true, "ButtonIcon_Guest", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/HD/ButtonIcon_Guest_HD.png");
	public static CatalogElement ButtonIcon_HappyFace_HD = new CatalogElement(true, "ButtonIcon_HappyFace", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/HD/ButtonIcon_HappyFace_HD.png");
	public static CatalogElement ButtonIcon_HowToPlay_HD = new CatalogElement(true, "ButtonIcon_HowToPlay", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/HD/ButtonIcon_HowToPlay_HD.png");
	public static CatalogElement ButtonIcon_Locked_HD = new CatalogElement(true, "ButtonIcon_Locked", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/HD/ButtonIcon_Locked_HD.png");
	public static CatalogElement ButtonIcon_MoreFun_HD = new CatalogElement(true, "ButtonIcon_MoreFun", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/HD/ButtonIcon_MoreFun_HD.png");
	public static CatalogElement ButtonIcon_Names_HD = new CatalogElement(true, "ButtonIcon_Names", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/HD/ButtonIcon_Names_HD.png");
	public static CatalogElement ButtonIcon_NeverRate_HD = new CatalogElement(true, "ButtonIcon_NeverRate", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/HD/ButtonIcon_NeverRate_HD.png");
	public static CatalogElement ButtonIcon_NoAds_HD = new CatalogElement(true, "ButtonIcon_NoAds", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/HD/ButtonIcon_NoAds_HD.png");
	public static CatalogElement ButtonIcon_Play_HD = new CatalogElement(true, "ButtonIcon_Play", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/HD/ButtonIcon_Play_HD.png");
	public static CatalogElement ButtonIcon_Privacy_HD = new CatalogElement(true, "ButtonIcon_Privacy", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/HD/ButtonIcon_Privacy_HD.png");
	public static CatalogElement ButtonIcon_RateMe_HD = new CatalogElement(true, "ButtonIcon_RateMe", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/HD/ButtonIcon_RateMe_HD.png");
	public static CatalogElement ButtonIcon_RematchIcon_HD = new CatalogElement(true, "ButtonIcon_RematchIcon", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/HD/ButtonIcon_RematchIcon_HD.png");
	public static CatalogElement ButtonIcon_RemindMe_HD = new CatalogElement(true, "ButtonIcon_RemindMe", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/HD/ButtonIcon_RemindMe_HD.png");
	public static CatalogElement ButtonIcon_RestorePurchases_HD = new CatalogElement(true, "ButtonIcon_RestorePurchases", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/HD/ButtonIcon_RestorePurchases_HD.png");
	public static CatalogElement ButtonIcon_RockMusic_HD = new CatalogElement(true, "ButtonIcon_RockMusic", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/HD/ButtonIcon_RockMusic_HD.png");
	public static CatalogElement ButtonIcon_SadFace_HD = new CatalogElement(true, "ButtonIcon_SadFace", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/HD/ButtonIcon_SadFace_HD.png");
	public static CatalogElement ButtonIcon_SaleBanner_HD = new CatalogElement(true, "ButtonIcon_SaleBanner", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/HD/ButtonIcon_SaleBanner_HD.png");
	public static CatalogElement ButtonIcon_SaleSlash_HD = new CatalogElement(true, "ButtonIcon_SaleSlash", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/HD/ButtonIcon_SaleSlash_HD.png");
	public static CatalogElement ButtonIcon_SendAirplane_HD = new CatalogElement(true, "ButtonIcon_SendAirplane", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/HD/ButtonIcon_SendAirplane_HD.png");
	/// <summary>
	/// The name "ButtonIcon_Store_SummerGames03" keeps its "Store_" segment and the leading zero in
	/// "03" everywhere it appears. Those two characters are part of the string a name-based lookup
	/// must match, so dropping either would point at a name that no element carries.
	/// </summary>
	public static CatalogElement ButtonIcon_Store_SummerGames03_HD = new CatalogElement(true, "ButtonIcon_Store_SummerGames03", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/HD/ButtonIcon_Store_SummerGames03_HD.png");
	public static CatalogElement ButtonIcon_Terms_HD = new CatalogElement(true, "ButtonIcon_Terms", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/HD/ButtonIcon_Terms_HD.png");
	public static CatalogElement ButtonIcon_ThemedMissions_HD = new CatalogElement(true, "ButtonIcon_ThemedMissions", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/HD/ButtonIcon_ThemedMissions_HD.png");
	public static CatalogElement ButtonIcon_ThreatMission1_HD = new CatalogElement(true, "ButtonIcon_ThreatMission1", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/HD/ButtonIcon_ThreatMission1_HD.png");
	public static CatalogElement ButtonIcon_ThreatMission2_HD = new CatalogElement(true, "ButtonIcon_ThreatMission2", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/HD/ButtonIcon_ThreatMission2_HD.png");
	public static CatalogElement ButtonIcon_ThreatMission3_HD = new CatalogElement(true, "ButtonIcon_ThreatMission3", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/HD/ButtonIcon_ThreatMission3_HD.png");
	public static CatalogElement ButtonIcon_TimeAttack1_HD = new CatalogElement(true, "ButtonIcon_TimeAttack1", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/HD/ButtonIcon_TimeAttack1_HD.png");
	public static CatalogElement ButtonIcon_TimeAttack2_HD = new CatalogElement(true, "ButtonIcon_TimeAttack2", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/HD/ButtonIcon_TimeAttack2_HD.png");
	public static CatalogElement ButtonIcon_TimeAttack3_HD = new CatalogElement(true, "ButtonIcon_TimeAttack3", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/HD/ButtonIcon_TimeAttack3_HD.png");
	public static CatalogElement ButtonIcon_TournamentAnimal_HD = new CatalogElement(true, "ButtonIcon_TournamentAnimal", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/HD/ButtonIcon_TournamentAnimal_HD.png");
	public static CatalogElement ButtonIcon_UpdateGear_HD = new CatalogElement(true, "ButtonIcon_UpdateGear", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/HD/ButtonIcon_UpdateGear_HD.png");
	public static CatalogElement ButtonIcon_WatchAd_HD = new CatalogElement(true, "ButtonIcon_WatchAd", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/HD/ButtonIcon_WatchAd_HD.png");
	/// <summary>
	/// This is the last of the 80 true HD entries. Anything added to this group also needs a
	/// matching UD element below, an entry in m_Catalogs and, if callers refer to it by name, a
	/// ResourceTypes constant.
	/// </summary>
	public static CatalogElement ButtonIcon_Word_HD = new CatalogElement(true, "ButtonIcon_Word", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/HD/ButtonIcon_Word_HD.png");
	/// <summary>
	/// This block mirrors the HD block above, with the same 80 names in the same order. Only the
	/// third argument ("UD") and the folder and suffix in the path differ. Worked example:
	/// ButtonIcon_Exit_UD keeps the name "ButtonIcon_Exit" and points to
	/// "/ButtonIcon/UD/ButtonIcon_Exit_UD.png". Adding an icon to one block without the other
	/// leaves that name with only one variant in the catalog.
	/// </summary>
	public static CatalogElement ButtonIcon_BlueSaleBanner_UD = new CatalogElement(true, "ButtonIcon_BlueSaleBanner", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/UD/ButtonIcon_BlueSaleBanner_UD.png");
	public static CatalogElement ButtonIcon_Bundle_1_UD = new CatalogElement(true, "ButtonIcon_Bundle_1", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/UD/ButtonIcon_Bundle_1_UD.png");
	public static CatalogElement ButtonIcon_ChallengeFriends_UD = new CatalogElement(true, "ButtonIcon_ChallengeFriends", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/UD/ButtonIcon_ChallengeFriends_UD.png");
	public static CatalogElement ButtonIcon_ChangeAvatar_UD = new CatalogElement(true, "ButtonIcon_ChangeAvatar", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/UD/ButtonIcon_ChangeAvatar_UD.png");
	public static CatalogElement ButtonIcon_ComingSoon_UD = new CatalogElement(true, "ButtonIcon_ComingSoon", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/UD/ButtonIcon_ComingSoon_UD.png");
	public static CatalogElement ButtonIcon_Dispute_UD = new CatalogElement(true, "ButtonIcon_Dispute", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/UD/ButtonIcon_Dispute_UD.png");
	public static CatalogElement ButtonIcon_DisputeSubmitted_UD = new CatalogElement(true, "ButtonIcon_DisputeSubmitted", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/UD/ButtonIcon_DisputeSubmitted_UD.png");
	public static CatalogElement ButtonIcon_EndOfSummer_Frame_UD = new CatalogElement(true, "ButtonIcon_EndOfSummer_Frame", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/UD/ButtonIcon_EndOfSummer_Frame_UD.png");
	public static CatalogElement ButtonIcon_Exit_UD = new CatalogElement(true, "ButtonIcon_Exit", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/UD/ButtonIcon_Exit_UD.png");
	public static CatalogElement ButtonIcon_ExitWhite_UD = new CatalogElement(true, "ButtonIcon_ExitWhite", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/UD/ButtonIcon_ExitWhite_UD.png");
	public static CatalogElement ButtonIcon_Facebook_UD = new CatalogElement(true, "ButtonIcon_Facebook", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/UD/ButtonIcon_Facebook_UD.png");
	public static CatalogElement ButtonIcon_FaceOff1_UD = new CatalogElement(true, "ButtonIcon_FaceOff1", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/UD/ButtonIcon_FaceOff1_UD.png");
	public static CatalogElement ButtonIcon_FaceOff2_UD = new CatalogElement(true, "ButtonIcon_FaceOff2", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/UD/ButtonIcon_FaceOff2_UD.png");
	public static CatalogElement ButtonIcon_FaceOff3_UD = new CatalogElement(true, "ButtonIcon_FaceOff3", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/UD/ButtonIcon_FaceOff3_UD.png");
	public static CatalogElement ButtonIcon_GameMode_Animals_UD = new CatalogElement(true, "ButtonIcon_GameMode_Animals", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/UD/ButtonIcon_GameMode_Animals_UD.png");
	public static CatalogElement ButtonIcon_GameMode_AnyLetter_UD = new CatalogElement(true, "ButtonIcon_GameMode_AnyLetter", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/UD/ButtonIcon_GameMode_AnyLetter_UD.png");
	public static CatalogElement ButtonIcon_GameMode_Arts_UD = new CatalogElement(true, "ButtonIcon_GameMode_Arts", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/UD/ButtonIcon_GameMode_Arts_UD.png");
	public static CatalogElement ButtonIcon_GameMode_Bookworm_UD = new CatalogElement(true, "ButtonIcon_GameMode_Bookworm", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/UD/ButtonIcon_GameMode_Bookworm_UD.png");
	public static CatalogElement ButtonIcon_GameMode_Contribute_UD = new CatalogElement(true, "ButtonIcon_GameMode_Contribute", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/UD/ButtonIcon_GameMode_Contribute_UD.png");
	public static CatalogElement ButtonIcon_GameMode_Entertainment2_UD = new CatalogElement(true, "ButtonIcon_GameMode_Entertainment2", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/UD/ButtonIcon_GameMode_Entertainment2_UD.png");
	public static CatalogElement ButtonIcon_GameMode_Entertainment_UD = new CatalogElement(true, "ButtonIcon_GameMode_Entertainment", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/UD/ButtonIcon_GameMode_Entertainment_UD.png");
	public static CatalogElement ButtonIcon_GameMode_Family_UD = new CatalogElement(true, "ButtonIcon_GameMode_Family", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/UD/ButtonIcon_GameMode_Family_UD.png");
	public static CatalogElement ButtonIcon_GameMode_Geography_UD = new CatalogElement(true, "ButtonIcon_GameMode_Geography", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/UD/ButtonIcon_GameMode_Geography_UD.png");
	public static CatalogElement ButtonIcon_GameMode_Halloween_UD = new CatalogElement(true, "ButtonIcon_GameMode_Halloween", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/UD/ButtonIcon_GameMode_Halloween_UD.png");
	public static CatalogElement ButtonIcon_GameMode_Hardcore_UD = new CatalogElement(true, "ButtonIcon_GameMode_Hardcore", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/UD/ButtonIcon_GameMode_Hardcore_UD.png");
	public static CatalogElement ButtonIcon_GameMode_History_UD = new CatalogElement(true, "ButtonIcon_GameMode_History", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/UD/ButtonIcon_GameMode_History_UD.png");
	public static CatalogElement ButtonIcon_GameMode_HolidayFun_UD = new CatalogElement(true, "ButtonIcon_GameMode_HolidayFun", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/UD/ButtonIcon_GameMode_HolidayFun_UD.png");
	public static CatalogElement ButtonIcon_GameMode_LostLetters_UD = new CatalogElement(true, "ButtonIcon_GameMode_LostLetters", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/UD/ButtonIcon_GameMode_LostLetters_UD.png");
	public static CatalogElement ButtonIcon_GameMode_Mastery_UD = new CatalogElement(true, "ButtonIcon_GameMode_Mastery", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/UD/ButtonIcon_GameMode_Mastery_UD.png");
	public static CatalogElement ButtonIcon_GameMode_MasteryBabyNames_UD = new CatalogElement(true, "ButtonIcon_GameMode_MasteryBabyNames", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/UD/ButtonIcon_GameMode_MasteryBabyNames_UD.png");
	public static CatalogElement ButtonIcon_GameMode_MegaList_UD = new CatalogElement(true, "ButtonIcon_GameMode_MegaList", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/UD/ButtonIcon_GameMode_MegaList_UD.png");
	public static CatalogElement ButtonIcon_GameMode_MissionFood_UD = new CatalogElement(true, "ButtonIcon_GameMode_MissionFood", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/UD/ButtonIcon_GameMode_MissionFood_UD.png");
	public static CatalogElement ButtonIcon_GameMode_Mixup_UD = new CatalogElement(true, "ButtonIcon_GameMode_Mixup", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/UD/ButtonIcon_GameMode_Mixup_UD.png");
	public static CatalogElement ButtonIcon_GameMode_Party_UD = new CatalogElement(true, "ButtonIcon_GameMode_Party", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/UD/ButtonIcon_GameMode_Party_UD.png");
	public static CatalogElement ButtonIcon_GameMode_Plenty_UD = new CatalogElement(true, "ButtonIcon_GameMode_Plenty", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/UD/ButtonIcon_GameMode_Plenty_UD.png");
	public static CatalogElement ButtonIcon_GameMode_Quickplay_UD = new CatalogElement(true, "ButtonIcon_GameMode_Quickplay", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/UD/ButtonIcon_GameMode_Quickplay_UD.png");
	public static CatalogElement ButtonIcon_GameMode_Science_UD = new CatalogElement(true, "ButtonIcon_GameMode_Science", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/UD/ButtonIcon_GameMode_Science_UD.png");
	public static CatalogElement ButtonIcon_GameMode_Snack_UD = new CatalogElement(true, "ButtonIcon_GameMode_Snack", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/UD/ButtonIcon_GameMode_Snack_UD.png");
	public static CatalogElement ButtonIcon_GameMode_Solstice_UD = new CatalogElement(true, "ButtonIcon_GameMode_Solstice", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/UD/ButtonIcon_GameMode_Solstice_UD.png");
	public static CatalogElement ButtonIcon_GameMode_Spelling_UD = new CatalogElement(true, "ButtonIcon_GameMode_Spelling", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/UD/ButtonIcon_GameMode_Spelling_UD.png");
	public static CatalogElement ButtonIcon_GameMode_Sports_UD = new CatalogElement(true, "ButtonIcon_GameMode_Sports", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/UD/ButtonIcon_GameMode_Sports_UD.png");
	public static CatalogElement ButtonIcon_GameMode_Spring_UD = new CatalogElement(true, "ButtonIcon_GameMode_Spring", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/UD/ButtonIcon_GameMode_Spring_UD.png");
	public static CatalogElement ButtonIcon_GameMode_Thanksgiving_UD = new CatalogElement(true, "ButtonIcon_GameMode_Thanksgiving", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/UD/ButtonIcon_GameMode_Thanksgiving_UD.png");
	public static CatalogElement ButtonIcon_GameMode_ThreeLetter_UD = new CatalogElement(true, "ButtonIcon_GameMode_ThreeLetter", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/UD/ButtonIcon_GameMode_ThreeLetter_UD.png");
	public static CatalogElement ButtonIcon_GameMode_TripleThreat_UD = new CatalogElement(true, "ButtonIcon_GameMode_TripleThreat", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/UD/ButtonIcon_GameMode_TripleThreat_UD.png");
	public static CatalogElement ButtonIcon_GameMode_UnusualLetters_UD = new CatalogElement(true, "ButtonIcon_GameMode_UnusualLetters", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/UD/ButtonIcon_GameMode_UnusualLetters_UD.png");
	public static CatalogElement ButtonIcon_GameMode_Vacations_UD = new CatalogElement(true, "ButtonIcon_GameMode_Vacations", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/UD/ButtonIcon_GameMode_Vacations_UD.png");
	public static CatalogElement ButtonIcon_GameMode_Valentine_UD = new CatalogElement(true, "ButtonIcon_GameMode_Valentine", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/UD/ButtonIcon_GameMode_Valentine_UD.png");
	public static CatalogElement ButtonIcon_Guest_UD = new CatalogElement(true, "ButtonIcon_Guest", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/UD/ButtonIcon_Guest_UD.png");
	public static CatalogElement ButtonIcon_HappyFace_UD = new CatalogElement(true, "ButtonIcon_HappyFace", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/UD/ButtonIcon_HappyFace_UD.png");
	public static CatalogElement ButtonIcon_HowToPlay_UD = new CatalogElement(true, "ButtonIcon_HowToPlay", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/UD/ButtonIcon_HowToPlay_UD.png");
	public static CatalogElement ButtonIcon_Locked_UD = new CatalogElement(true, "ButtonIcon_Locked", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/UD/ButtonIcon_Locked_UD.png");
	public static CatalogElement ButtonIcon_MoreFun_UD = new CatalogElement(true, "ButtonIcon_MoreFun", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/UD/ButtonIcon_MoreFun_UD.png");
	public static CatalogElement ButtonIcon_Names_UD = new CatalogElement(true, "ButtonIcon_Names", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/UD/ButtonIcon_Names_UD.png");
	public static CatalogElement ButtonIcon_NeverRate_UD = new CatalogElement(true, "ButtonIcon_NeverRate", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/UD/ButtonIcon_NeverRate_UD.png");
	public static CatalogElement ButtonIcon_NoAds_UD = new CatalogElement(true, "ButtonIcon_NoAds", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/UD/ButtonIcon_NoAds_UD.png");
	public static CatalogElement ButtonIcon_Play_UD = new CatalogElement(true, "ButtonIcon_Play", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/UD/ButtonIcon_Play_UD.png");
	public static CatalogElement ButtonIcon_Privacy_UD = new CatalogElement(true, "ButtonIcon_Privacy", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/UD/ButtonIcon_Privacy_UD.png");
	public static CatalogElement ButtonIcon_RateMe_UD = new CatalogElement(true, "ButtonIcon_RateMe", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/UD/ButtonIcon_RateMe_UD.png");
	public static CatalogElement ButtonIcon_RematchIcon_UD = new CatalogElement(true, "ButtonIcon_RematchIcon", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/UD/ButtonIcon_RematchIcon_UD.png");
	public static CatalogElement ButtonIcon_RemindMe_UD = new CatalogElement(true, "ButtonIcon_RemindMe", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/UD/ButtonIcon_RemindMe_UD.png");
	public static CatalogElement ButtonIcon_RestorePurchases_UD = new CatalogElement(true, "ButtonIcon_RestorePurchases", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/UD/ButtonIcon_RestorePurchases_UD.png");
	public static CatalogElement ButtonIcon_RockMusic_UD = new CatalogElement(true, "ButtonIcon_RockMusic", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/UD/ButtonIcon_RockMusic_UD.png");
	public static CatalogElement ButtonIcon_SadFace_UD = new CatalogElement(true, "ButtonIcon_SadFace", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/UD/ButtonIcon_SadFace_UD.png");
	public static CatalogElement ButtonIcon_SaleBanner_UD = new CatalogElement(true, "ButtonIcon_SaleBanner", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/UD/ButtonIcon_SaleBanner_UD.png");
	public static CatalogElement ButtonIcon_SaleSlash_UD = new CatalogElement(true, "ButtonIcon_SaleSlash", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/UD/ButtonIcon_SaleSlash_UD.png");
	public static CatalogElement ButtonIcon_SendAirplane_UD = new CatalogElement(true, "ButtonIcon_SendAirplane", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/UD/ButtonIcon_SendAirplane_UD.png");
	public static CatalogElement ButtonIcon_Store_SummerGames03_UD = new CatalogElement(true, "ButtonIcon_Store_SummerGames03", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/UD/ButtonIcon_Store_SummerGames03_UD.png");
	public static CatalogElement ButtonIcon_Terms_UD = new CatalogElement(true, "ButtonIcon_Terms", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/UD/ButtonIcon_Terms_UD.png");
	public static CatalogElement ButtonIcon_ThemedMissions_UD = new CatalogElement(true, "ButtonIcon_ThemedMissions", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/UD/ButtonIcon_ThemedMissions_UD.png");
	public static CatalogElement ButtonIcon_ThreatMission1_UD = new CatalogElement(true, "ButtonIcon_ThreatMission1", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/UD/ButtonIcon_ThreatMission1_UD.png");
	public static CatalogElement ButtonIcon_ThreatMission2_UD = new CatalogElement(true, "ButtonIcon_ThreatMission2", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/UD/ButtonIcon_ThreatMission2_UD.png");
	public static CatalogElement ButtonIcon_ThreatMission3_UD = new CatalogElement(true, "ButtonIcon_ThreatMission3", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/UD/ButtonIcon_ThreatMission3_UD.png");
	public static CatalogElement ButtonIcon_TimeAttack1_UD = new CatalogElement(true, "ButtonIcon_TimeAttack1", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/UD/ButtonIcon_TimeAttack1_UD.png");
	public static CatalogElement ButtonIcon_TimeAttack2_UD = new CatalogElement(true, "ButtonIcon_TimeAttack2", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/UD/ButtonIcon_TimeAttack2_UD.png");
	public static CatalogElement ButtonIcon_TimeAttack3_UD = new CatalogElement(true, "ButtonIcon_TimeAttack3", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/UD/ButtonIcon_TimeAttack3_UD.png");
	public static CatalogElement ButtonIcon_TournamentAnimal_UD = new CatalogElement(true, "ButtonIcon_TournamentAnimal", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/UD/ButtonIcon_TournamentAnimal_UD.png");
	public static CatalogElement ButtonIcon_UpdateGear_UD = new CatalogElement(true, "ButtonIcon_UpdateGear", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/UD/ButtonIcon_UpdateGear_UD.png");
	public static CatalogElement ButtonIcon_WatchAd_UD = new CatalogElement(true, "ButtonIcon_WatchAd", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/UD/ButtonIcon_WatchAd_UD.png");
	/// <summary>
	/// This is the last true UD entry. Like all 160 true elements, its path begins with the same
	/// literal "Assets/Libraries/BELTEZA/Textures/Asset Bundles/" prefix, and the space in "Asset
	/// Bundles" belongs to that string.
	/// </summary>
	public static CatalogElement ButtonIcon_Word_UD = new CatalogElement(true, "ButtonIcon_Word", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/ButtonIcon/UD/ButtonIcon_Word_UD.png");
	public static CatalogElement ButtonIcon_RetryIcon_HD = new CatalogElement(false, "ButtonIcon_RetryIcon", "HD", "ButtonIcon/HD/ButtonIcon_RetryIcon_HD");
	public static CatalogElement ButtonIcon_RightArrow_HD = new CatalogElement(false, "ButtonIcon_RightArrow", "HD", "ButtonIcon/HD/ButtonIcon_RightArrow_HD");
	/// <summary>
	/// These are the UD counterparts of the two false HD entries above. They share the names
	/// "ButtonIcon_RetryIcon" and "ButtonIcon_RightArrow" with those entries and differ only in the
	/// "UD" argument and in the folder and suffix of the short path.
	/// </summary>
	public static CatalogElement ButtonIcon_RetryIcon_UD = new CatalogElement(false, "ButtonIcon_RetryIcon", "UD", "ButtonIcon/UD/ButtonIcon_RetryIcon_UD");
	public static CatalogElement ButtonIcon_RightArrow_UD = new CatalogElement(false, "ButtonIcon_RightArrow", "UD", "ButtonIcon/UD/ButtonIcon_RightArrow_UD");
	
	/// <summary>
	/// A nested holder of string constants, with one constant for each of the 82 distinct icon
	/// names plus NONE. Each value equals the name argument given to the icon's elements, so one
	/// constant identifies both the HD and the UD element of that icon. For example,
	/// ResourceTypes.ButtonIcon_Exit is "ButtonIcon_Exit", which is shared by ButtonIcon_Exit_HD
	/// and ButtonIcon_Exit_UD.
	/// </summary>
	public class ResourceTypes
	{
		/// <summary>
		/// No element in this catalog uses "NONE" as its name. Code that looks up an element by
		/// this value therefore finds nothing in this catalog, which makes it usable as an explicit
		/// "no icon" value for callers that compare against it.
		/// </summary>
		public const string NONE = "NONE";
		/// <summary>
		/// Each constant's value is spelled exactly like its identifier. Because these are const,
		/// their text is compiled into every caller that uses them, so changing a value without
		/// rebuilding those callers leaves them passing the old string.
		/// </summary>
		public const string ButtonIcon_BlueSaleBanner = "ButtonIcon_BlueSaleBanner";
		public const string ButtonIcon_Bundle_1 = "ButtonIcon_Bundle_1";
		public const string ButtonIcon_ChallengeFriends = "ButtonIcon_ChallengeFriends";
		public const string ButtonIcon_ChangeAvatar = "ButtonIcon_ChangeAvatar";
		public const string ButtonIcon_ComingSoon = "ButtonIcon_ComingSoon";
		public const string ButtonIcon_Dispute = "ButtonIcon_Dispute";
		public const string ButtonIcon_DisputeSubmitted = "ButtonIcon_DisputeSubmitted";
		public const string ButtonIcon_EndOfSummer_Frame = "ButtonIcon_EndOfSummer_Frame";
		public const string ButtonIcon_Exit = "ButtonIcon_Exit";
		public const string ButtonIcon_ExitWhite = "ButtonIcon_ExitWhite";
		public const string ButtonIcon_Facebook = "ButtonIcon_Facebook";
		public const string ButtonIcon_FaceOff1 = "ButtonIcon_FaceOff1";
		public const string ButtonIcon_FaceOff2 = "ButtonIcon_FaceOff2";
		public const string ButtonIcon_FaceOff3 = "ButtonIcon_FaceOff3";
		public const string ButtonIcon_GameMode_Animals = "ButtonIcon_GameMode_Animals";
		public const string ButtonIcon_GameMode_AnyLetter = "ButtonIcon_GameMode_AnyLetter";
		public const string ButtonIcon_GameMode_Arts = "ButtonIcon_GameMode_Arts";
		public const string ButtonIcon_GameMode_Bookworm = "ButtonIcon_GameMode_Bookworm";
		public const string ButtonIcon_GameMode_Contribute = "ButtonIcon_GameMode_Contribute";
		public const string ButtonIcon_GameMode_Entertainment2 = "ButtonIcon_GameMode_Entertainment2";
		public const string ButtonIcon_GameMode_Entertainment = "ButtonIcon_GameMode_Entertainment";
		public const string ButtonIcon_GameMode_Family = "ButtonIcon_GameMode_Family";
		public const string ButtonIcon_GameMode_Geography = "ButtonIcon_GameMode_Geography";
		public const string ButtonIcon_GameMode_Halloween = "ButtonIcon_GameMode_Halloween";
		public const string ButtonIcon_GameMode_Hardcore = "ButtonIcon_GameMode_Hardcore";
		public const string ButtonIcon_GameMode_History = "ButtonIcon_GameMode_History";
		public const string ButtonIcon_GameMode_HolidayFun = "ButtonIcon_GameMode_HolidayFun";
		public const string ButtonIcon_GameMode_LostLetters = "ButtonIcon_GameMode_LostLetters";
		public const string ButtonIcon_GameMode_Mastery = "ButtonIcon_GameMode_Mastery";
		public const string ButtonIcon_GameMode_MasteryBabyNames = "ButtonIcon_GameMode_MasteryBabyNames";
		public const string ButtonIcon_GameMode_MegaList = "ButtonIcon_GameMode_MegaList";
		public const string ButtonIcon_GameMode_MissionFood = "ButtonIcon_GameMode_MissionFood";
		public const string ButtonIcon_GameMode_Mixup = "ButtonIcon_GameMode_Mixup";
		public const string ButtonIcon_GameMode_Party = "ButtonIcon_GameMode_Party";
		public const string ButtonIcon_GameMode_Plenty = "ButtonIcon_GameMode_Plenty";
		public const string ButtonIcon_GameMode_Quickplay = "ButtonIcon_GameMode_Quickplay";
		public const string ButtonIcon_GameMode_Science = "ButtonIcon_GameMode_Science";
		public const string ButtonIcon_GameMode_Snack = "ButtonIcon_GameMode_Snack";
		public const string ButtonIcon_GameMode_Solstice = "ButtonIcon_GameMode_Solstice";
		public const string ButtonIcon_GameMode_Spelling = "ButtonIcon_GameMode_Spelling";
		public const string ButtonIcon_GameMode_Sports = "ButtonIcon_GameMode_Sports";
		public const string ButtonIcon_GameMode_Spring = "ButtonIcon_GameMode_Spring";
		public const string ButtonIcon_GameMode_Thanksgiving = "ButtonIcon_GameMode_Thanksgiving";
		public const string ButtonIcon_GameMode_ThreeLetter = "ButtonIcon_GameMode_ThreeLetter";
		public const string ButtonIcon_GameMode_TripleThreat = "ButtonIcon_GameMode_TripleThreat";
		public const string ButtonIcon_GameMode_UnusualLetters = "ButtonIcon_GameMode_UnusualLetters";
		public const string ButtonIcon_GameMode_Vacations = "ButtonIcon_GameMode_Vacations";
		public const string ButtonIcon_GameMode_Valentine = "ButtonIcon_GameMode_Valentine";
		public const string ButtonIcon_Guest = "ButtonIcon_Guest";
		public const string ButtonIcon_HappyFace = "ButtonIcon_HappyFace";
		public const string ButtonIcon_HowToPlay = "ButtonIcon_HowToPlay";
		public const string ButtonIcon_Locked = "ButtonIcon_Locked";
		public const string ButtonIcon_MoreFun = "ButtonIcon_MoreFun";
		public const string ButtonIcon_Names = "ButtonIcon_Names";
		public const string ButtonIcon_NeverRate = "ButtonIcon_NeverRate";
		public const string ButtonIcon_NoAds = "ButtonIcon_NoAds";
		public const string ButtonIcon_Play = "ButtonIcon_Play";
		public const string ButtonIcon_Privacy = "ButtonIcon_Privacy";
		public const string ButtonIcon_RateMe = "ButtonIcon_RateMe";
		public const string ButtonIcon_RematchIcon = "ButtonIcon_RematchIcon";
		public const string ButtonIcon_RemindMe = "ButtonIcon_RemindMe";
		public const string ButtonIcon_RestorePurchases = "ButtonIcon_RestorePurchases";
		public const string ButtonIcon_RockMusic = "ButtonIcon_RockMusic";
		public const string ButtonIcon_SadFace = "ButtonIcon_SadFace";
		public const string ButtonIcon_SaleBanner = "ButtonIcon_SaleBanner";
		public const string ButtonIcon_SaleSlash = "ButtonIcon_SaleSlash";
		public const string ButtonIcon_SendAirplane = "ButtonIcon_SendAirplane";
		public const string ButtonIcon_Store_SummerGames03 = "ButtonIcon_Store_SummerGames03";
		public const string ButtonIcon_Terms = "ButtonIcon_Terms";
		public const string ButtonIcon_ThemedMissions = "ButtonIcon_ThemedMissions";
		public const string ButtonIcon_ThreatMission1 = "ButtonIcon_ThreatMission1";
		public const string ButtonIcon_ThreatMission2 = "ButtonIcon_ThreatMission2";
		public const string ButtonIcon_ThreatMission3 = "ButtonIcon_ThreatMission3";
		public const string ButtonIcon_TimeAttack1 = "ButtonIcon_TimeAttack1";
		public const string ButtonIcon_TimeAttack2 = "ButtonIcon_TimeAttack2";
		public const string ButtonIcon_TimeAttack3 = "ButtonIcon_TimeAttack3";
		public const string ButtonIcon_TournamentAnimal = "ButtonIcon_TournamentAnimal";
		public const string ButtonIcon_UpdateGear = "ButtonIcon_UpdateGear";
		public const string ButtonIcon_WatchAd = "ButtonIcon_WatchAd";
		public const string ButtonIcon_Word = "ButtonIcon_Word";
		/// <summary>
		/// The two names used only by the false elements come last here, after the 80 names shared
		/// by the true HD and UD blocks. This mirrors their position at the end of the element
		/// fields and of m_Catalogs.
		/// </summary>
		public const string ButtonIcon_RetryIcon = "ButtonIcon_RetryIcon";
		public const string ButtonIcon_RightArrow = "ButtonIcon_RightArrow";
	}

	/// <summary>
	/// The getter hands out the static array itself, not a copy. Writing into the returned array
	/// changes what every instance and every later reader sees, and because the array is static,
	/// every instance returns the same 164 entries.
	/// </summary>
	public override CatalogElement[] catalogs
	{
		get { return m_Catalogs; }
	}
	
	/// <summary>
	/// Returning NAME keeps the catalog name fixed for every instance. bundleName reads this
	/// property rather than the constant, so a subclass that overrides catalogName also changes the
	/// key that bundleName sends to the manifest.
	/// </summary>
	public override string catalogName
	{
		get { return NAME; }
	}

	/// <summary>
	/// m_BundleName is not declared in this class, so it is an inherited field that holds a
	/// per-instance cache. Unlike the static element list, each catalog instance resolves and
	/// stores its own bundle name.
	/// </summary>
	public override string bundleName
	{
		get
		{
				if(string.IsNullOrEmpty(m_BundleName))
				{
					// The lookup runs at most once per instance while it returns a non-empty name;
					// the result is then cached. If the manifest has no name for this catalog and
					// returns null or empty, the lookup repeats on every read. It needs
					// `BELTEZASettings.instance` and its `bundleManifest` to exist by the first read,
					// since nothing here checks them for null.
					m_BundleName = BELTEZA.BELTEZASettings.instance.bundleManifest.GetBundleNameForCatalog(catalogName);
				}
			// The getter returns the cached name when one is set. Otherwise it returns whatever
			// the manifest lookup just produced, which can itself be null or empty when the
			// manifest has no entry for "ButtonIcon".
			return m_BundleName;
		}
	}

	/// <summary>
	/// The getter reports the class-wide constant, not a value computed from the elements. It
	/// therefore stays true even though four elements pass false as their own first argument.
	/// </summary>
	public override bool hasDownloadedContent
	{
		get { return HAS_DOWNLOADED_CONTENT; }
	}
	
	/// <summary>
	/// The array holds 164 references: 80 true HD, 80 true UD and then 4 false elements. Its
	/// initializer must stay below the element fields, because static field initializers run in
	/// textual order and any field declared after it would still be null when the array is filled.
	/// The array stores the objects the fields held at that moment, so adding an element field
	/// without listing it here keeps it out of catalogs.
	/// </summary>
	private static CatalogElement[] m_Catalogs =
	{
		ButtonIcon_BlueSaleBanner_HD, 
		ButtonIcon_Bundle_1_HD, 
		ButtonIcon_ChallengeFriends_HD, 
		ButtonIcon_ChangeAvatar_HD, 
		ButtonIcon_ComingSoon_HD, 
		ButtonIcon_Dispute_HD, 
		ButtonIcon_DisputeSubmitted_HD, 
		ButtonIcon_EndOfSummer_Frame_HD, 
		ButtonIcon_Exit_HD, 
		ButtonIcon_ExitWhite_HD, 
		ButtonIcon_Facebook_HD, 
		ButtonIcon_FaceOff1_HD, 
		ButtonIcon_FaceOff2_HD, 
		ButtonIcon_FaceOff3_HD, 
		ButtonIcon_GameMode_Animals_HD, 
		ButtonIcon_GameMode_AnyLetter_HD, 
		ButtonIcon_GameMode_Arts_HD, 
		ButtonIcon_GameMode_Bookworm_HD, 
		ButtonIcon_GameMode_Contribute_HD, 
		ButtonIcon_GameMode_Entertainment2_HD, 
		ButtonIcon_GameMode_Entertainment_HD, 
		ButtonIcon_GameMode_Family_HD, 
		ButtonIcon_GameMode_Geography_HD, 
		ButtonIcon_GameMode_Halloween_HD, 
		ButtonIcon_GameMode_Hardcore_HD, 
		ButtonIcon_GameMode_History_HD, 
		ButtonIcon_GameMode_HolidayFun_HD, 
		ButtonIcon_GameMode_LostLetters_HD, 
		ButtonIcon_GameMode_Mastery_HD, 
		ButtonIcon_GameMode_MasteryBabyNames_HD, 
		ButtonIcon_GameMode_MegaList_HD, 
		ButtonIcon_GameMode_MissionFood_HD, 
		ButtonIcon_GameMode_Mixup_HD, 
		ButtonIcon_GameMode_Party_HD, 
		ButtonIcon_GameMode_Plenty_HD, 
		ButtonIcon_GameMode_Quickplay_HD, 
		ButtonIcon_GameMode_Science_HD, 
		ButtonIcon_GameMode_Snack_HD, 
		ButtonIcon_GameMode_Solstice_HD, 
		ButtonIcon_GameMode_Spelling_HD, 
		ButtonIcon_GameMode_Sports_HD, 
		ButtonIcon_GameMode_Spring_HD, 
		ButtonIcon_GameMode_Thanksgiving_HD, 
		ButtonIcon_GameMode_ThreeLetter_HD, 
		ButtonIcon_GameMode_TripleThreat_HD, 
		ButtonIcon_GameMode_UnusualLetters_HD, 
		ButtonIcon_GameMode_Vacations_HD, 
		ButtonIcon_GameMode_Valentine_HD, 
		ButtonIcon_Guest_HD, 
		ButtonIcon_HappyFace_HD, 
		ButtonIcon_HowToPlay_HD, 
		ButtonIcon_Locked_HD, 
		ButtonIcon_MoreFun_HD, 
		ButtonIcon_Names_HD, 
		ButtonIcon_NeverRate_HD, 
		ButtonIcon_NoAds_HD, 
		ButtonIcon_Play_HD, 
		ButtonIcon_Privacy_HD, 
		ButtonIcon_RateMe_HD, 
		ButtonIcon_RematchIcon_HD, 
		ButtonIcon_RemindMe_HD, 
		ButtonIcon_RestorePurchases_HD, 
		ButtonIcon_RockMusic_HD, 
		ButtonIcon_SadFace_HD, 
		ButtonIcon_SaleBanner_HD, 
		ButtonIcon_SaleSlash_HD, 
		ButtonIcon_SendAirplane_HD, 
		ButtonIcon_Store_SummerGames03_HD, 
		ButtonIcon_Terms_HD, 
		ButtonIcon_ThemedMissions_HD, 
		ButtonIcon_ThreatMission1_HD, 
		ButtonIcon_ThreatMission2_HD, 
		ButtonIcon_ThreatMission3_HD, 
		ButtonIcon_TimeAttack1_HD, 
		ButtonIcon_TimeAttack2_HD, 
		ButtonIcon_TimeAttack3_HD, 
		ButtonIcon_TournamentAnimal_HD, 
		ButtonIcon_UpdateGear_HD, 
		ButtonIcon_WatchAd_HD, 
		ButtonIcon_Word_HD, 
		ButtonIcon_BlueSaleBanner_UD, 
		ButtonIcon_Bundle_1_UD, 
		ButtonIcon_ChallengeFriends_UD, 
		ButtonIcon_ChangeAvatar_UD, 
		ButtonIcon_ComingSoon_UD, 
		ButtonIcon_Dispute_UD, 
		ButtonIcon_DisputeSubmitted_UD, 
		ButtonIcon_EndOfSummer_Frame_UD, 
		ButtonIcon_Exit_UD, 
		ButtonIcon_ExitWhite_UD, 
		ButtonIcon_Facebook_UD, 
		ButtonIcon_FaceOff1_UD, 
		ButtonIcon_FaceOff2_UD, 
		ButtonIcon_FaceOff3_UD, 
		ButtonIcon_GameMode_Animals_UD, 
		ButtonIcon_GameMode_AnyLetter_UD, 
		ButtonIcon_GameMode_Arts_UD, 
		ButtonIcon_GameMode_Bookworm_UD, 
		ButtonIcon_GameMode_Contribute_UD, 
		ButtonIcon_GameMode_Entertainment2_UD, 
		ButtonIcon_GameMode_Entertainment_UD, 
		ButtonIcon_GameMode_Family_UD, 
		ButtonIcon_GameMode_Geography_UD, 
		ButtonIcon_GameMode_Halloween_UD, 
		ButtonIcon_GameMode_Hardcore_UD, 
		ButtonIcon_GameMode_History_UD, 
		ButtonIcon_GameMode_HolidayFun_UD, 
		ButtonIcon_GameMode_LostLetters_UD, 
		ButtonIcon_GameMode_Mastery_UD, 
		ButtonIcon_GameMode_MasteryBabyNames_UD, 
		ButtonIcon_GameMode_MegaList_UD, 
		ButtonIcon_GameMode_MissionFood_UD, 
		ButtonIcon_GameMode_Mixup_UD, 
		ButtonIcon_GameMode_Party_UD, 
		ButtonIcon_GameMode_Plenty_UD, 
		ButtonIcon_GameMode_Quickplay_UD, 
		ButtonIcon_GameMode_Science_UD, 
		ButtonIcon_GameMode_Snack_UD, 
		ButtonIcon_GameMode_Solstice_UD, 
		ButtonIcon_GameMode_Spelling_UD, 
		ButtonIcon_GameMode_Sports_UD, 
		ButtonIcon_GameMode_Spring_UD, 
		ButtonIcon_GameMode_Thanksgiving_UD, 
		ButtonIcon_GameMode_ThreeLetter_UD, 
		ButtonIcon_GameMode_TripleThreat_UD, 
		ButtonIcon_GameMode_UnusualLetters_UD, 
		ButtonIcon_GameMode_Vacations_UD, 
		ButtonIcon_GameMode_Valentine_UD, 
		ButtonIcon_Guest_UD, 
		ButtonIcon_HappyFace_UD, 
		ButtonIcon_HowToPlay_UD, 
		ButtonIcon_Locked_UD, 
		ButtonIcon_MoreFun_UD, 
		ButtonIcon_Names_UD, 
		ButtonIcon_NeverRate_UD, 
		ButtonIcon_NoAds_UD, 
		ButtonIcon_Play_UD, 
		ButtonIcon_Privacy_UD, 
		ButtonIcon_RateMe_UD, 
		ButtonIcon_RematchIcon_UD, 
		ButtonIcon_RemindMe_UD, 
		ButtonIcon_RestorePurchases_UD, 
		ButtonIcon_RockMusic_UD, 
		ButtonIcon_SadFace_UD, 
		ButtonIcon_SaleBanner_UD, 
		ButtonIcon_SaleSlash_UD, 
		ButtonIcon_SendAirplane_UD, 
		ButtonIcon_Store_SummerGames03_UD, 
		ButtonIcon_Terms_UD, 
		ButtonIcon_ThemedMissions_UD, 
		ButtonIcon_ThreatMission1_UD, 
		ButtonIcon_ThreatMission2_UD, 
		ButtonIcon_ThreatMission3_UD, 
		ButtonIcon_TimeAttack1_UD, 
		ButtonIcon_TimeAttack2_UD, 
		ButtonIcon_TimeAttack3_UD, 
		ButtonIcon_TournamentAnimal_UD, 
		ButtonIcon_UpdateGear_UD, 
		ButtonIcon_WatchAd_UD, 
		ButtonIcon_Word_UD, 
		ButtonIcon_RetryIcon_HD, 
		ButtonIcon_RightArrow_HD, 
		ButtonIcon_RetryIcon_UD, 
		ButtonIcon_RightArrow_UD
	};
}
