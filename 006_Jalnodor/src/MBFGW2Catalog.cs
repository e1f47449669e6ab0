/*
 * Declares a fixed resource catalog named MBFGW2 that pairs each of 35 texture keys with two asset
 * entries, one tagged "HD" and one tagged "UD", each pointing at a PNG file under the MBFGW2 asset
 * folder. The string keys live in the nested ResourceTypes class. Every entry is a static
 * CatalogElement built with the shared download flag, and all 70 entries are gathered in one
 * static array that the catalogs override hands out. An instance records itself as the static
 * instance when OnEnable runs, then calls LinkFallbacks. The bundle name is looked up in the
 * settings' manifest by catalog name on first read and cached after that.
 */
using System;
using BELTEZA.Catalogs;

/// <summary>
/// The class declares no instance fields of its own, so its static entries and the static instance
/// reference are not part of any serialized state of an object.
/// </summary>
[Serializable]
public class MBFGW2Catalog : ResourceCatalog
{
    /// <summary>
    /// Returned by catalogName, which bundleName passes to the bundle manifest, so changing this
    /// value changes which bundle the lookup resolves. Every asset path below also contains MBFGW2
    /// as a folder and prefix, but those paths are literals and are not built from this constant,
    /// so they would need editing separately.
    /// </summary>
    public const string NAME = "MBFGW2";
    /// <summary>
    /// Passed as the first argument to all 70 CatalogElement constructors and returned by
    /// hasDownloadedContent, so the catalog and each of its entries report the same value. Because
    /// it is const, code in other assemblies that reads it directly has the value compiled in and
    /// needs rebuilding if it changes.
    /// </summary>
    public const bool HAS_DOWNLOADED_CONTENT = true;

    /// <summary>
    /// Holds the most recently enabled instance. It stays null until the first OnEnable call, each
    /// later OnEnable overwrites it, and nothing here ever clears it.
    /// </summary>
    static MBFGW2Catalog m_Instance;

    /// <summary>
    /// Parameterless and empty, so constructing an object sets up no state. The entries come from
    /// the static initializers, and the instance reference is only set when OnEnable runs.
    /// </summary>
    public MBFGW2Catalog() { }

    /// <summary>
    /// Groups the resource keys as string constants so callers can name a resource without typing
    /// the literal. Each value equals its constant's name and equals the second constructor
    /// argument of the matching HD and UD entries below.
    /// </summary>
    public class ResourceTypes
    {
        /// <summary>
        /// NONE has no CatalogElement and no array slot. Each of the other 35 constants has exactly
        /// two entries; for example MBFGW2_WinScreen_Icon backs both MBFGW2_WinScreen_Icon_HD and
        /// MBFGW2_WinScreen_Icon_UD. Adding a key here creates no entry by itself: the HD field,
        /// the UD field and both array slots must be added by hand.
        /// </summary>
        public const string NONE = "NONE",
        MBFGW2_Background = "MBFGW2_Background",
        MBFGW2_ButtonIcon_GameMode_Greek1 = "MBFGW2_ButtonIcon_GameMode_Greek1",
        MBFGW2_ButtonIcon_GameMode_Greek2 = "MBFGW2_ButtonIcon_GameMode_Greek2",
        MBFGW2_ButtonIcon_GameMode_Greek3 = "MBFGW2_ButtonIcon_GameMode_Greek3",
        MBFGW2_ButtonIcon_GameMode_Greek4 = "MBFGW2_ButtonIcon_GameMode_Greek4",
        MBFGW2_GameModes_BFGW_Tournament1 = "MBFGW2_GameModes_BFGW_Tournament1",
        MBFGW2_GameModes_BFGW_Tournament2 = "MBFGW2_GameModes_BFGW_Tournament2",
        MBFGW2_GameModes_BFGW_Tournament3 = "MBFGW2_GameModes_BFGW_Tournament3",
        MBFGW2_GameModes_BFGW_Tournament4 = "MBFGW2_GameModes_BFGW_Tournament4",
        MBFGW2_LoseScreen_Icon = "MBFGW2_LoseScreen_Icon",
        MBFGW2_Reward_Greek00_Active = "MBFGW2_Reward_Greek00_Active",
        MBFGW2_Reward_Greek00_Inactive = "MBFGW2_Reward_Greek00_Inactive",
        MBFGW2_Reward_Greek00_Rewarded = "MBFGW2_Reward_Greek00_Rewarded",
        MBFGW2_Reward_Greek01_Active = "MBFGW2_Reward_Greek01_Active",
        MBFGW2_Reward_Greek01_Inactive = "MBFGW2_Reward_Greek01_Inactive",
        MBFGW2_Reward_Greek01_Rewarded = "MBFGW2_Reward_Greek01_Rewarded",
        MBFGW2_Reward_Greek02_Active = "MBFGW2_Reward_Greek02_Active",
        MBFGW2_Reward_Greek02_Inactive = "MBFGW2_Reward_Greek02_Inactive",
        MBFGW2_Reward_Greek02_Rewarded = "MBFGW2_Reward_Greek02_Rewarded",
        MBFGW2_Reward_Greek03_Active = "MBFGW2_Reward_Greek03_Active",
        MBFGW2_Reward_Greek03_Inactive = "MBFGW2_Reward_Greek03_Inactive",
        MBFGW2_Reward_Greek03_Rewarded = "MBFGW2_Reward_Greek03_Rewarded",
        MBFGW2_TournamentTier_Greek1_00 = "MBFGW2_TournamentTier_Greek1_00",
        MBFGW2_TournamentTier_Greek1_01 = "MBFGW2_TournamentTier_Greek1_01",
        MBFGW2_TournamentTier_Greek1_02 = "MBFGW2_TournamentTier_Greek1_02",
        MBFGW2_TournamentTier_Greek2_00 = "MBFGW2_TournamentTier_Greek2_00",
        MBFGW2_TournamentTier_Greek2_01 = "MBFGW2_TournamentTier_Greek2_01",
        MBFGW2_TournamentTier_Greek2_02 = "MBFGW2_TournamentTier_Greek2_02",
        MBFGW2_TournamentTier_Greek3_00 = "MBFGW2_TournamentTier_Greek3_00",
        MBFGW2_TournamentTier_Greek3_01 = "MBFGW2_TournamentTier_Greek3_01",
        MBFGW2_TournamentTier_Greek3_02 = "MBFGW2_TournamentTier_Greek3_02",
        MBFGW2_TournamentTier_Greek4_00 = "MBFGW2_TournamentTier_Greek4_00",
        MBFGW2_TournamentTier_Greek4_01 = "MBFGW2_TournamentTier_Greek4_01",
        MBFGW2_TournamentTier_Greek4_02 = "MBFGW2_TournamentTier_Greek4_02",
        MBFGW2_WinScreen_Icon = "MBFGW2_WinScreen_Icon";
    }

    //*** START CATALOG TEXTURES HD ***\\

    public static CatalogElement MBFGW2_Background_HD = new CatalogElement(HAS_DOWNLOADED_CONTENT, "MBFGW2_Background", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/MBFGW2/HD/MBFGW2_Background_HD.png");
    /// <summary>
    /// The four button icons follow one pattern. The key and the file name carry the same Greek1 to
    /// Greek4 suffix, and the file name is the key plus "_HD.png" inside the HD folder. A
    /// copy-paste slip in either place points a key at another texture, and nothing here reports
    /// it.
    /// </summary>
    public static CatalogElement MBFGW2_ButtonIcon_GameMode_Greek1_HD = new CatalogElement(HAS_DOWNLOADED_CONTENT, "MBFGW2_ButtonIcon_GameMode_Greek1", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/MBFGW2/HD/MBFGW2_ButtonIcon_GameMode_Greek1_HD.png");
    public static CatalogElement MBFGW2_ButtonIcon_GameMode_Greek2_HD = new CatalogElement(HAS_DOWNLOADED_CONTENT, "MBFGW2_ButtonIcon_GameMode_Greek2", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/MBFGW2/HD/MBFGW2_ButtonIcon_GameMode_Greek2_HD.png");
    public static CatalogElement MBFGW2_ButtonIcon_GameMode_Greek3_HD = new CatalogElement(HAS_DOWNLOADED_CONTENT, "MBFGW2_ButtonIcon_GameMode_Greek3", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/MBFGW2/HD/MBFGW2_ButtonIcon_GameMode_Greek3_HD.png");
    public static CatalogElement MBFGW2_ButtonIcon_GameMode_Greek4_HD = new CatalogElement(HAS_DOWNLOADED_CONTENT, "MBFGW2_ButtonIcon_GameMode_Greek4", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/MBFGW2/HD/MBFGW2_ButtonIcon_GameMode_Greek4_HD.png");
    /// <summary>
    /// The Tournament1 to Tournament4 entries keep the BFGW_ segment of their keys in the file
    /// names, so the key-plus-suffix rule still holds. For Tournament3 the path ends in
    /// MBFGW2_GameModes_BFGW_Tournament3_HD.png.
    /// </summary>
    public static CatalogElement MBFGW2_GameModes_BFGW_Tournament1_HD = new CatalogElement(HAS_DOWNLOADED_CONTENT, "MBFGW2_GameModes_BFGW_Tournament1", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/MBFGW2/HD/MBFGW2_GameModes_BFGW_Tournament1_HD.png");
    public static CatalogElement MBFGW2_GameModes_BFGW_Tournament2_HD = new CatalogElement(HAS_DOWNLOADED_CONTENT, "MBFGW2_GameModes_BFGW_Tournament2", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/MBFGW2/HD/MBFGW2_GameModes_BFGW_Tournament2_HD.png");
    public static CatalogElement MBFGW2_GameModes_BFGW_Tournament3_HD = new CatalogElement(HAS_DOWNLOADED_CONTENT, "MBFGW2_GameModes_BFGW_Tournament3", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/MBFGW2/HD/MBFGW2_GameModes_BFGW_Tournament3_HD.png");
    public static CatalogElement MBFGW2_GameModes_BFGW_Tournament4_HD = new CatalogElement(HAS_DOWNLOADED_CONTENT, "MBFGW2_GameModes_BFGW_Tournament4", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/MBFGW2/HD/MBFGW2_GameModes_BFGW_Tournament4_HD.png");
    /// <summary>
    /// A single entry between the game-mode group and the reward group. HD entries sit in
    /// m_Catalogs at indices 0 to 34 in declaration order, so this one is at index 9: Background at
    /// 0, button icons at 1 to 4, game modes at 5 to 8.
    /// </summary>
    public static CatalogElement MBFGW2_LoseScreen_Icon_HD = new CatalogElement(HAS_DOWNLOADED_CONTENT, "MBFGW2_LoseScreen_Icon", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/MBFGW2/HD/MBFGW2_LoseScreen_Icon_HD.png");
    /// <summary>
    /// Reward entries come in triples for each index 00 to 03, always ordered Active, Inactive,
    /// Rewarded, which gives 12 keys. The three files of one triple differ only in that last word,
    /// for example MBFGW2_Reward_Greek00_Inactive_HD.png.
    /// </summary>
    public static CatalogElement MBFGW2_Reward_Greek00_Active_HD = new CatalogElement(HAS_DOWNLOADED_CONTENT, "MBFGW2_Reward_Greek00_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/MBFGW2/HD/MBFGW2_Reward_Greek00_Active_HD.png");
    public static CatalogElement MBFGW2_Reward_Greek00_Inactive_HD = new CatalogElement(HAS_DOWNLOADED_CONTENT, "MBFGW2_Reward_Greek00_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/MBFGW2/HD/MBFGW2_Reward_Greek00_Inactive_HD.png");
    public static CatalogElement MBFGW2_Reward_Greek00_Rewarded_HD = new CatalogElement(HAS_DOWNLOADED_CONTENT, "MBFGW2_Reward_Greek00_Rewarded", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/MBFGW2/HD/MBFGW2_Reward_Greek00_Rewarded_HD.png");
    public static CatalogElement MBFGW2_Reward_Greek01_Active_HD = new CatalogElement(HAS_DOWNLOADED_CONTENT, "MBFGW2_Reward_Greek01_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/MBFGW2/HD/MBFGW2_Reward_Greek01_Active_HD.png");
    public static CatalogElement MBFGW2_Reward_Greek01_Inactive_HD = new CatalogElement(HAS_DOWNLOADED_CONTENT, "MBFGW2_Reward_Greek01_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/MBFGW2/HD/MBFGW2_Reward_Greek01_Inactive_HD.png");
    public static CatalogElement MBFGW2_Reward_Greek01_Rewarded_HD = new CatalogElement(HAS_DOWNLOADED_CONTENT, "MBFGW2_Reward_Greek01_Rewarded", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/MBFGW2/HD/MBFGW2_Reward_Greek01_Rewarded_HD.png");
    /// <summary>
    /// Keys repeat the index only in the middle segment, so Greek02_Active and Greek20_Active would
    /// be distinct keys. Lookups by these strings must match exactly, including the leading zero.
    /// </summary>
    public static CatalogElement MBFGW2_Reward_Greek02_Active_HD = new CatalogElement(HAS_DOWNLOADED_CONTENT, "MBFGW2_Reward_Greek02_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/MBFGW2/HD/MBFGW2_Reward_Greek02_Active_HD.png");
    public static CatalogElement MBFGW2_Reward_Greek02_Inactive_HD = new CatalogElement(HAS_DOWNLOADED_CONTENT, "MBFGW2_Reward_Greek02_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/MBFGW2/HD/MBFGW2_Reward_Greek02_Inactive_HD.png");
    public static CatalogElement MBFGW2_Reward_Greek02_Rewarded_HD = new CatalogElement(HAS_DOWNLOADED_CONTENT, "MBFGW2_Reward_Greek02_Rewarded", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/MBFGW2/HD/MBFGW2_Reward_Greek02_Rewarded_HD.png");
    public static CatalogElement MBFGW2_Reward_Greek03_Active_HD = new CatalogElement(HAS_DOWNLOADED_CONTENT, "MBFGW2_Reward_Greek03_Active", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/MBFGW2/HD/MBFGW2_Reward_Greek03_Active_HD.png");
    public static CatalogElement MBFGW2_Reward_Greek03_Inactive_HD = new CatalogElement(HAS_DOWNLOADED_CONTENT, "MBFGW2_Reward_Greek03_Inactive", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/MBFGW2/HD/MBFGW2_Reward_Greek03_Inactive_HD.png");
    public static CatalogElement MBFGW2_Reward_Greek03_Rewarded_HD = new CatalogElement(HAS_DOWNLOADED_CONTENT, "MBFGW2_Reward_Greek03_Rewarded", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/MBFGW2/HD/MBFGW2_Reward_Greek03_Rewarded_HD.png");
    /// <summary>
    /// Tournament tier entries form a 4 by 3 grid: Greek1 to Greek4, each with suffixes 00, 01 and
    /// 02, for 12 keys. They are declared row by row, so Greek1_00 is at index 22 and Greek4_02 at
    /// index 33 of m_Catalogs.
    /// </summary>
    public static CatalogElement MBFGW2_TournamentTier_Greek1_00_HD = new CatalogElement(HAS_DOWNLOADED_CONTENT, "MBFGW2_TournamentTier_Greek1_00", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/MBFGW2/HD/MBFGW2_TournamentTier_Greek1_00_HD.png");
    public static CatalogElement MBFGW2_TournamentTier_Greek1_01_HD = new CatalogElement(HAS_DOWNLOADED_CONTENT, "MBFGW2_TournamentTier_Greek1_01", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/MBFGW2/HD/MBFGW2_TournamentTier_Greek1_01_HD.png");
    public static CatalogElement MBFGW2_TournamentTier_Greek1_02_HD = new CatalogElement(HAS_DOWNLOADED_CONTENT, "MBFGW2_TournamentTier_Greek1_02", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/MBFGW2/HD/MBFGW2_TournamentTier_Greek1_02_HD.png");
    public static CatalogElement MBFGW2_TournamentTier_Greek2_00_HD = new CatalogElement(HAS_DOWNLOADED_CONTENT, "MBFGW2_TournamentTier_Greek2_00", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/MBFGW2/HD/MBFGW2_TournamentTier_Greek2_00_HD.png");
    public static CatalogElement MBFGW2_TournamentTier_Greek2_01_HD = new CatalogElement(HAS_DOWNLOADED_CONTENT, "MBFGW2_TournamentTier_Greek2_01", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/MBFGW2/HD/MBFGW2_TournamentTier_Greek2_01_HD.png");
    public static CatalogElement MBFGW2_TournamentTier_Greek2_02_HD = new CatalogElement(HAS_DOWNLOADED_CONTENT, "MBFGW2_TournamentTier_Greek2_02", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/MBFGW2/HD/MBFGW2_TournamentTier_Greek2_02_HD.png");
    public static CatalogElement MBFGW2_TournamentTier_Greek3_00_HD = new CatalogElement(HAS_DOWNLOADED_CONTENT, "MBFGW2_TournamentTier_Greek3_00", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/MBFGW2/HD/MBFGW2_TournamentTier_Greek3_00_HD.png");
    public static CatalogElement MBFGW2_TournamentTier_Greek3_01_HD = new CatalogElement(HAS_DOWNLOADED_CONTENT, "MBFGW2_TournamentTier_Greek3_01", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/MBFGW2/HD/MBFGW2_TournamentTier_Greek3_01_HD.png");
    public static CatalogElement MBFGW2_TournamentTier_Greek3_02_HD = new CatalogElement(HAS_DOWNLOADED_CONTENT, "MBFGW2_TournamentTier_Greek3_02", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/MBFGW2/HD/MBFGW2_TournamentTier_Greek3_02_HD.png");
    public static CatalogElement MBFGW2_TournamentTier_Greek4_00_HD = new CatalogElement(HAS_DOWNLOADED_CONTENT, "MBFGW2_TournamentTier_Greek4_00", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/MBFGW2/HD/MBFGW2_TournamentTier_Greek4_00_HD.png");
    public static CatalogElement MBFGW2_TournamentTier_Greek4_01_HD = new CatalogElement(HAS_DOWNLOADED_CONTENT, "MBFGW2_TournamentTier_Greek4_01", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/MBFGW2/HD/MBFGW2_TournamentTier_Greek4_01_HD.png");
    public static CatalogElement MBFGW2_TournamentTier_Greek4_02_HD = new CatalogElement(HAS_DOWNLOADED_CONTENT, "MBFGW2_TournamentTier_Greek4_02", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/MBFGW2/HD/MBFGW2_TournamentTier_Greek4_02_HD.png");
    /// <summary>
    /// The last HD entry, at index 34 in m_Catalogs. Its UD twin sits 35 slots later, at index 69.
    /// </summary>
    public static CatalogElement MBFGW2_WinScreen_Icon_HD = new CatalogElement(HAS_DOWNLOADED_CONTENT, "MBFGW2_WinScreen_Icon", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/MBFGW2/HD/MBFGW2_WinScreen_Icon_HD.png");

    //*** END CATALOG TEXTURES HD ***\\

    //*** START CATALOG TEXTURES UD ***\\

    public static CatalogElement MBFGW2_Background_UD = new CatalogElement(HAS_DOWNLOADED_CONTENT, "MBFGW2_Background", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/MBFGW2/UD/MBFGW2_Background_UD.png");
    /// <summary>
    /// Each UD entry repeats the key of the HD entry with the same name stem. It differs only in
    /// passing "UD" as the tag and in a path inside the UD folder ending with _UD.png.
    /// </summary>
    public static CatalogElement MBFGW2_ButtonIcon_GameMode_Greek1_UD = new CatalogElement(HAS_DOWNLOADED_CONTENT, "MBFGW2_ButtonIcon_GameMode_Greek1", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/MBFGW2/UD/MBFGW2_ButtonIcon_GameMode_Greek1_UD.png");
    public static CatalogElement MBFGW2_ButtonIcon_GameMode_Greek2_UD = new CatalogElement(HAS_DOWNLOADED_CONTENT, "MBFGW2_ButtonIcon_GameMode_Greek2", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/MBFGW2/UD/MBFGW2_ButtonIcon_GameMode_Greek2_UD.png");
    public static CatalogElement MBFGW2_ButtonIcon_GameMode_Greek3_UD = new CatalogElement(HAS_DOWNLOADED_CONTENT, "MBFGW2_ButtonIcon_GameMode_Greek3", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/MBFGW2/UD/MBFGW2_ButtonIcon_GameMode_Greek3_UD.png");
    public static CatalogElement MBFGW2_ButtonIcon_GameMode_Greek4_UD = new CatalogElement(HAS_DOWNLOADED_CONTENT, "MBFGW2_ButtonIcon_GameMode_Greek4", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/MBFGW2/UD/MBFGW2_ButtonIcon_GameMode_Greek4_UD.png");
    /// <summary>
    /// The same four game-mode keys as in the HD group, in the same order. That keeps each UD slot
    /// exactly 35 positions after its HD twin in m_Catalogs, for example Tournament1 at 5 and 40.
    /// </summary>
    public static CatalogElement MBFGW2_GameModes_BFGW_Tournament1_UD = new CatalogElement(HAS_DOWNLOADED_CONTENT, "MBFGW2_GameModes_BFGW_Tournament1", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/MBFGW2/UD/MBFGW2_GameModes_BFGW_Tournament1_UD.png");
    public static CatalogElement MBFGW2_GameModes_BFGW_Tournament2_UD = new CatalogElement(HAS_DOWNLOADED_CONTENT, "MBFGW2_GameModes_BFGW_Tournament2", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/MBFGW2/UD/MBFGW2_GameModes_BFGW_Tournament2_UD.png");
    public static CatalogElement MBFGW2_GameModes_BFGW_Tournament3_UD = new CatalogElement(HAS_DOWNLOADED_CONTENT, "MBFGW2_GameModes_BFGW_Tournament3", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/MBFGW2/UD/MBFGW2_GameModes_BFGW_Tournament3_UD.png");
    public static CatalogElement MBFGW2_GameModes_BFGW_Tournament4_UD = new CatalogElement(HAS_DOWNLOADED_CONTENT, "MBFGW2_GameModes_BFGW_Tournament4", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/MBFGW2/UD/MBFGW2_GameModes_BFGW_Tournament4_UD.png");
    public static CatalogElement MBFGW2_LoseScreen_Icon_UD = new CatalogElement(HAS_DOWNLOADED_CONTENT, "MBFGW2_LoseScreen_Icon", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/MBFGW2/UD/MBFGW2_LoseScreen_Icon_UD.png");
    /// <summary>
    /// UD reward triples keep the Active, Inactive, Rewarded order of the HD ones, so the two
    /// halves of m_Catalogs line up entry by entry. Reordering only one half would break that
    /// alignment for anyone relying on the offset of 35.
    /// </summary>
    public static CatalogElement MBFGW2_Reward_Greek00_Active_UD = new CatalogElement(HAS_DOWNLOADED_CONTENT, "MBFGW2_Reward_Greek00_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/MBFGW2/UD/MBFGW2_Reward_Greek00_Active_UD.png");
    public static CatalogElement MBFGW2_Reward_Greek00_Inactive_UD = new CatalogElement(HAS_DOWNLOADED_CONTENT, "MBFGW2_Reward_Greek00_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/MBFGW2/UD/MBFGW2_Reward_Greek00_Inactive_UD.png");
    public static CatalogElement MBFGW2_Reward_Greek00_Rewarded_UD = new CatalogElement(HAS_DOWNLOADED_CONTENT, "MBFGW2_Reward_Greek00_Rewarded", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/MBFGW2/UD/MBFGW2_Reward_Greek00_Rewarded_UD.png");
    public static CatalogElement MBFGW2_Reward_Greek01_Active_UD = new CatalogElement(HAS_DOWNLOADED_CONTENT, "MBFGW2_Reward_Greek01_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/MBFGW2/UD/MBFGW2_Reward_Greek01_Active_UD.png");
    public static CatalogElement MBFGW2_Reward_Greek01_Inactive_UD = new CatalogElement(HAS_DOWNLOADED_CONTENT, "MBFGW2_Reward_Greek01_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/MBFGW2/UD/MBFGW2_Reward_Greek01_Inactive_UD.png");
    public static CatalogElement MBFGW2_Reward_Greek01_Rewarded_UD = new CatalogElement(HAS_DOWNLOADED_CONTENT, "MBFGW2_Reward_Greek01_Rewarded", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/MBFGW2/UD/MBFGW2_Reward_Greek01_Rewarded_UD.png");
    public static CatalogElement MBFGW2_Reward_Greek02_Active_UD = new CatalogElement(HAS_DOWNLOADED_CONTENT, "MBFGW2_Reward_Greek02_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/MBFGW2/UD/MBFGW2_Reward_Greek02_Active_UD.png");
    public static CatalogElement MBFGW2_Reward_Greek02_Inactive_UD = new CatalogElement(HAS_DOWNLOADED_CONTENT, "MBFGW2_Reward_Greek02_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/MBFGW2/UD/MBFGW2_Reward_Greek02_Inactive_UD.png");
    public static CatalogElement MBFGW2_Reward_Greek02_Rewarded_UD = new CatalogElement(HAS_DOWNLOADED_CONTENT, "MBFGW2_Reward_Greek02_Rewarded", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/MBFGW2/UD/MBFGW2_Reward_Greek02_Rewarded_UD.png");
    public static CatalogElement MBFGW2_Reward_Greek03_Active_UD = new CatalogElement(HAS_DOWNLOADED_CONTENT, "MBFGW2_Reward_Greek03_Active", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/MBFGW2/UD/MBFGW2_Reward_Greek03_Active_UD.png");
    public static CatalogElement MBFGW2_Reward_Greek03_Inactive_UD = new CatalogElement(HAS_DOWNLOADED_CONTENT, "MBFGW2_Reward_Greek03_Inactive", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/MBFGW2/UD/MBFGW2_Reward_Greek03_Inactive_UD.png");
    public static CatalogElement MBFGW2_Reward_Greek03_Rewarded_UD = new CatalogElement(HAS_DOWNLOADED_CONTENT, "MBFGW2_Reward_Greek03_Rewarded", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/MBFGW2/UD/MBFGW2_Reward_Greek03_Rewarded_UD.png");
    /// <summary>
    /// The UD tier grid mirrors the HD grid. MBFGW2_TournamentTier_Greek1_00_UD is at index 57 in
    /// m_Catalogs, which is 35 plus its HD index 22.
    /// </summary>
    public static CatalogElement MBFGW2_TournamentTier_Greek1_00_UD = new CatalogElement(HAS_DOWNLOADED_CONTENT, "MBFGW2_TournamentTier_Greek1_00", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/MBFGW2/UD/MBFGW2_TournamentTier_Greek1_00_UD.png");
    public static CatalogElement MBFGW2_TournamentTier_Greek1_01_UD = new CatalogElement(HAS_DOWNLOADED_CONTENT, "MBFGW2_TournamentTier_Greek1_01", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/MBFGW2/UD/MBFGW2_TournamentTier_Greek1_01_UD.png");
    public static CatalogElement MBFGW2_TournamentTier_Greek1_02_UD = new CatalogElement(HAS_DOWNLOADED_CONTENT, "MBFGW2_TournamentTier_Greek1_02", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/MBFGW2/UD/MBFGW2_TournamentTier_Greek1_02_UD.png");
    public static CatalogElement MBFGW2_TournamentTier_Greek2_00_UD = new CatalogElement(HAS_DOWNLOADED_CONTENT, "MBFGW2_TournamentTier_Greek2_00", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/MBFGW2/UD/MBFGW2_TournamentTier_Greek2_00_UD.png");
    public static CatalogElement MBFGW2_TournamentTier_Greek2_01_UD = new CatalogElement(HAS_DOWNLOADED_CONTENT, "MBFGW2_TournamentTier_Greek2_01", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/MBFGW2/UD/MBFGW2_TournamentTier_Greek2_01_UD.png");
    public static CatalogElement MBFGW2_TournamentTier_Greek2_02_UD = new CatalogElement(HAS_DOWNLOADED_CONTENT, "MBFGW2_TournamentTier_Greek2_02", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/MBFGW2/UD/MBFGW2_TournamentTier_Greek2_02_UD.png");
    public static CatalogElement MBFGW2_TournamentTier_Greek3_00_UD = new CatalogElement(HAS_DOWNLOADED_CONTENT, "MBFGW2_TournamentTier_Greek3_00", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/MBFGW2/UD/MBFGW2_TournamentTier_Greek3_00_UD.png");
    public static CatalogElement MBFGW2_TournamentTier_Greek3_01_UD = new CatalogElement(HAS_DOWNLOADED_CONTENT, "MBFGW2_TournamentTier_Greek3_01", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/MBFGW2/UD/MBFGW2_TournamentTier_Greek3_01_UD.png");
    public static CatalogElement MBFGW2_TournamentTier_Greek3_02_UD = new CatalogElement(HAS_DOWNLOADED_CONTENT, "MBFGW2_TournamentTier_Greek3_02", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/MBFGW2/UD/MBFGW2_TournamentTier_Greek3_02_UD.png");
    public static CatalogElement MBFGW2_TournamentTier_Greek4_00_UD = new CatalogElement(HAS_DOWNLOADED_CONTENT, "MBFGW2_TournamentTier_Greek4_00", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/MBFGW2/UD/MBFGW2_TournamentTier_Greek4_00_UD.png");
    public static CatalogElement MBFGW2_TournamentTier_Greek4_01_UD = new CatalogElement(HAS_DOWNLOADED_CONTENT, "MBFGW2_TournamentTier_Greek4_01", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/MBFGW2/UD/MBFGW2_TournamentTier_Greek4_01_UD.png");
    public static CatalogElement MBFGW2_TournamentTier_Greek4_02_UD = new CatalogElement(HAS_DOWNLOADED_CONTENT, "MBFGW2_TournamentTier_Greek4_02", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/MBFGW2/UD/MBFGW2_TournamentTier_Greek4_02_UD.png");
    /// <summary>
    /// The last UD entry and the last array slot, index 69; the array has 70 elements because every
    /// key appears once per tag. All these fields are declared above m_Catalogs on purpose: static
    /// field initializers run in textual order, so moving the array above them would fill it with
    /// nulls.
    /// </summary>
    public static CatalogElement MBFGW2_WinScreen_Icon_UD = new CatalogElement(HAS_DOWNLOADED_CONTENT, "MBFGW2_WinScreen_Icon", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/MBFGW2/UD/MBFGW2_WinScreen_Icon_UD.png");

    //*** END CATALOG TEXTURES UD ***\\

    static CatalogElement[] m_Catalogs = new CatalogElement[]
    {
        //*** START CATALOG LIST HD ***\\
        MBFGW2_Background_HD,
        MBFGW2_ButtonIcon_GameMode_Greek1_HD,
        MBFGW2_ButtonIcon_GameMode_Greek2_HD,
        MBFGW2_ButtonIcon_GameMode_Greek3_HD,
        MBFGW2_ButtonIcon_GameMode_Greek4_HD,
        MBFGW2_GameModes_BFGW_Tournament1_HD,
        MBFGW2_GameModes_BFGW_Tournament2_HD,
        MBFGW2_GameModes_BFGW_Tournament3_HD,
        MBFGW2_GameModes_BFGW_Tournament4_HD,
        MBFGW2_LoseScreen_Icon_HD,
        MBFGW2_Reward_Greek00_Active_HD,
        MBFGW2_Reward_Greek00_Inactive_HD,
        MBFGW2_Reward_Greek00_Rewarded_HD,
        MBFGW2_Reward_Greek01_Active_HD,
        MBFGW2_Reward_Greek01_Inactive_HD,
        MBFGW2_Reward_Greek01_Rewarded_HD,
        MBFGW2_Reward_Greek02_Active_HD,
        MBFGW2_Reward_Greek02_Inactive_HD,
        MBFGW2_Reward_Greek02_Rewarded_HD,
        MBFGW2_Reward_Greek03_Active_HD,
        MBFGW2_Reward_Greek03_Inactive_HD,
        MBFGW2_Reward_Greek03_Rewarded_HD,
        MBFGW2_TournamentTier_Greek1_00_HD,
        MBFGW2_TournamentTier_Greek1_01_HD,
        MBFGW2_TournamentTier_Greek1_02_HD,
        MBFGW2_TournamentTier_Greek2_00_HD,
        MBFGW2_TournamentTier_Greek2_01_HD,
        MBFGW2_TournamentTier_Greek2_02_HD,
        MBFGW2_TournamentTier_Greek3_00_HD,
        MBFGW2_TournamentTier_Greek3_01_HD,
        MBFGW2_TournamentTier_Greek3_02_HD,
        MBFGW2_TournamentTier_Greek4_00_HD,
        MBFGW2_TournamentTier_Greek4_01_HD,
        MBFGW2_TournamentTier_Greek4_02_HD,
        MBFGW2_WinScreen_Icon_HD,
        //*** END CATALOG LIST HD ***\\

        //*** START CATALOG LIST UD ***\\
        MBFGW2_Background_UD,
        MBFGW2_ButtonIcon_GameMode_Greek1_UD,
        MBFGW2_ButtonIcon_GameMode_Greek2_UD,
        MBFGW2_ButtonIcon_GameMode_Greek3_UD,
        MBFGW2_ButtonIcon_GameMode_Greek4_UD,
        MBFGW2_GameModes_BFGW_Tournament1_UD,
        MBFGW2_GameModes_BFGW_Tournament2_UD,
        MBFGW2_GameModes_BFGW_Tournament3_UD,
        MBFGW2_GameModes_BFGW_Tournament4_UD,
        MBFGW2_LoseScreen_Icon_UD,
        MBFGW2_Reward_Greek00_Active_UD,
        MBFGW2_Reward_Greek00_Inactive_UD,
        MBFGW2_Reward_Greek00_Rewarded_UD,
        MBFGW2_Reward_Greek01_Active_UD,
        MBFGW2_Reward_Greek01_Inactive_UD,
        MBFGW2_Reward_Greek01_Rewarded_UD,
        MBFGW2_Reward_Greek02_Active_UD,
        MBFGW2_Reward_Greek02_Inactive_UD,
        MBFGW2_Reward_Greek02_Rewarded_UD,
        MBFGW2_Reward_Greek03_Active_UD,
        MBFGW2_Reward_Greek03_Inactive_UD,
        MBFGW2_Reward_Greek03_Rewarded_UD,
        MBFGW2_TournamentTier_Greek1_00_UD,
        MBFGW2_TournamentTier_Greek1_01_UD,
        MBFGW2_TournamentTier_Greek1_02_UD,
        MBFGW2_TournamentTier_Greek2_00_UD,
        MBFGW2_TournamentTier_Greek2_01_UD,
        MBFGW2_TournamentTier_Greek2_02_UD,
        MBFGW2_TournamentTier_Greek3_00_UD,
        MBFGW2_TournamentTier_Greek3_01_UD,
        MBFGW2_TournamentTier_Greek3_02_UD,
        MBFGW2_TournamentTier_Greek4_00_UD,
        MBFGW2_TournamentTier_Greek4_01_UD,
        MBFGW2_TournamentTier_Greek4_02_UD,
        MBFGW2_WinScreen_Icon_UD//*** END CATALOG LIST UD ***\\
    };

    // Singleton instance
    public static MBFGW2Catalog instance
    {
        // Returns the stored reference without creating an instance. Reads before any OnEnable get
        // null, and callers must handle that case.
        get
        {
            return m_Instance;
        }
    }

    /// <summary>
    /// Protected and virtual. A derived class that overrides it without calling the base version
    /// never sets instance and never runs LinkFallbacks.
    /// </summary>
    protected virtual void OnEnable()
    {
        // The assignment comes before LinkFallbacks so that an override of LinkFallbacks can
        // already read instance and get this object.
        m_Instance = this;

        // Runs on every enable, not just the first. An override that adds links must therefore
        // tolerate being called more than once on the same object.
        LinkFallbacks();
    }

    /// <summary>
    /// Holds only a commented marker line, so in this class it does nothing. It is the hook a
    /// derived catalog can override to attach fallback resources, and OnEnable is its only caller
    /// shown.
    /// </summary>
    protected virtual void LinkFallbacks()
    {
        //			//*** START FALLBACK RESOURCES ***\\
    }

    #region implemented abstract members of ResourceCatalog

    /// <summary>
    /// Returns the shared static array itself, not a copy. Every instance therefore returns the
    /// same 70 entries, and any caller that writes into the array changes them for all users. The
    /// order is all HD entries first, then all UD entries.
    /// </summary>
    public override CatalogElement[] catalogs { get { return m_Catalogs; } }

    // Name of the catalog
    public override string catalogName { get { return NAME; } }

    // Lazy loaded: the bundle name is resolved through the settings' bundle manifest on first access
    public override string bundleName
    {
        // Needs BELTEZASettings.instance and its bundleManifest to be available at the first read,
        // because the lookup runs inside this getter rather than at enable time.
        get
        {
            // The test is null-or-empty, so a lookup that returns null or an empty string is not
            // kept and is tried again on every read. Once a non-empty name is stored, later
            // changes to the manifest are not seen by this object.
            if (string.IsNullOrEmpty(m_BundleName))
                m_BundleName = BELTEZA.BELTEZASettings.instance.bundleManifest.GetBundleNameForCatalog(catalogName);

            return m_BundleName;
        }
    }

    /// <summary>
    /// Returns the same const passed to every entry, so it always reports true for this catalog.
    /// </summary>
    public override bool hasDownloadedContent { get { return HAS_DOWNLOADED_CONTENT; } }

    #endregion
}
