/*
 * Registers a fixed set of game-mode image assets as catalog entries. Each entry pairs a mode key
 * with one of two tags, "HD" or "UD", and an asset path under a folder of the same tag. Static
 * fields hold the entries, and a static array gathers all of them in a fixed order that the
 * catalogs override returns. When an instance is enabled, OnEnable stores it as the shared static
 * instance and then runs the LinkFallbacks hook. The bundle name is looked up from the settings
 * manifest on first read, keyed by the catalog name, and cached for later reads.
 */
using UnityEngine;
using BELTEZA.Catalogs;

/// <summary>
/// The attribute marks the type for serialization, but the serializer skips static members.
/// m_Instance and the entry table are therefore never written out; the static initializers and
/// OnEnable rebuild them.
/// </summary>
[System.Serializable]
public class GameModesCatalog : ResourceCatalog
{
    /// <summary>
    /// catalogName returns this value, which makes it the key passed to GetBundleNameForCatalog.
    /// Changing it changes which bundle the manifest lookup resolves. It does not change the asset
    /// paths below, whose "GameModes" folder segment is written out literally in each entry.
    /// </summary>
    public const string NAME = "GameModes";
    /// <summary>
    /// hasDownloadedContent reports this value. As a C# const it is copied into any code that
    /// references GameModesCatalog.HAS_DOWNLOADED_CONTENT at compile time, so other assemblies
    /// using the constant directly must be rebuilt after a change. Code reading the property picks
    /// up the new value without a rebuild.
    /// </summary>
    public const bool HAS_DOWNLOADED_CONTENT = true;
    
    /// <summary>
    /// Holds only string constants. Except for NONE, each value equals the second constructor
    /// argument of exactly two entries below, one tagged "HD" and one tagged "UD". For example,
    /// GameModes_Classic matches both GameModes_Classic_HD and GameModes_Classic_UD. NONE has no
    /// entry with that key.
    /// </summary>
    public class ResourceTypes
    {
		/// <summary>
		/// The keys after NONE follow the same order as the entries in each tag group and in
		/// m_Catalogs. To add a mode, add a key here, add an HD field and a UD field with that key,
		/// and add both fields to m_Catalogs in their groups. Leaving out any of these steps leaves
		/// a key with no entry, or an entry that the catalogs array never lists.
		/// </summary>
		public const string NONE = "NONE", GameModes_ABC = "GameModes_ABC", GameModes_Animal = "GameModes_Animal", GameModes_Animals = "GameModes_Animals", GameModes_AnyLetter = "GameModes_AnyLetter", GameModes_Bookworm = "GameModes_Bookworm", GameModes_Classic = "GameModes_Classic", GameModes_Contribute = "GameModes_Contribute", GameModes_Entertainment2 = "GameModes_Entertainment2", GameModes_Entertainment = "GameModes_Entertainment", GameModes_FaceOff1 = "GameModes_FaceOff1", GameModes_FaceOff2 = "GameModes_FaceOff2", GameModes_Family = "GameModes_Family", GameModes_FoodMission = "GameModes_FoodMission", GameModes_Geography = "GameModes_Geography", GameModes_Hardcore = "GameModes_Hardcore", GameModes_HolidayFun = "GameModes_HolidayFun", GameModes_HowToPlay = "GameModes_HowToPlay", GameModes_LostLetters = "GameModes_LostLetters", GameModes_Mastery = "GameModes_Mastery", GameModes_MegaList = "GameModes_MegaList", GameModes_Mixup = "GameModes_Mixup", GameModes_MostPopular = "GameModes_MostPopular", GameModes_NameMastery = "GameModes_NameMastery", GameModes_NamesTheme = "GameModes_NamesTheme", GameModes_NewList = "GameModes_NewList", GameModes_Party = "GameModes_Party", GameModes_Plenty = "GameModes_Plenty", GameModes_Quickplay = "GameModes_Quickplay", GameModes_Regular = "GameModes_Regular", GameModes_RockMusic = "GameModes_RockMusic", GameModes_Science = "GameModes_Science", GameModes_Snack = "GameModes_Snack", GameModes_Solstice = "GameModes_Solstice", GameModes_Spring = "GameModes_Spring", GameModes_ThreatMission_Double = "GameModes_ThreatMission_Double", GameModes_ThreatMission_Quadrupal = "GameModes_ThreatMission_Quadrupal", GameModes_ThreeLetter = "GameModes_ThreeLetter", GameModes_TimeAttack15sec = "GameModes_TimeAttack15sec", GameModes_TimeAttack45sec = "GameModes_TimeAttack45sec", GameModes_TripleThreat = "GameModes_TripleThreat", GameModes_Unusual = "GameModes_Unusual", GameModes_Vacation = "GameModes_Vacation", GameModes_Valentine = "GameModes_Valentine", GameModes_Weekend = "GameModes_Weekend", GameModes_Word = "GameModes_Word";
    }

    /// <summary>
    /// Null until some instance runs OnEnable. Each OnEnable overwrites it, so when several
    /// instances are enabled, the one enabled most recently is the one returned. Nothing in this
    /// class resets it to null.
    /// </summary>
    private static GameModesCatalog m_Instance = null;
    /// <summary>
    /// Returns the stored reference as-is. Code that reads it before any instance has been enabled
    /// gets null, so that code must not assume the catalog is ready.
    /// </summary>
    public static GameModesCatalog instance
    {
        get
        {
            // The getter does no lazy creation or lookup. Its result depends only on OnEnable
            // having run first.
            return m_Instance;
        }
    }
		/// <summary>
		/// Every entry in this block passes true, a mode key, the tag "HD", and a path made of the
		/// HD folder plus the key and "_HD.png". For example, GameModes_Classic_HD points at
		/// ".../GameModes/HD/GameModes_Classic_HD.png". These are public static fields, not
		/// readonly ones. m_Catalogs copies their references once, at type initialization, so
		/// assigning a new element to a field later does not change what the catalogs property
		/// returns.
		/// </summary>
		public static CatalogElement GameModes_ABC_HD = new CatalogElement(true,"GameModes_ABC","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/HD/GameModes_ABC_HD.png");
		public static CatalogElement GameModes_Animal_HD = new CatalogElement(true,"GameModes_Animal","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/HD/GameModes_Animal_HD.png");
		public static CatalogElement GameModes_Animals_HD = new CatalogElement(true,"GameModes_Animals","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/HD/GameModes_Animals_HD.png");
		public static CatalogElement GameModes_AnyLetter_HD = new CatalogElement(true,"GameModes_AnyLetter","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/HD/GameModes_AnyLetter_HD.png");
		public static CatalogElement GameModes_Bookworm_HD = new CatalogElement(true,"GameModes_Bookworm","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/HD/GameModes_Bookworm_HD.png");
		public static CatalogElement GameModes_Classic_HD = new CatalogElement(true,"GameModes_Classic","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/HD/GameModes_Classic_HD.png");
		public static CatalogElement GameModes_Contribute_HD = new CatalogElement(true,"GameModes_Contribute","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/HD/GameModes_Contribute_HD.png");
		public static CatalogElement GameModes_Entertainment2_HD = new CatalogElement(true,"GameModes_Entertainment2","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/HD/GameModes_Entertainment2_HD.png");
		public static CatalogElement GameModes_Entertainment_HD = new CatalogElement(true,"GameModes_Entertainment","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/HD/GameModes_Entertainment_HD.png");
		public static CatalogElement GameModes_FaceOff1_HD = new CatalogElement(true,"GameModes_FaceOff1","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/HD/GameModes_FaceOff1_HD.png");
		public static CatalogElement GameModes_FaceOff2_HD = new CatalogElement(true,"GameModes_FaceOff2","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/HD/GameModes_FaceOff2_HD.png");
		public static CatalogElement GameModes_Family_HD = new CatalogElement(true,"GameModes_Family","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/HD/GameModes_Family_HD.png");
		public static CatalogElement GameModes_FoodMission_HD = new CatalogElement(true,"GameModes_FoodMission","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/HD/GameModes_FoodMission_HD.png");
		public static CatalogElement GameModes_Geography_HD = new CatalogElement(true,"GameModes_Geography","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/HD/GameModes_Geography_HD.png");
		public static CatalogElement GameModes_Hardcore_HD = new CatalogElement(true,"GameModes_Hardcore","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/HD/GameModes_Hardcore_HD.png");
		public static CatalogElement GameModes_HolidayFun_HD = new CatalogElement(true,"GameModes_HolidayFun","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/HD/GameModes_HolidayFun_HD.png");
		public static CatalogElement GameModes_HowToPlay_HD = new CatalogElement(true,"GameModes_HowToPlay","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/HD/GameModes_HowToPlay_HD.png");
		public static CatalogElement GameModes_LostLetters_HD = new CatalogElement(true,"GameModes_LostLetters","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/HD/GameModes_LostLetters_HD.png");
		public static CatalogElement GameModes_Mastery_HD = new CatalogElement(true,"GameModes_Mastery","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/HD/GameModes_Mastery_HD.png");
		public static CatalogElement GameModes_MegaList_HD = new CatalogElement(true,"GameModes_MegaList","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/HD/GameModes_MegaList_HD.png");
		public static CatalogElement GameModes_Mixup_HD = new CatalogElement(true,"GameModes_Mixup","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/HD/GameModes_Mixup_HD.png");
		public static CatalogElement GameModes_MostPopular_HD = new CatalogElement(true,"GameModes_MostPopular","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/HD/GameModes_MostPopular_HD.png");
		public static CatalogElement GameModes_NameMastery_HD = new CatalogElement(true,"GameModes_NameMastery","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/HD/GameModes_NameMastery_HD.png");
		public static CatalogElement GameModes_NamesTheme_HD = new CatalogElement(true,"GameModes_NamesTheme","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/HD/GameModes_NamesTheme_HD.png");
		public static CatalogElement GameModes_NewList_HD = new CatalogElement(true,"GameModes_NewList","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/HD/GameModes_NewList_HD.png");
		public static CatalogElement GameModes_Party_HD = new CatalogElement(true,"GameModes_Party","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/HD/GameModes_Party_HD.png");
		public static CatalogElement GameModes_Plenty_HD = new CatalogElement(true,"GameModes_Plenty","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/HD/GameModes_Plenty_HD.png");
		public static CatalogElement GameModes_Quickplay_HD = new CatalogElement(true,"GameModes_Quickplay","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/HD/GameModes_Quickplay_HD.png");
		public static CatalogElement GameModes_Regular_HD = new CatalogElement(true,"GameModes_Regular","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/HD/GameModes_Regular_HD.png");
		public static CatalogElement GameModes_RockMusic_HD = new CatalogElement(true,"GameModes_RockMusic","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/HD/GameModes_RockMusic_HD.png");
		public static CatalogElement GameModes_Science_HD = new CatalogElement(true,"GameModes_Science","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/HD/GameModes_Science_HD.png");
		public static CatalogElement GameModes_Snack_HD = new CatalogElement(true,"GameModes_Snack","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/HD/GameModes_Snack_HD.png");
		public static CatalogElement GameModes_Solstice_HD = new CatalogElement(true,"GameModes_Solstice","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/HD/GameModes_Solstice_HD.png");
		public static CatalogElement GameModes_Spring_HD = new CatalogElement(true,"GameModes_Spring","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/HD/GameModes_Spring_HD.png");
		public static CatalogElement GameModes_ThreatMission_Double_HD = new CatalogElement(true,"GameModes_ThreatMission_Double","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/HD/GameModes_ThreatMission_Double_HD.png");
		public static CatalogElement GameModes_ThreatMission_Quadrupal_HD = new CatalogElement(true,"GameModes_ThreatMission_Quadrupal","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/HD/GameModes_ThreatMission_Quadrupal_HD.png");
		public static CatalogElement GameModes_ThreeLetter_HD = new CatalogElement(true,"GameModes_ThreeLetter","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/HD/GameModes_ThreeLetter_HD.png");
		public static CatalogElement GameModes_TimeAttack15sec_HD = new CatalogElement(true,"GameModes_TimeAttack15sec","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/HD/GameModes_TimeAttack15sec_HD.png");
		public static CatalogElement GameModes_TimeAttack45sec_HD = new CatalogElement(true,"GameModes_TimeAttack45sec","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/HD/GameModes_TimeAttack45sec_HD.png");
		public static CatalogElement GameModes_TripleThreat_HD = new CatalogElement(true,"GameModes_TripleThreat","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/HD/GameModes_TripleThreat_HD.png");
		public static CatalogElement GameModes_Unusual_HD = new CatalogElement(true,"GameModes_Unusual","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/HD/GameModes_Unusual_HD.png");
		public static CatalogElement GameModes_Vacation_HD = new CatalogElement(true,"GameModes_Vacation","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/HD/GameModes_Vacation_HD.png");
		public static CatalogElement GameModes_Valentine_HD = new CatalogElement(true,"GameModes_Valentine","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/HD/GameModes_Valentine_HD.png");
		public static CatalogElement GameModes_Weekend_HD = new CatalogElement(true,"GameModes_Weekend","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/HD/GameModes_Weekend_HD.png");
		public static CatalogElement GameModes_Word_HD = new CatalogElement(true,"GameModes_Word","HD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/HD/GameModes_Word_HD.png");
		/// <summary>
		/// This block mirrors the HD block with the same 45 keys in the same order, using the tag
		/// "UD" and the UD folder. For example, GameModes_Classic_UD points at
		/// ".../GameModes/UD/GameModes_Classic_UD.png". Key, tag, folder and file name must stay
		/// consistent by hand, because nothing here derives one from another.
		/// </summary>
		public static CatalogElement GameModes_ABC_UD = new CatalogElement(true,"GameModes_ABC","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/UD/GameModes_ABC_UD.png");
		public static CatalogElement GameModes_Animal_UD = new CatalogElement(true,"GameModes_Animal","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/UD/GameModes_Animal_UD.png");
		public static CatalogElement GameModes_Animals_UD = new CatalogElement(true,"GameModes_Animals","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/UD/GameModes_Animals_UD.png");
		public static CatalogElement GameModes_AnyLetter_UD = new CatalogElement(true,"GameModes_AnyLetter","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/UD/GameModes_AnyLetter_UD.png");
		public static CatalogElement GameModes_Bookworm_UD = new CatalogElement(true,"GameModes_Bookworm","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/UD/GameModes_Bookworm_UD.png");
		public static CatalogElement GameModes_Classic_UD = new CatalogElement(true,"GameModes_Classic","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/UD/GameModes_Classic_UD.png");
		public static CatalogElement GameModes_Contribute_UD = new CatalogElement(true,"GameModes_Contribute","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/UD/GameModes_Contribute_UD.png");
		public static CatalogElement GameModes_Entertainment2_UD = new CatalogElement(true,"GameModes_Entertainment2","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/UD/GameModes_Entertainment2_UD.png");
		public static CatalogElement GameModes_Entertainment_UD = new CatalogElement(true,"GameModes_Entertainment","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/UD/GameModes_Entertainment_UD.png");
		public static CatalogElement GameModes_FaceOff1_UD = new CatalogElement(true,"GameModes_FaceOff1","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/UD/GameModes_FaceOff1_UD.png");
		public static CatalogElement GameModes_FaceOff2_UD = new CatalogElement(true,"GameModes_FaceOff2","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/UD/GameModes_FaceOff2_UD.png");
		public static CatalogElement GameModes_Family_UD = new CatalogElement(true,"GameModes_Family","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/UD/GameModes_Family_UD.png");
		public static CatalogElement GameModes_FoodMission_UD = new CatalogElement(true,"GameModes_FoodMission","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/UD/GameModes_FoodMission_UD.png");
		public static CatalogElement GameModes_Geography_UD = new CatalogElement(true,"GameModes_Geography","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/UD/GameModes_Geography_UD.png");
		public static CatalogElement GameModes_Hardcore_UD = new CatalogElement(true,"GameModes_Hardcore","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/UD/GameModes_Hardcore_UD.png");
		public static CatalogElement GameModes_HolidayFun_UD = new CatalogElement(true,"GameModes_HolidayFun","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/UD/GameModes_HolidayFun_UD.png");
		public static CatalogElement GameModes_HowToPlay_UD = new CatalogElement(true,"GameModes_HowToPlay","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/UD/GameModes_HowToPlay_UD.png");
		public static CatalogElement GameModes_LostLetters_UD = new CatalogElement(true,"GameModes_LostLetters","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/UD/GameModes_LostLetters_UD.png");
		public static CatalogElement GameModes_Mastery_UD = new CatalogElement(true,"GameModes_Mastery","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/UD/GameModes_Mastery_UD.png");
		public static CatalogElement GameModes_MegaList_UD = new CatalogElement(true,"GameModes_MegaList","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/UD/GameModes_MegaList_UD.png");
		public static CatalogElement GameModes_Mixup_UD = new CatalogElement(true,"GameModes_Mixup","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/UD/GameModes_Mixup_UD.png");
		public static CatalogElement GameModes_MostPopular_UD = new CatalogElement(true,"GameModes_MostPopular","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/UD/GameModes_MostPopular_UD.png");
		public static CatalogElement GameModes_NameMastery_UD = new CatalogElement(true,"GameModes_NameMastery","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/UD/GameModes_NameMastery_UD.png");
		public static CatalogElement GameModes_NamesTheme_UD = new CatalogElement(true,"GameModes_NamesTheme","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/UD/GameModes_NamesTheme_UD.png");
		public static CatalogElement GameModes_NewList_UD = new CatalogElement(true,"GameModes_NewList","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/UD/GameModes_NewList_UD.png");
		public static CatalogElement GameModes_Party_UD = new CatalogElement(true,"GameModes_Party","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/UD/GameModes_Party_UD.png");
		public static CatalogElement GameModes_Plenty_UD = new CatalogElement(true,"GameModes_Plenty","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/UD/GameModes_Plenty_UD.png");
		public static CatalogElement GameModes_Quickplay_UD = new CatalogElement(true,"GameModes_Quickplay","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/UD/GameModes_Quickplay_UD.png");
		public static CatalogElement GameModes_Regular_UD = new CatalogElement(true,"GameModes_Regular","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/UD/GameModes_Regular_UD.png");
		public static CatalogElement GameModes_RockMusic_UD = new CatalogElement(true,"GameModes_RockMusic","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/UD/GameModes_RockMusic_UD.png");
		public static CatalogElement GameModes_Science_UD = new CatalogElement(true,"GameModes_Science","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/UD/GameModes_Science_UD.png");
		public static CatalogElement GameModes_Snack_UD = new CatalogElement(true,"GameModes_Snack","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/UD/GameModes_Snack_UD.png");
		public static CatalogElement GameModes_Solstice_UD = new CatalogElement(true,"GameModes_Solstice","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/UD/GameModes_Solstice_UD.png");
		public static CatalogElement GameModes_Spring_UD = new CatalogElement(true,"GameModes_Spring","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/UD/GameModes_Spring_UD.png");
		public static CatalogElement GameModes_ThreatMission_Double_UD = new CatalogElement(true,"GameModes_ThreatMission_Double","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/UD/GameModes_ThreatMission_Double_UD.png");
		public static CatalogElement GameModes_ThreatMission_Quadrupal_UD = new CatalogElement(true,"GameModes_ThreatMission_Quadrupal","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/UD/GameModes_ThreatMission_Quadrupal_UD.png");
		public static CatalogElement GameModes_ThreeLetter_UD = new CatalogElement(true,"GameModes_ThreeLetter","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/UD/GameModes_ThreeLetter_UD.png");
		public static CatalogElement GameModes_TimeAttack15sec_UD = new CatalogElement(true,"GameModes_TimeAttack15sec","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/UD/GameModes_TimeAttack15sec_UD.png");
		public static CatalogElement GameModes_TimeAttack45sec_UD = new CatalogElement(true,"GameModes_TimeAttack45sec","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/UD/GameModes_TimeAttack45sec_UD.png");
		public static CatalogElement GameModes_TripleThreat_UD = new CatalogElement(true,"GameModes_TripleThreat","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/UD/GameModes_TripleThreat_UD.png");
		public static CatalogElement GameModes_Unusual_UD = new CatalogElement(true,"GameModes_Unusual","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/UD/GameModes_Unusual_UD.png");
		public static CatalogElement GameModes_Vacation_UD = new CatalogElement(true,"GameModes_Vacation","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/UD/GameModes_Vacation_UD.png");
		public static CatalogElement GameModes_Valentine_UD = new CatalogElement(true,"GameModes_Valentine","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/UD/GameModes_Valentine_UD.png");
		public static CatalogElement GameModes_Weekend_UD = new CatalogElement(true,"GameModes_Weekend","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/UD/GameModes_Weekend_UD.png");
		public static CatalogElement GameModes_Word_UD = new CatalogElement(true,"GameModes_Word","UD","Assets/Libraries/BELTEZA/Textures/Asset Bundles/GameModes/UD/GameModes_Word_UD.png");
	/// <summary>
	/// Holds the 45 HD entries first, then the 45 UD entries, so index i and index i + 45 share a
	/// mode key. For example, index 5 is GameModes_Classic_HD and index 50 is GameModes_Classic_UD.
	/// C# runs static field initializers in textual order. This declaration must therefore stay
	/// after every element field it lists; placed above them, it would capture nulls.
	/// </summary>
	private static CatalogElement[] m_Catalogs = {GameModes_ABC_HD,GameModes_Animal_HD,GameModes_Animals_HD,GameModes_AnyLetter_HD,GameModes_Bookworm_HD,GameModes_Classic_HD,GameModes_Contribute_HD,GameModes_Entertainment2_HD,GameModes_Entertainment_HD,GameModes_FaceOff1_HD,GameModes_FaceOff2_HD,GameModes_Family_HD,GameModes_FoodMission_HD,GameModes_Geography_HD,GameModes_Hardcore_HD,GameModes_HolidayFun_HD,GameModes_HowToPlay_HD,GameModes_LostLetters_HD,GameModes_Mastery_HD,GameModes_MegaList_HD,GameModes_Mixup_HD,GameModes_MostPopular_HD,GameModes_NameMastery_HD,GameModes_NamesTheme_HD,GameModes_NewList_HD,GameModes_Party_HD,GameModes_Plenty_HD,GameModes_Quickplay_HD,GameModes_Regular_HD,GameModes_RockMusic_HD,GameModes_Science_HD,GameModes_Snack_HD,GameModes_Solstice_HD,GameModes_Spring_HD,GameModes_ThreatMission_Double_HD,GameModes_ThreatMission_Quadrupal_HD,GameModes_ThreeLetter_HD,GameModes_TimeAttack15sec_HD,GameModes_TimeAttack45sec_HD,GameModes_TripleThreat_HD,GameModes_Unusual_HD,GameModes_Vacation_HD,GameModes_Valentine_HD,GameModes_Weekend_HD,GameModes_Word_HD,GameModes_ABC_UD,GameModes_Animal_UD,GameModes_Animals_UD,GameModes_AnyLetter_UD,GameModes_Bookworm_UD,GameModes_Classic_UD,GameModes_Contribute_UD,GameModes_Entertainment2_UD,GameModes_Entertainment_UD,GameModes_FaceOff1_UD,GameModes_FaceOff2_UD,GameModes_Family_UD,GameModes_FoodMission_UD,GameModes_Geography_UD,GameModes_Hardcore_UD,GameModes_HolidayFun_UD,GameModes_HowToPlay_UD,GameModes_LostLetters_UD,GameModes_Mastery_UD,GameModes_MegaList_UD,GameModes_Mixup_UD,GameModes_MostPopular_UD,GameModes_NameMastery_UD,GameModes_NamesTheme_UD,GameModes_NewList_UD,GameModes_Party_UD,GameModes_Plenty_UD,GameModes_Quickplay_UD,GameModes_Regular_UD,GameModes_RockMusic_UD,GameModes_Science_UD,GameModes_Snack_UD,GameModes_Solstice_UD,GameModes_Spring_UD,GameModes_ThreatMission_Double_UD,GameModes_ThreatMission_Quadrupal_UD,GameModes_ThreeLetter_UD,GameModes_TimeAttack15sec_UD,GameModes_TimeAttack45sec_UD,GameModes_TripleThreat_UD,GameModes_Unusual_UD,GameModes_Vacation_UD,GameModes_Valentine_UD,GameModes_Weekend_UD,GameModes_Word_UD};
    /// <summary>
    /// Runs when the instance is enabled. It publishes the instance before calling LinkFallbacks,
    /// so an override of LinkFallbacks can already read GameModesCatalog.instance. A subclass that
    /// overrides OnEnable without calling the base version never sets the static instance and never
    /// runs the fallback hook.
    /// </summary>
    protected virtual void OnEnable()
    {
        m_Instance = this;
        // Called after the assignment above, so the hook sees this object as the shared instance.
        // Because the call is virtual, it runs the most-derived override.
        this.LinkFallbacks();
    }
	
    /// <summary>
    /// Empty here, so enabling a plain GameModesCatalog only sets the instance. OnEnable is the
    /// only caller in this class, so an override runs on every enable, not once per type. It should
    /// tolerate being run more than once.
    /// </summary>
    protected virtual void LinkFallbacks()
    {
    }

    /// <summary>
    /// Returns the shared static array itself, not a copy. Every instance and every caller sees the
    /// same 90 references, and writing into an element slot of the returned array changes the table
    /// for all of them.
    /// </summary>
    public override CatalogElement[] catalogs
    {
        get
        {
            // The same array object is returned on every call, so reference comparisons against an
            // earlier result stay true.
            return m_Catalogs;
        }
    }

	/// <summary>
	/// Supplies the name that bundleName uses as its lookup key. A subclass overriding this
	/// property would change that key too, because bundleName reads this.catalogName and not NAME
	/// directly.
	/// </summary>
	public override string catalogName 
    {
		get 
        {
			// Returns the constant, so the value never changes at runtime.
			return NAME;
		}
	}

	/// <summary>
	/// Resolves the bundle name from the manifest on first read and caches it in m_BundleName,
	/// which the base class supplies. The first read calls GetBundleNameForCatalog with "GameModes"
	/// and stores the result; later reads return the stored string with no lookup. The first read
	/// requires BELTEZASettings.instance and its bundleManifest to be non-null, or the member
	/// access throws a NullReferenceException.
	/// </summary>
	public override string bundleName
	{
		get
		{
			// The cache counts as filled only when it holds a non-empty string. If the manifest
			// returns null or "", this check stays true and every later read repeats the lookup
			// instead of caching the empty answer.
			if (string.IsNullOrEmpty(m_BundleName))
			{
				// Goes through the catalogName property rather than NAME, so the key follows any
				// override of that property.
				m_BundleName = BELTEZA.BELTEZASettings.instance.bundleManifest.GetBundleNameForCatalog(this.catalogName);
			}

			// Returns whatever the cache holds, which may be null or empty when the manifest had
			// no name for this catalog.
			return m_BundleName;
		}
	}

	/// <summary>
	/// Exposes the class constant through the base-class property, so code working with a
	/// ResourceCatalog reference gets this catalog's setting without knowing the concrete type.
	/// </summary>
	public override bool hasDownloadedContent
	{
		get 
        {
			// Always true for this class, because the constant is fixed at compile time and
			// nothing here overrides it per instance.
			return HAS_DOWNLOADED_CONTENT;
		}
	}
}
