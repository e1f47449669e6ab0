/*
 * Describes the Missions texture assets as a catalog. Each public static CatalogElement pairs a
 * resource key with a resolution tag, "HD" or "UD", and an asset path. m_Catalogs gathers all 107
 * of them and hands them to the ResourceCatalog base through the catalogs override. The keys are
 * string constants in the nested ResourceTypes class, and each one's value equals its name. When
 * OnEnable runs, the live object stores itself as the static instance and then calls the
 * LinkFallbacks hook. bundleName is looked up from the bundle manifest in BELTEZASettings using
 * NAME, and hasDownloadedContent returns a constant flag.
 */
using BELTEZA;
using BELTEZA.Catalogs;
using UnityEngine;

/// <summary>
/// AUTO-GENERATED SOURCE CATALOG
/// DO NOT MODIFY
/// </summary>
[System.Serializable]
public class MissionsCatalog : ResourceCatalog
{
	/// <summary>
	/// catalogName returns this name, and the bundleName getter passes it to
	/// GetBundleNameForCatalog. Changing it therefore changes which manifest entry the bundle name
	/// is looked up under. As a const, its value is copied into any code that reads NAME at compile
	/// time, so code already compiled against the old value keeps that old string until it is
	/// rebuilt.
	/// </summary>
	public const string NAME = "Missions";
	/// <summary>
	/// This is the value the hasDownloadedContent override returns. Because it is a const, that
	/// getter always yields true for this catalog, whatever state the object is in at runtime.
	/// </summary>
	public const bool HAS_DOWNLOADED_CONTENT = true;

	/// <summary>
	/// This nested class holds only string constants, and each value is spelled exactly like its
	/// identifier. It has 57 members: NONE, 16 how-to-play keys and 40 reward keys. The same
	/// strings appear as the second argument of the CatalogElement constructors below. A caller can
	/// therefore name an image through ResourceTypes instead of typing the literal, and the
	/// compiler checks the spelling. The class declares no instance members, so only its constants
	/// are of use.
	/// </summary>
	public class ResourceTypes
	{
		/// <summary>
		/// NONE is not used as the key of any CatalogElement in this file. So no image entry in
		/// m_Catalogs carries it, and it sits apart from the 56 keys that do have at least one
		/// resolution.
		/// </summary>
		public const string NONE = "NONE";
		/// <summary>
		/// The how-to-play keys are not spelled uniformly. Some read "Howtoplay", others
		/// "HowtoPlay", "Faceoff" differs from the reward keys' "FaceOff", and the time-attack
		/// entries use "_00"/"_01" where the reward keys use "00"/"01". New keys and any lookups
		/// must copy the exact spelling of the constant. A key with the same letters in a different
		/// case is a different string.
		/// </summary>
		public const string Missions_Howtoplay_Animals = "Missions_Howtoplay_Animals";
		public const string Missions_Howtoplay_AnyLetter = "Missions_Howtoplay_AnyLetter";
		public const string Missions_Howtoplay_DoubleThreat = "Missions_Howtoplay_DoubleThreat";
		public const string Missions_HowtoPlay_Faceoff00 = "Missions_HowtoPlay_Faceoff00";
		public const string Missions_HowtoPlay_Faceoff01 = "Missions_HowtoPlay_Faceoff01";
		public const string Missions_Howtoplay_Food = "Missions_Howtoplay_Food";
		public const string Missions_Howtoplay_Geography = "Missions_Howtoplay_Geography";
		public const string Missions_HowtoPlay_Name = "Missions_HowtoPlay_Name";
		public const string Missions_Howtoplay_QuadrupalThreat = "Missions_Howtoplay_QuadrupalThreat";
		public const string Missions_HowtoPlay_RockMusic = "Missions_HowtoPlay_RockMusic";
		public const string Missions_Howtoplay_ThreeLetter = "Missions_Howtoplay_ThreeLetter";
		public const string Missions_HowtoPlay_TimeAttack_00 = "Missions_HowtoPlay_TimeAttack_00";
		public const string Missions_HowtoPlay_TimeAttack_01 = "Missions_HowtoPlay_TimeAttack_01";
		public const string Missions_Howtoplay_Word = "Missions_Howtoplay_Word";
		/// <summary>
		/// Most reward keys form groups of three that share a stem, such as Animals00, with the
		/// suffixes _Active, _Inactive and _Rewarded. Thirteen stems have all three suffixes,
		/// giving 39 keys, and one further key stands alone, for 40 reward keys in all. Each
		/// group's three keys have image entries at both HD and UD.
		/// </summary>
		public const string Missions_Reward_Animals00_Active = "Missions_Reward_Animals00_Active";
		public const string Missions_Reward_Animals00_Inactive = "Missions_Reward_Animals00_Inactive";
		public const string Missions_Reward_Animals00_Rewarded = "Missions_Reward_Animals00_Rewarded";
		public const string Missions_Reward_AnyLetter00_Active = "Missions_Reward_AnyLetter00_Active";
		public const string Missions_Reward_AnyLetter00_Inactive = "Missions_Reward_AnyLetter00_Inactive";
		public const string Missions_Reward_AnyLetter00_Rewarded = "Missions_Reward_AnyLetter00_Rewarded";
		public const string Missions_Reward_FaceOff00_Active = "Missions_Reward_FaceOff00_Active";
		public const string Missions_Reward_FaceOff00_Inactive = "Missions_Reward_FaceOff00_Inactive";
		public const string Missions_Reward_FaceOff00_Rewarded = "Missions_Reward_FaceOff00_Rewarded";
		public const string Missions_Reward_FaceOff01_Active = "Missions_Reward_FaceOff01_Active";
		public const string Missions_Reward_FaceOff01_Inactive = "Missions_Reward_FaceOff01_Inactive";
		public const string Missions_Reward_FaceOff01_Rewarded = "Missions_Reward_FaceOff01_Rewarded";
		public const string Missions_Reward_Geography00_Active = "Missions_Reward_Geography00_Active";
		public const string Missions_Reward_Geography00_Inactive = "Missions_Reward_Geography00_Inactive";
		public const string Missions_Reward_Geography00_Rewarded = "Missions_Reward_Geography00_Rewarded";
		/// <summary>
		/// This is the one reward key without the _Active and _Rewarded partners its neighbours
		/// have. It is also the only reward key that has an HD element but no UD element in this
		/// file. Asking this catalog for its UD image therefore finds no entry in m_Catalogs.
		/// </summary>
		public const string Missions_Reward_MissionFood00_Inactive = "Missions_Reward_MissionFood00_Inactive";
		public const string Missions_Reward_Names00_Active = "Missions_Reward_Names00_Active";
		public const string Missions_Reward_Names00_Inactive = "Missions_Reward_Names00_Inactive";
		public const string Missions_Reward_Names00_Rewarded = "Missions_Reward_Names00_Rewarded";
		public const string Missions_Reward_RockMusic00_Active = "Missions_Reward_RockMusic00_Active";
		public const string Missions_Reward_RockMusic00_Inactive = "Missions_Reward_RockMusic00_Inactive";
		public const string Missions_Reward_RockMusic00_Rewarded = "Missions_Reward_RockMusic00_Rewarded";
		public const string Missions_Reward_Threat00_Active = "Missions_Reward_Threat00_Active";
		public const string Missions_Reward_Threat00_Inactive = "Missions_Reward_Threat00_Inactive";
		public const string Missions_Reward_Threat00_Rewarded = "Missions_Reward_Threat00_Rewarded";
		public const string Missions_Reward_Threat01_Active = "Missions_Reward_Threat01_Active";
		public const string Missions_Reward_Threat01_Inactive = "Missions_Reward_Threat01_Inactive";
		public const string Missions_Reward_Threat01_Rewarded = "Missions_Reward_Threat01_Rewarded";
		public const string Missions_Reward_ThreeLetter00_Active = "Missions_Reward_ThreeLetter00_Active";
		public const string Missions_Reward_ThreeLetter00_Inactive = "Missions_Reward_ThreeLetter00_Inactive";
		public const string Missions_Reward_ThreeLetter00_Rewarded = "Missions_Reward_ThreeLetter00_Rewarded";
		public const string Missions_Reward_TimeAttack00_Active = "Missions_Reward_TimeAttack00_Active";
		public const string Missions_Reward_TimeAttack00_Inactive = "Missions_Reward_TimeAttack00_Inactive";
		public const string Missions_Reward_TimeAttack00_Rewarded = "Missions_Reward_TimeAttack00_Rewarded";
		public const string Missions_Reward_TimeAttack01_Active = "Missions_Reward_TimeAttack01_Active";
		public const string Missions_Reward_TimeAttack01_Inactive = "Missions_Reward_TimeAttack01_Inactive";
		public const string Missions_Reward_TimeAttack01_Rewarded = "Missions_Reward_TimeAttack01_Rewarded";
		public const string Missions_Reward_Word00_Active = "Missions_Reward_Word00_Active";
		public const string Missions_Reward_Word00_Inactive = "Missions_Reward_Word00_Inactive";
		public const string Missions_Reward_Word00_Rewarded = "Missions_Reward_Word00_Rewarded";
		/// <summary>
		/// These two keys differ from Missions_Howtoplay_DoubleThreat and
		/// Missions_Howtoplay_QuadrupalThreat only in the case of "Play". The HD elements for these
		/// two images use the lowercase keys, and the UD elements use these capitalised ones. The
		/// key used to look up such an image must match the resolution being asked for.
		/// </summary>
		public const string Missions_HowtoPlay_DoubleThreat = "Missions_HowtoPlay_DoubleThreat";
		public const string Missions_HowtoPlay_QuadrupalThreat = "Missions_HowtoPlay_QuadrupalThreat";
	}

	/// <summary>
	/// Every element here is built with the same four-part argument list: the literal true, a key
	/// equal to a ResourceTypes constant, the resolution tag "HD", and a project path. The path is
	/// "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/HD/" followed by the key, "_HD"
	/// and ".png". The field name is the key plus "_HD". For example, key
	/// Missions_Howtoplay_Animals gives the field Missions_Howtoplay_Animals_HD and the file
	/// Missions_Howtoplay_Animals_HD.png in the HD folder.
	/// </summary>
	public static CatalogElement Missions_Howtoplay_Animals_HD = new CatalogElement(true,"Missions_Howtoplay_Animals","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/HD/Missions_Howtoplay_Animals_HD.png");
	public static CatalogElement Missions_Howtoplay_AnyLetter_HD = new CatalogElement(true,"Missions_Howtoplay_AnyLetter","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/HD/Missions_Howtoplay_AnyLetter_HD.png");
	/// <summary>
	/// This HD element is keyed with the lowercase "Howtoplay" spelling. Its UD counterpart,
	/// Missions_HowtoPlay_DoubleThreat_UD, uses the capitalised key instead. The same split holds
	/// for the QuadrupalThreat pair. Renaming either key means updating its ResourceTypes constant,
	/// this constructor argument, the field name, the file name and the entry in m_Catalogs
	/// together.
	/// </summary>
	public static CatalogElement Missions_Howtoplay_DoubleThreat_HD = new CatalogElement(true,"Missions_Howtoplay_DoubleThreat","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/HD/Missions_Howtoplay_DoubleThreat_HD.png");
	public static CatalogElement Missions_HowtoPlay_Faceoff00_HD = new CatalogElement(true,"Missions_HowtoPlay_Faceoff00","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/HD/Missions_HowtoPlay_Faceoff00_HD.png");
	public static CatalogElement Missions_HowtoPlay_Faceoff01_HD = new CatalogElement(true,"Missions_HowtoPlay_Faceoff01","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/HD/Missions_HowtoPlay_Faceoff01_HD.png");
	public static CatalogElement Missions_Howtoplay_Food_HD = new CatalogElement(true,"Missions_Howtoplay_Food","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/HD/Missions_Howtoplay_Food_HD.png");
	public static CatalogElement Missions_Howtoplay_Geography_HD = new CatalogElement(true,"Missions_Howtoplay_Geography","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/HD/Missions_Howtoplay_Geography_HD.png");
	public static CatalogElement Missions_HowtoPlay_Name_HD = new CatalogElement(true,"Missions_HowtoPlay_Name","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/HD/Missions_HowtoPlay_Name_HD.png");
	public static CatalogElement Missions_Howtoplay_QuadrupalThreat_HD = new CatalogElement(true,"Missions_Howtoplay_QuadrupalThreat","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/HD/Missions_Howtoplay_QuadrupalThreat_HD.png");
	public static CatalogElement Missions_HowtoPlay_RockMusic_HD = new CatalogElement(true,"Missions_HowtoPlay_RockMusic","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/HD/Missions_HowtoPlay_RockMusic_HD.png");
	public static CatalogElement Missions_Howtoplay_ThreeLetter_HD = new CatalogElement(true,"Missions_Howtoplay_ThreeLetter","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/HD/Missions_Howtoplay_ThreeLetter_HD.png");
	public static CatalogElement Missions_HowtoPlay_TimeAttack_00_HD = new CatalogElement(true,"Missions_HowtoPlay_TimeAttack_00","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/HD/Missions_HowtoPlay_TimeAttack_00_HD.png");
	public static CatalogElement Missions_HowtoPlay_TimeAttack_01_HD = new CatalogElement(true,"Missions_HowtoPlay_TimeAttack_01","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/HD/Missions_HowtoPlay_TimeAttack_01_HD.png");
	public static CatalogElement Missions_Howtoplay_Word_HD = new CatalogElement(true,"Missions_Howtoplay_Word","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/HD/Missions_Howtoplay_Word_HD.png");
	/// <summary>
	/// From here down to the end of the HD block come the 40 reward images, following the 14
	/// how-to-play HD elements above. That makes 54 HD elements. They are listed in the same order
	/// as the reward constants in ResourceTypes, and m_Catalogs repeats that order.
	/// </summary>
	public static CatalogElement Missions_Reward_Animals00_Active_HD = new CatalogElement(true,"Missions_Reward_Animals00_Active","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/HD/Missions_Reward_Animals00_Active_HD.png");
	public static CatalogElement Missions_Reward_Animals00_Inactive_HD = new CatalogElement(true,"Missions_Reward_Animals00_Inactive","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/HD/Missions_Reward_Animals00_Inactive_HD.png");
	public static CatalogElement Missions_Reward_Animals00_Rewarded_HD = new CatalogElement(true,"Missions_Reward_Animals00_Rewarded","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/HD/Missions_Reward_Animals00_Rewarded_HD.png");
	public static CatalogElement Missions_Reward_AnyLetter00_Active_HD = new CatalogElement(true,"Missions_Reward_AnyLetter00_Active","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/HD/Missions_Reward_AnyLetter00_Active_HD.png");
	public static CatalogElement Missions_Reward_AnyLetter00_Inactive_HD = new CatalogElement(true,"Missions_Reward_AnyLetter00_Inactive","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/HD/Missions_Reward_AnyLetter00_Inactive_HD.png");
	public static CatalogElement Missions_Reward_AnyLetter00_Rewarded_HD = new CatalogElement(true,"Missions_Reward_AnyLetter00_Rewarded","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/HD/Missions_Reward_AnyLetter00_Rewarded_HD.png");
	public static CatalogElement Missions_Reward_FaceOff00_Active_HD = new CatalogElement(true,"Missions_Reward_FaceOff00_Active","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/HD/Missions_Reward_FaceOff00_Active_HD.png");
	public static CatalogElement Missions_Reward_FaceOff00_Inactive_HD = new CatalogElement(true,"Missions_Reward_FaceOff00_Inactive","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/HD/Missions_Reward_FaceOff00_Inactive_HD.png");
	public static CatalogElement Missions_Reward_FaceOff00_Rewarded_HD = new CatalogElement(true,"Missions_Reward_FaceOff00_Rewarded","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/HD/Missions_Reward_FaceOff00_Rewarded_HD.png");
	public static CatalogElement Missions_Reward_FaceOff01_Active_HD = new CatalogElement(true,"Missions_Reward_FaceOff01_Active","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/HD/Missions_Reward_FaceOff01_Active_HD.png");
	public static CatalogElement Missions_Reward_FaceOff01_Inactive_HD = new CatalogElement(true,"Missions_Reward_FaceOff01_Inactive","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/HD/Missions_Reward_FaceOff01_Inactive_HD.png");
	public static CatalogElement Missions_Reward_FaceOff01_Rewarded_HD = new CatalogElement(true,"Missions_Reward_FaceOff01_Rewarded","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/HD/Missions_Reward_FaceOff01_Rewarded_HD.png");
	public static CatalogElement Missions_Reward_Geography00_Active_HD = new CatalogElement(true,"Missions_Reward_Geography00_Active","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/HD/Missions_Reward_Geography00_Active_HD.png");
	public static CatalogElement Missions_Reward_Geography00_Inactive_HD = new CatalogElement(true,"Missions_Reward_Geography00_Inactive","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/HD/Missions_Reward_Geography00_Inactive_HD.png");
	public static CatalogElement Missions_Reward_Geography00_Rewarded_HD = new CatalogElement(true,"Missions_Reward_Geography00_Rewarded","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/HD/Missions_Reward_Geography00_Rewarded_HD.png");
	/// <summary>
	/// This is the only element for its key, since no MissionFood00 entry appears in the UD block
	/// below. Because of this entry, the HD block holds 54 elements while the UD block holds 53.
	/// </summary>
	public static CatalogElement Missions_Reward_MissionFood00_Inactive_HD = new CatalogElement(true,"Missions_Reward_MissionFood00_Inactive","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/HD/Missions_Reward_MissionFood00_Inactive_HD.png");
	public static CatalogElement Missions_Reward_Names00_Active_HD = new CatalogElement(true,"Missions_Reward_Names00_Active","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/HD/Missions_Reward_Names00_Active_HD.png");
	public static CatalogElement Missions_Reward_Names00_Inactive_HD = new CatalogElement(true,"Missions_Reward_Names00_Inactive","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/HD/Missions_Reward_Names00_Inactive_HD.png");
	public static CatalogElement Missions_Reward_Names00_Rewarded_HD = new CatalogElement(true,"Missions_Reward_Names00_Rewarded","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/HD/Missions_Reward_Names00_Rewarded_HD.png");
	public static CatalogElement Missions_Reward_RockMusic00_Active_HD = new CatalogElement(true,"Missions_Reward_RockMusic00_Active","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/HD/Missions_Reward_RockMusic00_Active_HD.png");
	public static CatalogElement Missions_Reward_RockMusic00_Inactive_HD = new CatalogElement(true,"Missions_Reward_RockMusic00_Inactive","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/HD/Missions_Reward_RockMusic00_Inactive_HD.png");
	public static CatalogElement Missions_Reward_RockMusic00_Rewarded_HD = new CatalogElement(true,"Missions_Reward_RockMusic00_Rewarded","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/HD/Missions_Reward_RockMusic00_Rewarded_HD.png");
	public static CatalogElement Missions_Reward_Threat00_Active_HD = new CatalogElement(true,"Missions_Reward_Threat00_Active","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/HD/Missions_Reward_Threat00_Active_HD.png");
	public static CatalogElement Missions_Reward_Threat00_Inactive_HD = new CatalogElement(true,"Missions_Reward_Threat00_Inactive","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/HD/Missions_Reward_Threat00_Inactive_HD.png");
	public static CatalogElement Missions_Reward_Threat00_Rewarded_HD = new CatalogElement(true,"Missions_Reward_Threat00_Rewarded","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/HD/Missions_Reward_Threat00_Rewarded_HD.png");
	public static CatalogElement Missions_Reward_Threat01_Active_HD = new CatalogElement(true,"Missions_Reward_Threat01_Active","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/HD/Missions_Reward_Threat01_Active_HD.png");
	public static CatalogElement Missions_Reward_Threat01_Inactive_HD = new CatalogElement(true,"Missions_Reward_Threat01_Inactive","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/HD/Missions_Reward_Threat01_Inactive_HD.png");
	public static CatalogElement Missions_Reward_Threat01_Rewarded_HD = new CatalogElement(true,"Missions_Reward_Threat01_Rewarded","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/HD/Missions_Reward_Threat01_Rewarded_HD.png");
	public static CatalogElement Missions_Reward_ThreeLetter00_Active_HD = new CatalogElement(true,"Missions_Reward_ThreeLetter00_Active","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/HD/Missions_Reward_ThreeLetter00_Active_HD.png");
	public static CatalogElement Missions_Reward_ThreeLetter00_Inactive_HD = new CatalogElement(true,"Missions_Reward_ThreeLetter00_Inactive","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/HD/Missions_Reward_ThreeLetter00_Inactive_HD.png");
	public static CatalogElement Missions_Reward_ThreeLetter00_Rewarded_HD = new CatalogElement(true,"Missions_Reward_ThreeLetter00_Rewarded","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/HD/Missions_Reward_ThreeLetter00_Rewarded_HD.png");
	public static CatalogElement Missions_Reward_TimeAttack00_Active_HD = new CatalogElement(true,"Missions_Reward_TimeAttack00_Active","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/HD/Missions_Reward_TimeAttack00_Active_HD.png");
	public static CatalogElement Missions_Reward_TimeAttack00_Inactive_HD = new CatalogElement(true,"Missions_Reward_TimeAttack00_Inactive","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/HD/Missions_Reward_TimeAttack00_Inactive_HD.png");
	public static CatalogElement Missions_Reward_TimeAttack00_Rewarded_HD = new CatalogElement(true,"Missions_Reward_TimeAttack00_Rewarded","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/HD/Missions_Reward_TimeAttack00_Rewarded_HD.png");
	public static CatalogElement Missions_Reward_TimeAttack01_Active_HD = new CatalogElement(true,"Missions_Reward_TimeAttack01_Active","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/HD/Missions_Reward_TimeAttack01_Active_HD.png");
	public static CatalogElement Missions_Reward_TimeAttack01_Inactive_HD = new CatalogElement(true,"Missions_Reward_TimeAttack01_Inactive","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/HD/Missions_Reward_TimeAttack01_Inactive_HD.png");
	public static CatalogElement Missions_Reward_TimeAttack01_Rewarded_HD = new CatalogElement(true,"Missions_Reward_TimeAttack01_Rewarded","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/HD/Missions_Reward_TimeAttack01_Rewarded_HD.png");
	public static CatalogElement Missions_Reward_Word00_Active_HD = new CatalogElement(true,"Missions_Reward_Word00_Active","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/HD/Missions_Reward_Word00_Active_HD.png");
	public static CatalogElement Missions_Reward_Word00_Inactive_HD = new CatalogElement(true,"Missions_Reward_Word00_Inactive","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/HD/Missions_Reward_Word00_Inactive_HD.png");
	/// <summary>
	/// The fields are public and static but not readonly. Assigning a new CatalogElement to one of
	/// them later would not change m_Catalogs, because the array captured the original references
	/// when the static initializers ran.
	/// </summary>
	public static CatalogElement Missions_Reward_Word00_Rewarded_HD = new CatalogElement(true,"Missions_Reward_Word00_Rewarded","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/HD/Missions_Reward_Word00_Rewarded_HD.png");
	/// <summary>
	/// The UD block mirrors the HD block, with "UD" as the resolution tag, a UD folder in the path
	/// and a "_UD" suffix on both the field and file names. Key Missions_Howtoplay_Animals, for
	/// instance, maps to .../Missions/UD/Missions_Howtoplay_Animals_UD.png. It holds 14 how-to-play
	/// elements and 39 reward elements, 53 in total.
	/// </summary>
	public static CatalogElement Missions_Howtoplay_Animals_UD = new CatalogElement(true,"Missions_Howtoplay_Animals","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/UD/Missions_Howtoplay_Animals_UD.png");
	public static CatalogElement Missions_Howtoplay_AnyLetter_UD = new CatalogElement(true,"Missions_Howtoplay_AnyLetter","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/UD/Missions_Howtoplay_AnyLetter_UD.png");
	public static CatalogElement Missions_HowtoPlay_DoubleThreat_UD = new CatalogElement(true,"Missions_HowtoPlay_DoubleThreat","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/UD/Missions_HowtoPlay_DoubleThreat_UD.png");
	public static CatalogElement Missions_HowtoPlay_Faceoff00_UD = new CatalogElement(true,"Missions_HowtoPlay_Faceoff00","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/UD/Missions_HowtoPlay_Faceoff00_UD.png");
	public static CatalogElement Missions_HowtoPlay_Faceoff01_UD = new CatalogElement(true,"Missions_HowtoPlay_Faceoff01","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/UD/Missions_HowtoPlay_Faceoff01_UD.png");
	public static CatalogElement Missions_Howtoplay_Food_UD = new CatalogElement(true,"Missions_Howtoplay_Food","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/UD/Missions_Howtoplay_Food_UD.png");
	public static CatalogElement Missions_Howtoplay_Geography_UD = new CatalogElement(true,"Missions_Howtoplay_Geography","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/UD/Missions_Howtoplay_Geography_UD.png");
	public static CatalogElement Missions_HowtoPlay_Name_UD = new CatalogElement(true,"Missions_HowtoPlay_Name","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/UD/Missions_HowtoPlay_Name_UD.png");
	public static CatalogElement Missions_HowtoPlay_QuadrupalThreat_UD = new CatalogElement(true,"Missions_HowtoPlay_QuadrupalThreat","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/UD/Missions_HowtoPlay_QuadrupalThreat_UD.png");
	public static CatalogElement Missions_HowtoPlay_RockMusic_UD = new CatalogElement(true,"Missions_HowtoPlay_RockMusic","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/UD/Missions_HowtoPlay_RockMusic_UD.png");
	public static CatalogElement Missions_Howtoplay_ThreeLetter_UD = new CatalogElement(true,"Missions_Howtoplay_ThreeLetter","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/UD/Missions_Howtoplay_ThreeLetter_UD.png");
	public static CatalogElement Missions_HowtoPlay_TimeAttack_00_UD = new CatalogElement(true,"Missions_HowtoPlay_TimeAttack_00","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/UD/Missions_HowtoPlay_TimeAttack_00_UD.png");
	public static CatalogElement Missions_HowtoPlay_TimeAttack_01_UD = new CatalogElement(true,"Missions_HowtoPlay_TimeAttack_01","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/UD/Missions_HowtoPlay_TimeAttack_01_UD.png");
	public static CatalogElement Missions_Howtoplay_Word_UD = new CatalogElement(true,"Missions_Howtoplay_Word","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/UD/Missions_Howtoplay_Word_UD.png");
	/// <summary>
	/// The reward elements at UD follow the same stems and suffixes as at HD, in the same order.
	/// The exception is MissionFood00_Inactive, which has no entry here. So the listing goes
	/// straight from Geography00 to Names00.
	/// </summary>
	public static CatalogElement Missions_Reward_Animals00_Active_UD = new CatalogElement(true,"Missions_Reward_Animals00_Active","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/UD/Missions_Reward_Animals00_Active_UD.png");
	public static CatalogElement Missions_Reward_Animals00_Inactive_UD = new CatalogElement(true,"Missions_Reward_Animals00_Inactive","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/UD/Missions_Reward_Animals00_Inactive_UD.png");
	public static CatalogElement Missions_Reward_Animals00_Rewarded_UD = new CatalogElement(true,"Missions_Reward_Animals00_Rewarded","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/UD/Missions_Reward_Animals00_Rewarded_UD.png");
	public static CatalogElement Missions_Reward_AnyLetter00_Active_UD = new CatalogElement(true,"Missions_Reward_AnyLetter00_Active","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/UD/Missions_Reward_AnyLetter00_Active_UD.png");
	public static CatalogElement Missions_Reward_AnyLetter00_Inactive_UD = new CatalogElement(true,"Missions_Reward_AnyLetter00_Inactive","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/UD/Missions_Reward_AnyLetter00_Inactive_UD.png");
	public static CatalogElement Missions_Reward_AnyLetter00_Rewarded_UD = new CatalogElement(true,"Missions_Reward_AnyLetter00_Rewarded","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/UD/Missions_Reward_AnyLetter00_Rewarded_UD.png");
	public static CatalogElement Missions_Reward_FaceOff00_Active_UD = new CatalogElement(true,"Missions_Reward_FaceOff00_Active","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/UD/Missions_Reward_FaceOff00_Active_UD.png");
	public static CatalogElement Missions_Reward_FaceOff00_Inactive_UD = new CatalogElement(true,"Missions_Reward_FaceOff00_Inactive","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/UD/Missions_Reward_FaceOff00_Inactive_UD.png");
	public static CatalogElement Missions_Reward_FaceOff00_Rewarded_UD = new CatalogElement(true,"Missions_Reward_FaceOff00_Rewarded","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/UD/Missions_Reward_FaceOff00_Rewarded_UD.png");
	public static CatalogElement Missions_Reward_FaceOff01_Active_UD = new CatalogElement(true,"Missions_Reward_FaceOff01_Active","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/UD/Missions_Reward_FaceOff01_Active_UD.png");
	public static CatalogElement Missions_Reward_FaceOff01_Inactive_UD = new CatalogElement(true,"Missions_Reward_FaceOff01_Inactive","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/UD/Missions_Reward_FaceOff01_Inactive_UD.png");
	public static CatalogElement Missions_Reward_FaceOff01_Rewarded_UD = new CatalogElement(true,"Missions_Reward_FaceOff01_Rewarded","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/UD/Missions_Reward_FaceOff01_Rewarded_UD.png");
	public static CatalogElement Missions_Reward_Geography00_Active_UD = new CatalogElement(true,"Missions_Reward_Geography00_Active","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/UD/Missions_Reward_Geography00_Active_UD.png");
	public static CatalogElement Missions_Reward_Geography00_Inactive_UD = new CatalogElement(true,"Missions_Reward_Geography00_Inactive","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/UD/Missions_Reward_Geography00_Inactive_UD.png");
	public static CatalogElement Missions_Reward_Geography00_Rewarded_UD = new CatalogElement(true,"Missions_Reward_Geography00_Rewarded","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/UD/Missions_Reward_Geography00_Rewarded_UD.png");
	public static CatalogElement Missions_Reward_Names00_Active_UD = new CatalogElement(true,"Missions_Reward_Names00_Active","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/UD/Missions_Reward_Names00_Active_UD.png");
	public static CatalogElement Missions_Reward_Names00_Inactive_UD = new CatalogElement(true,"Missions_Reward_Names00_Inactive","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/UD/Missions_Reward_Names00_Inactive_UD.png");
	public static CatalogElement Missions_Reward_Names00_Rewarded_UD = new CatalogElement(true,"Missions_Reward_Names00_Rewarded","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/UD/Missions_Reward_Names00_Rewarded_UD.png");
	public static CatalogElement Missions_Reward_RockMusic00_Active_UD = new CatalogElement(true,"Missions_Reward_RockMusic00_Active","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/UD/Missions_Reward_RockMusic00_Active_UD.png");
	public static CatalogElement Missions_Reward_RockMusic00_Inactive_UD = new CatalogElement(true,"Missions_Reward_RockMusic00_Inactive","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/UD/Missions_Reward_RockMusic00_Inactive_UD.png");
	public static CatalogElement Missions_Reward_RockMusic00_Rewarded_UD = new CatalogElement(true,"Missions_Reward_RockMusic00_Rewarded","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/UD/Missions_Reward_RockMusic00_Rewarded_UD.png");
	public static CatalogElement Missions_Reward_Threat00_Active_UD = new CatalogElement(true,"Missions_Reward_Threat00_Active","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/UD/Missions_Reward_Threat00_Active_UD.png");
	public static CatalogElement Missions_Reward_Threat00_Inactive_UD = new CatalogElement(true,"Missions_Reward_Threat00_Inactive","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/UD/Missions_Reward_Threat00_Inactive_UD.png");
	public static CatalogElement Missions_Reward_Threat00_Rewarded_UD = new CatalogElement(true,"Missions_Reward_Threat00_Rewarded","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/UD/Missions_Reward_Threat00_Rewarded_UD.png");
	public static CatalogElement Missions_Reward_Threat01_Active_UD = new CatalogElement(true,"Missions_Reward_Threat01_Active","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/UD/Missions_Reward_Threat01_Active_UD.png");
	public static CatalogElement Missions_Reward_Threat01_Inactive_UD = new CatalogElement(true,"Missions_Reward_Threat01_Inactive","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/UD/Missions_Reward_Threat01_Inactive_UD.png");
	public static CatalogElement Missions_Reward_Threat01_Rewarded_UD = new CatalogElement(true,"Missions_Reward_Threat01_Rewarded","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/UD/Missions_Reward_Threat01_Rewarded_UD.png");
	public static CatalogElement Missions_Reward_ThreeLetter00_Active_UD = new CatalogElement(true,"Missions_Reward_ThreeLetter00_Active","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/UD/Missions_Reward_ThreeLetter00_Active_UD.png");
	public static CatalogElement Missions_Reward_ThreeLetter00_Inactive_UD = new CatalogElement(true,"Missions_Reward_ThreeLetter00_Inactive","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/UD/Missions_Reward_ThreeLetter00_Inactive_UD.png");
	public static CatalogElement Missions_Reward_ThreeLetter00_Rewarded_UD = new CatalogElement(true,"Missions_Reward_ThreeLetter00_Rewarded","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/UD/Missions_Reward_ThreeLetter00_Rewarded_UD.png");
	public static CatalogElement Missions_Reward_TimeAttack00_Active_UD = new CatalogElement(true,"Missions_Reward_TimeAttack00_Active","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/UD/Missions_Reward_TimeAttack00_Active_UD.png");
	public static CatalogElement Missions_Reward_TimeAttack00_Inactive_UD = new CatalogElement(true,"Missions_Reward_TimeAttack00_Inactive","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/UD/Missions_Reward_TimeAttack00_Inactive_UD.png");
	public static CatalogElement Missions_Reward_TimeAttack00_Rewarded_UD = new CatalogElement(true,"Missions_Reward_TimeAttack00_Rewarded","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/UD/Missions_Reward_TimeAttack00_Rewarded_UD.png");
	public static CatalogElement Missions_Reward_TimeAttack01_Active_UD = new CatalogElement(true,"Missions_Reward_TimeAttack01_Active","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/UD/Missions_Reward_TimeAttack01_Active_UD.png");
	public static CatalogElement Missions_Reward_TimeAttack01_Inactive_UD = new CatalogElement(true,"Missions_Reward_TimeAttack01_Inactive","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/UD/Missions_Reward_TimeAttack01_Inactive_UD.png");
	public static CatalogElement Missions_Reward_TimeAttack01_Rewarded_UD = new CatalogElement(true,"Missions_Reward_TimeAttack01_Rewarded","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/UD/Missions_Reward_TimeAttack01_Rewarded_UD.png");
	public static CatalogElement Missions_Reward_Word00_Active_UD = new CatalogElement(true,"Missions_Reward_Word00_Active","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/UD/Missions_Reward_Word00_Active_UD.png");
	public static CatalogElement Missions_Reward_Word00_Inactive_UD = new CatalogElement(true,"Missions_Reward_Word00_Inactive","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/UD/Missions_Reward_Word00_Inactive_UD.png");
	/// <summary>
	/// This is the last element field. m_Catalogs is declared after all of them, and that position
	/// matters for how the array is built.
	/// </summary>
	public static CatalogElement Missions_Reward_Word00_Rewarded_UD = new CatalogElement(true,"Missions_Reward_Word00_Rewarded","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/Missions/UD/Missions_Reward_Word00_Rewarded_UD.png");

	/// <summary>
	/// C# runs static field initializers in the order they appear in the text. This array is
	/// therefore built only after all 107 element fields above hold their objects. If it were moved
	/// above those fields, it would capture null references. Its order is the 54 HD elements
	/// followed by the 53 UD elements, each in declaration order. Adding an element requires both a
	/// new field and a new entry here, because the catalogs override returns this array and nothing
	/// else.
	/// </summary>
	private static CatalogElement[] m_Catalogs = new[] 
	{
		Missions_Howtoplay_Animals_HD,Missions_Howtoplay_AnyLetter_HD,Missions_Howtoplay_DoubleThreat_HD,Missions_HowtoPlay_Faceoff00_HD,Missions_HowtoPlay_Faceoff01_HD,Missions_Howtoplay_Food_HD,Missions_Howtoplay_Geography_HD,Missions_HowtoPlay_Name_HD,Missions_Howtoplay_QuadrupalThreat_HD,Missions_HowtoPlay_RockMusic_HD,Missions_Howtoplay_ThreeLetter_HD,Missions_HowtoPlay_TimeAttack_00_HD,Missions_HowtoPlay_TimeAttack_01_HD,Missions_Howtoplay_Word_HD,Missions_Reward_Animals00_Active_HD,Missions_Reward_Animals00_Inactive_HD,Missions_Reward_Animals00_Rewarded_HD,Missions_Reward_AnyLetter00_Active_HD,Missions_Reward_AnyLetter00_Inactive_HD,Missions_Reward_AnyLetter00_Rewarded_HD,Missions_Reward_FaceOff00_Active_HD,Missions_Reward_FaceOff00_Inactive_HD,Missions_Reward_FaceOff00_Rewarded_HD,Missions_Reward_FaceOff01_Active_HD,Missions_Reward_FaceOff01_Inactive_HD,Missions_Reward_FaceOff01_Rewarded_HD,Missions_Reward_Geography00_Active_HD,Missions_Reward_Geography00_Inactive_HD,Missions_Reward_Geography00_Rewarded_HD,Missions_Reward_MissionFood00_Inactive_HD,Missions_Reward_Names00_Active_HD,Missions_Reward_Names00_Inactive_HD,Missions_Reward_Names00_Rewarded_HD,Missions_Reward_RockMusic00_Active_HD,Missions_Reward_RockMusic00_Inactive_HD,Missions_Reward_RockMusic00_Rewarded_HD,Missions_Reward_Threat00_Active_HD,Missions_Reward_Threat00_Inactive_HD,Missions_Reward_Threat00_Rewarded_HD,Missions_Reward_Threat01_Active_HD,Missions_Reward_Threat01_Inactive_HD,Missions_Reward_Threat01_Rewarded_HD,Missions_Reward_ThreeLetter00_Active_HD,Missions_Reward_ThreeLetter00_Inactive_HD,Missions_Reward_ThreeLetter00_Rewarded_HD,Missions_Reward_TimeAttack00_Active_HD,Missions_Reward_TimeAttack00_Inactive_HD,Missions_Reward_TimeAttack00_Rewarded_HD,Missions_Reward_TimeAttack01_Active_HD,Missions_Reward_TimeAttack01_Inactive_HD,Missions_Reward_TimeAttack01_Rewarded_HD,Missions_Reward_Word00_Active_HD,Missions_Reward_Word00_Inactive_HD,Missions_Reward_Word00_Rewarded_HD,Missions_Howtoplay_Animals_UD,Missions_Howtoplay_AnyLetter_UD,Missions_HowtoPlay_DoubleThreat_UD,Missions_HowtoPlay_Faceoff00_UD,Missions_HowtoPlay_Faceoff01_UD,Missions_Howtoplay_Food_UD,Missions_Howtoplay_Geography_UD,Missions_HowtoPlay_Name_UD,Missions_HowtoPlay_QuadrupalThreat_UD,Missions_HowtoPlay_RockMusic_UD,Missions_Howtoplay_ThreeLetter_UD,Missions_HowtoPlay_TimeAttack_00_UD,Missions_HowtoPlay_TimeAttack_01_UD,Missions_Howtoplay_Word_UD,Missions_Reward_Animals00_Active_UD,Missions_Reward_Animals00_Inactive_UD,Missions_Reward_Animals00_Rewarded_UD,Missions_Reward_AnyLetter00_Active_UD,Missions_Reward_AnyLetter00_Inactive_UD,Missions_Reward_AnyLetter00_Rewarded_UD,Missions_Reward_FaceOff00_Active_UD,Missions_Reward_FaceOff00_Inactive_UD,Missions_Reward_FaceOff00_Rewarded_UD,Missions_Reward_FaceOff01_Active_UD,Missions_Reward_FaceOff01_Inactive_UD,Missions_Reward_FaceOff01_Rewarded_UD,Missions_Reward_Geography00_Active_UD,Missions_Reward_Geography00_Inactive_UD,Missions_Reward_Geography00_Rewarded_UD,Missions_Reward_Names00_Active_UD,Missions_Reward_Names00_Inactive_UD,Missions_Reward_Names00_Rewarded_UD,Missions_Reward_RockMusic00_Active_UD,Missions_Reward_RockMusic00_Inactive_UD,Missions_Reward_RockMusic00_Rewarded_UD,Missions_Reward_Threat00_Active_UD,Missions_Reward_Threat00_Inactive_UD,Missions_Reward_Threat00_Rewarded_UD,Missions_Reward_Threat01_Active_UD,Missions_Reward_Threat01_Inactive_UD,Missions_Reward_Threat01_Rewarded_UD,Missions_Reward_ThreeLetter00_Active_UD,Missions_Reward_ThreeLetter00_Inactive_UD,Missions_Reward_ThreeLetter00_Rewarded_UD,Missions_Reward_TimeAttack00_Active_UD,Missions_Reward_TimeAttack00_Inactive_UD,Missions_Reward_TimeAttack00_Rewarded_UD,Missions_Reward_TimeAttack01_Active_UD,Missions_Reward_TimeAttack01_Inactive_UD,Missions_Reward_TimeAttack01_Rewarded_UD,Missions_Reward_Word00_Active_UD,Missions_Reward_Word00_Inactive_UD,Missions_Reward_Word00_Rewarded_UD
	};

	/// <summary>
	/// This holds the object whose OnEnable ran most recently. It stays null until the first
	/// OnEnable call. If several MissionsCatalog objects are enabled, each one overwrites it, and
	/// the last one enabled wins.
	/// </summary>
	private static MissionsCatalog m_Instance;

	/// <summary>
	/// This getter returns the stored reference and does not create an object or search for one.
	/// Callers must therefore handle null until an OnEnable has run. It also has no setter, so only
	/// OnEnable changes it.
	/// </summary>
	public static MissionsCatalog instance
	{
		get
		{
			return m_Instance;
		}
	}


	/// <summary>
	/// Both steps run on every enable, not just the first. Re-enabling an object reassigns instance
	/// to it and calls LinkFallbacks again, so an override of LinkFallbacks should give the same
	/// result when repeated. The method is protected virtual. A subclass that overrides it must
	/// call the base version, or instance will not be set.
	/// </summary>
	protected virtual void OnEnable()
	{
		// instance is set before LinkFallbacks is called. An override of LinkFallbacks can
		// therefore already reach this object through MissionsCatalog.instance.
		m_Instance = this;
		LinkFallbacks();
	}

	/// <summary>
	/// This hook has an empty body here, so calling it through OnEnable does nothing unless a
	/// subclass overrides it. It runs only after instance has been set, and again on every enable.
	/// </summary>
	protected virtual void LinkFallbacks()
	{
		
	}

	/// <summary>
	/// This returns the shared static array itself, not a copy. Any caller that writes into an
	/// element of it changes the catalog for every object of this class, because m_Catalogs is
	/// static. The array holds 107 entries, HD first and then UD.
	/// </summary>
	public override CatalogElement[] catalogs
	{
		get
		{
			return m_Catalogs;
		}
	}

	/// <summary>
	/// Returning the constant NAME ties the catalog name to the string "Missions". The same value
	/// reaches the bundle manifest through the bundleName getter below.
	/// </summary>
	public override string catalogName
	{
		get
		{
			return NAME;
		}
	}

	/// <summary>
	/// The bundle name is looked up on first use and cached in m_BundleName. BELTEZASettings.instance
	/// and its bundleManifest must be available by the time of that first read.
	/// </summary>
	public override string bundleName
	{
		get
		{
			// The cache test is IsNullOrEmpty rather than a null check. If the manifest returns
			// null or an empty string, nothing is cached, and every later read queries the
			// manifest again. Once a non-empty name has been stored, the lookup is never repeated,
			// even if the manifest changes afterwards.
			if(string.IsNullOrEmpty(m_BundleName))
			{
				// The manifest is queried with catalogName, which here is NAME. The result is
				// stored in m_BundleName, a field this class uses but does not declare. The getter
				// reaches BELTEZASettings.instance and its bundleManifest without any null check
				// of its own, so a missing settings object or manifest only shows up when this
				// expression runs.
				m_BundleName = BELTEZASettings.instance.bundleManifest.GetBundleNameForCatalog(catalogName);
			}
			return m_BundleName;
		}
	}

	/// <summary>
	/// This getter reports true through the HAS_DOWNLOADED_CONTENT constant. Unlike bundleName, it
	/// depends on no other object, so it can be read at any time, including before OnEnable has
	/// run.
	/// </summary>
	public override bool hasDownloadedContent
	{
		get
		{
			return HAS_DOWNLOADED_CONTENT;
		}
	}
}
