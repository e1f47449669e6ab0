/*
 * Holds a fixed table of frame textures: 236 static CatalogElement entries, an HD and a UD entry
 * for each of 118 names, each pairing a name, a variant label and a project path to a PNG. The
 * entries are gathered into the static m_Catalogs array that the catalogs override returns. The
 * nested ResourceTypes class repeats the names as string constants for callers. When OnEnable
 * runs, it publishes the instance through the static instance property and then calls the
 * LinkFallbacks hook. The bundle name is looked up lazily from the global settings' bundle
 * manifest under the catalog name and cached once non-empty.
 */
using UnityEngine;
using System;

using BELTEZA;
using BELTEZA.Catalogs;

/// <summary>
/// Every piece of element data below is static, and neither Unity nor .NET serializers write static
/// fields. The table therefore always comes from these initializers and never from saved data, and
/// every FramesCatalog instance shares the same 236 entries.
/// </summary>
[System.Serializable]
public class FramesCatalog : ResourceCatalog
{
    /// <summary>
    /// catalogName returns this value, and bundleName passes it to GetBundleNameForCatalog, so
    /// changing the string changes which bundle the manifest resolves. Being const, its value is
    /// copied into referencing code at compile time, so that code must be rebuilt after a change.
    /// </summary>
    public const string NAME = "Frames";

    /// <summary>
    /// Because this field is static, one slot is shared by every FramesCatalog in the process. It
    /// stays null until some instance's OnEnable runs, and each later OnEnable overwrites it, so
    /// with several enabled instances the last one enabled wins. Nothing in this class sets it back
    /// to null.
    /// </summary>
    private static FramesCatalog 		m_Instance;

    /// <summary>
    /// Read-only view of m_Instance, which is null until an instance has been enabled, so early
    /// callers must check for null. It is typed as FramesCatalog, so callers can use bundleName,
    /// catalogs and the other overrides without a cast.
    /// </summary>
    public static FramesCatalog instance { get { return m_Instance; } }

    ///// Publically accessible catalog element getters

	public static CatalogElement Frames_Animals_00_HD = new CatalogElement(true, "Frames_Animals_00", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_Animals_00_HD.png");
	/// <summary>
	/// This entry is m_Catalogs[1], and its UD counterpart Frames_AnyLetter_00_UD is at index 119.
	/// That 118-slot gap is the fixed offset between an HD entry and the UD entry with the same
	/// name throughout the array.
	/// </summary>
	public static CatalogElement Frames_AnyLetter_00_HD = new CatalogElement(true, "Frames_AnyLetter_00", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_AnyLetter_00_HD.png");
	/// <summary>
	/// Arts has a single entry, index 2 for HD and 120 for UD; it sorts after AnyLetter because 'r'
	/// follows 'n' after the shared 'A'.
	/// </summary>
	public static CatalogElement Frames_Arts_00_HD = new CatalogElement(true, "Frames_Arts_00", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_Arts_00_HD.png");
	/// <summary>
	/// Bookworm has two entries, _00 and _01, at indices 3 and 4 (UD 121 and 122). Every name here
	/// ends in a two-digit suffix, so the text order of _00 to _05 matches their numeric order
	/// within a group.
	/// </summary>
	public static CatalogElement Frames_Bookworm_00_HD = new CatalogElement(true, "Frames_Bookworm_00", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_Bookworm_00_HD.png");
	public static CatalogElement Frames_Bookworm_01_HD = new CatalogElement(true, "Frames_Bookworm_01", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_Bookworm_01_HD.png");
	/// <summary>
	/// The CanadaDay entries _00 and _01 occupy indices 5 and 6, and their UD pair sits at 123 and
	/// 124.
	/// </summary>
	public static CatalogElement Frames_CanadaDay_00_HD = new CatalogElement(true, "Frames_CanadaDay_00", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_CanadaDay_00_HD.png");
	public static CatalogElement Frames_CanadaDay_01_HD = new CatalogElement(true, "Frames_CanadaDay_01", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_CanadaDay_01_HD.png");
	/// <summary>
	/// Christmas has a single entry, at index 7 for HD and 125 for UD.
	/// </summary>
	public static CatalogElement Frames_Christmas_00_HD = new CatalogElement(true, "Frames_Christmas_00", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_Christmas_00_HD.png");
	/// <summary>
	/// Frames_Default_00 is at index 8 (HD) and 126 (UD). The first constructor argument is true
	/// here as in every other entry; no entry in this table passes false, so that flag is uniform
	/// across all 236 elements.
	/// </summary>
	public static CatalogElement Frames_Default_00_HD = new CatalogElement(true, "Frames_Default_00", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_Default_00_HD.png");
	/// <summary>
	/// EndOfSummer is at index 9 (UD 127).
	/// </summary>
	public static CatalogElement Frames_EndOfSummer_00_HD = new CatalogElement(true, "Frames_EndOfSummer_00", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_EndOfSummer_00_HD.png");
	/// <summary>
	/// Entertainment _00 and _01 are at indices 10 and 11 (UD 128 and 129). The table runs in
	/// case-insensitive alphabetical order of the name, which is why EndOfSummer ('End') comes
	/// before Entertainment ('Ent').
	/// </summary>
	public static CatalogElement Frames_Entertainment_00_HD = new CatalogElement(true, "Frames_Entertainment_00", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_Entertainment_00_HD.png");
	public static CatalogElement Frames_Entertainment_01_HD = new CatalogElement(true, "Frames_Entertainment_01", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_Entertainment_01_HD.png");
	/// <summary>
	/// Fall_00 to Fall_02 fill indices 12 to 14, with UD at 130 to 132. For example, name
	/// Frames_Fall_00 with label HD resolves to Frames/HD/Frames_Fall_00_HD.png, and the same name
	/// with UD resolves to Frames/UD/Frames_Fall_00_UD.png; the folder and the file suffix change
	/// together.
	/// </summary>
	public static CatalogElement Frames_Fall_00_HD = new CatalogElement(true, "Frames_Fall_00", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_Fall_00_HD.png");
	public static CatalogElement Frames_Fall_01_HD = new CatalogElement(true, "Frames_Fall_01", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_Fall_01_HD.png");
	public static CatalogElement Frames_Fall_02_HD = new CatalogElement(true, "Frames_Fall_02", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_Fall_02_HD.png");
	/// <summary>
	/// Family _00 and _01 are at indices 15 and 16 (UD 133 and 134). Fall sorts ahead of Family
	/// because, after the shared 'Fa', 'l' precedes 'm'.
	/// </summary>
	public static CatalogElement Frames_Family_00_HD = new CatalogElement(true, "Frames_Family_00", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_Family_00_HD.png");
	public static CatalogElement Frames_Family_01_HD = new CatalogElement(true, "Frames_Family_01", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_Family_01_HD.png");
	/// <summary>
	/// Food (17) sorts before FourPlayer (18) because 'o' precedes 'u' after 'Fo'; their UD twins
	/// are at 135 and 136.
	/// </summary>
	public static CatalogElement Frames_Food_00_HD = new CatalogElement(true, "Frames_Food_00", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_Food_00_HD.png");
	public static CatalogElement Frames_FourPlayer_00_HD = new CatalogElement(true, "Frames_FourPlayer_00", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_FourPlayer_00_HD.png");
	/// <summary>
	/// Geography is a single entry at index 19 (UD 137).
	/// </summary>
	public static CatalogElement Frames_Geography_00_HD = new CatalogElement(true, "Frames_Geography_00", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_Geography_00_HD.png");
	/// <summary>
	/// Greek1 to Greek4 each have only an _00 entry. The digit belongs to the base name, not the
	/// numbered suffix, so the four fill consecutive indices 20 to 23 (UD 138 to 141).
	/// </summary>
	public static CatalogElement Frames_Greek1_00_HD = new CatalogElement(true, "Frames_Greek1_00", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_Greek1_00_HD.png");
	public static CatalogElement Frames_Greek2_00_HD = new CatalogElement(true, "Frames_Greek2_00", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_Greek2_00_HD.png");
	public static CatalogElement Frames_Greek3_00_HD = new CatalogElement(true, "Frames_Greek3_00", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_Greek3_00_HD.png");
	public static CatalogElement Frames_Greek4_00_HD = new CatalogElement(true, "Frames_Greek4_00", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_Greek4_00_HD.png");
	/// <summary>
	/// Halloween, History and Holiday are single entries at indices 24, 25 and 26 (UD 142 to 144).
	/// </summary>
	public static CatalogElement Frames_Halloween_00_HD = new CatalogElement(true, "Frames_Halloween_00", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_Halloween_00_HD.png");
	public static CatalogElement Frames_History_00_HD = new CatalogElement(true, "Frames_History_00", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_History_00_HD.png");
	public static CatalogElement Frames_Holiday_00_HD = new CatalogElement(true, "Frames_Holiday_00", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_Holiday_00_HD.png");
	/// <summary>
	/// IndependenceDay _00 and _01 are at indices 27 and 28 (UD 145 and 146).
	/// </summary>
	public static CatalogElement Frames_IndependenceDay_00_HD = new CatalogElement(true, "Frames_IndependenceDay_00", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_IndependenceDay_00_HD.png");
	public static CatalogElement Frames_IndependenceDay_01_HD = new CatalogElement(true, "Frames_IndependenceDay_01", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_IndependenceDay_01_HD.png");
	/// <summary>
	/// Only six letters have a Letters_ entry: Q, U, V, X, Y and Z, at indices 29 to 34 (UD 147 to
	/// 152). Any other letter has neither an element field nor a ResourceTypes constant in this
	/// class.
	/// </summary>
	public static CatalogElement Frames_Letters_Q_00_HD = new CatalogElement(true, "Frames_Letters_Q_00", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_Letters_Q_00_HD.png");
	public static CatalogElement Frames_Letters_U_00_HD = new CatalogElement(true, "Frames_Letters_U_00", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_Letters_U_00_HD.png");
	public static CatalogElement Frames_Letters_V_00_HD = new CatalogElement(true, "Frames_Letters_V_00", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_Letters_V_00_HD.png");
	public static CatalogElement Frames_Letters_X_00_HD = new CatalogElement(true, "Frames_Letters_X_00", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_Letters_X_00_HD.png");
	public static CatalogElement Frames_Letters_Y_00_HD = new CatalogElement(true, "Frames_Letters_Y_00", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_Letters_Y_00_HD.png");
	public static CatalogElement Frames_Letters_Z_00_HD = new CatalogElement(true, "Frames_Letters_Z_00", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_Letters_Z_00_HD.png");
	/// <summary>
	/// Mastery is a single entry at index 35 (UD 153).
	/// </summary>
	public static CatalogElement Frames_Mastery_00_HD = new CatalogElement(true, "Frames_Mastery_00", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_Mastery_00_HD.png");
	/// <summary>
	/// MegaList _00 and _01 are at indices 36 and 37 (UD 154 and 155).
	/// </summary>
	public static CatalogElement Frames_MegaList_00_HD = new CatalogElement(true, "Frames_MegaList_00", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_MegaList_00_HD.png");
	public static CatalogElement Frames_MegaList_01_HD = new CatalogElement(true, "Frames_MegaList_01", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_MegaList_01_HD.png");
	/// <summary>
	/// The three Mission groups, Faceoff, Threat and TimeAttack, each have _00 and _01. Together
	/// they give six consecutive entries at indices 38 to 43, and 156 to 161 for UD.
	/// </summary>
	public static CatalogElement Frames_MissionFaceoff_00_HD = new CatalogElement(true, "Frames_MissionFaceoff_00", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_MissionFaceoff_00_HD.png");
	public static CatalogElement Frames_MissionFaceoff_01_HD = new CatalogElement(true, "Frames_MissionFaceoff_01", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_MissionFaceoff_01_HD.png");
	/// <summary>
	/// MissionThreat (40 and 41) sorts before MissionTimeAttack (42 and 43) because, after
	/// 'MissionT', 'h' precedes 'i'.
	/// </summary>
	public static CatalogElement Frames_MissionThreat_00_HD = new CatalogElement(true, "Frames_MissionThreat_00", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_MissionThreat_00_HD.png");
	public static CatalogElement Frames_MissionThreat_01_HD = new CatalogElement(true, "Frames_MissionThreat_01", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_MissionThreat_01_HD.png");
	public static CatalogElement Frames_MissionTimeAttack_00_HD = new CatalogElement(true, "Frames_MissionTimeAttack_00", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_MissionTimeAttack_00_HD.png");
	public static CatalogElement Frames_MissionTimeAttack_01_HD = new CatalogElement(true, "Frames_MissionTimeAttack_01", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_MissionTimeAttack_01_HD.png");
	/// <summary>
	/// Names is a single entry at index 44 (UD 162).
	/// </summary>
	public static CatalogElement Frames_Names_00_HD = new CatalogElement(true, "Frames_Names_00", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_Names_00_HD.png");
	/// <summary>
	/// RockMusic is a single entry at index 45 (UD 163).
	/// </summary>
	public static CatalogElement Frames_RockMusic_00_HD = new CatalogElement(true, "Frames_RockMusic_00", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_RockMusic_00_HD.png");
	/// <summary>
	/// Scatter (46) comes before Science (47 and 48) on the third letter, 'a' before 'i'; the UD
	/// entries are 164 to 166.
	/// </summary>
	public static CatalogElement Frames_Scatter_00_HD = new CatalogElement(true, "Frames_Scatter_00", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_Scatter_00_HD.png");
	public static CatalogElement Frames_Science_00_HD = new CatalogElement(true, "Frames_Science_00", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_Science_00_HD.png");
	public static CatalogElement Frames_Science_01_HD = new CatalogElement(true, "Frames_Science_01", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_Science_01_HD.png");
	/// <summary>
	/// Snack has three entries, _00 to _02, at indices 49 to 51 (UD 167 to 169).
	/// </summary>
	public static CatalogElement Frames_Snack_00_HD = new CatalogElement(true, "Frames_Snack_00", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_Snack_00_HD.png");
	public static CatalogElement Frames_Snack_01_HD = new CatalogElement(true, "Frames_Snack_01", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_Snack_01_HD.png");
	public static CatalogElement Frames_Snack_02_HD = new CatalogElement(true, "Frames_Snack_02", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_Snack_02_HD.png");
	/// <summary>
	/// Solstice _00 and _01 are at indices 52 and 53 (UD 170 and 171).
	/// </summary>
	public static CatalogElement Frames_Solstice_00_HD = new CatalogElement(true, "Frames_Solstice_00", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_Solstice_00_HD.png");
	public static CatalogElement Frames_Solstice_01_HD = new CatalogElement(true, "Frames_Solstice_01", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_Solstice_01_HD.png");
	/// <summary>
	/// Spelling is a single entry at index 54 (UD 172); 'Spe' sorts before the 'Spo' of the next
	/// group.
	/// </summary>
	public static CatalogElement Frames_Spelling_00_HD = new CatalogElement(true, "Frames_Spelling_00", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_Spelling_00_HD.png");
	/// <summary>
	/// SpookyBundle has six entries, _00 to _05, at indices 55 to 60 (UD 173 to 178).
	/// </summary>
	public static CatalogElement Frames_SpookyBundle_00_HD = new CatalogElement(true, "Frames_SpookyBundle_00", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_SpookyBundle_00_HD.png");
	public static CatalogElement Frames_SpookyBundle_01_HD = new CatalogElement(true, "Frames_SpookyBundle_01", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_SpookyBundle_01_HD.png");
	public static CatalogElement Frames_SpookyBundle_02_HD = new CatalogElement(true, "Frames_SpookyBundle_02", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_SpookyBundle_02_HD.png");
	public static CatalogElement Frames_SpookyBundle_03_HD = new CatalogElement(true, "Frames_SpookyBundle_03", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_SpookyBundle_03_HD.png");
	public static CatalogElement Frames_SpookyBundle_04_HD = new CatalogElement(true, "Frames_SpookyBundle_04", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_SpookyBundle_04_HD.png");
	public static CatalogElement Frames_SpookyBundle_05_HD = new CatalogElement(true, "Frames_SpookyBundle_05", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_SpookyBundle_05_HD.png");
	/// <summary>
	/// Sports is at index 61 (UD 179). After the shared 'Spo' it follows SpookyBundle because 'r'
	/// comes after 'o'.
	/// </summary>
	public static CatalogElement Frames_Sports_00_HD = new CatalogElement(true, "Frames_Sports_00", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_Sports_00_HD.png");
	/// <summary>
	/// Spring _00 and _01 are at indices 62 and 63 (UD 180 and 181).
	/// </summary>
	public static CatalogElement Frames_Spring_00_HD = new CatalogElement(true, "Frames_Spring_00", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_Spring_00_HD.png");
	public static CatalogElement Frames_Spring_01_HD = new CatalogElement(true, "Frames_Spring_01", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_Spring_01_HD.png");
	/// <summary>
	/// SummerGames has four entries, _00 to _03, at indices 64 to 67 (UD 182 to 185).
	/// </summary>
	public static CatalogElement Frames_SummerGames_00_HD = new CatalogElement(true, "Frames_SummerGames_00", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_SummerGames_00_HD.png");
	public static CatalogElement Frames_SummerGames_01_HD = new CatalogElement(true, "Frames_SummerGames_01", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_SummerGames_01_HD.png");
	public static CatalogElement Frames_SummerGames_02_HD = new CatalogElement(true, "Frames_SummerGames_02", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_SummerGames_02_HD.png");
	public static CatalogElement Frames_SummerGames_03_HD = new CatalogElement(true, "Frames_SummerGames_03", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_SummerGames_03_HD.png");
	/// <summary>
	/// Thanksgiving has five entries, _00 to _04, at indices 68 to 72 (UD 186 to 190).
	/// </summary>
	public static CatalogElement Frames_Thanksgiving_00_HD = new CatalogElement(true, "Frames_Thanksgiving_00", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_Thanksgiving_00_HD.png");
	public static CatalogElement Frames_Thanksgiving_01_HD = new CatalogElement(true, "Frames_Thanksgiving_01", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_Thanksgiving_01_HD.png");
	public static CatalogElement Frames_Thanksgiving_02_HD = new CatalogElement(true, "Frames_Thanksgiving_02", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_Thanksgiving_02_HD.png");
	public static CatalogElement Frames_Thanksgiving_03_HD = new CatalogElement(true, "Frames_Thanksgiving_03", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_Thanksgiving_03_HD.png");
	public static CatalogElement Frames_Thanksgiving_04_HD = new CatalogElement(true, "Frames_Thanksgiving_04", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_Thanksgiving_04_HD.png");
	/// <summary>
	/// ThreeLetter is a single entry at index 73 (UD 191); 'Thr' follows 'Tha'.
	/// </summary>
	public static CatalogElement Frames_ThreeLetter_00_HD = new CatalogElement(true, "Frames_ThreeLetter_00", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_ThreeLetter_00_HD.png");
	/// <summary>
	/// Each TournamentAnimal name has a second part after the group name. Eagle has only _00 (index
	/// 74), and Lion has _00 and _01 (75 and 76); the UD entries are 192 to 194.
	/// </summary>
	public static CatalogElement Frames_TournamentAnimal_Eagle_00_HD = new CatalogElement(true, "Frames_TournamentAnimal_Eagle_00", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_TournamentAnimal_Eagle_00_HD.png");
	public static CatalogElement Frames_TournamentAnimal_Lion_00_HD = new CatalogElement(true, "Frames_TournamentAnimal_Lion_00", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_TournamentAnimal_Lion_00_HD.png");
	public static CatalogElement Frames_TournamentAnimal_Lion_01_HD = new CatalogElement(true, "Frames_TournamentAnimal_Lion_01", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_TournamentAnimal_Lion_01_HD.png");
	/// <summary>
	/// TournamentParty covers eight colour parts: Black, Blue, Green, Orange, Purple, Red, White
	/// and Yellow. Each has three entries, giving 24 HD entries at indices 77 to 100 and UD entries
	/// at 195 to 218. Black occupies 77 to 79.
	/// </summary>
	public static CatalogElement Frames_TournamentParty_Black_00_HD = new CatalogElement(true, "Frames_TournamentParty_Black_00", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_TournamentParty_Black_00_HD.png");
	public static CatalogElement Frames_TournamentParty_Black_01_HD = new CatalogElement(true, "Frames_TournamentParty_Black_01", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_TournamentParty_Black_01_HD.png");
	public static CatalogElement Frames_TournamentParty_Black_02_HD = new CatalogElement(true, "Frames_TournamentParty_Black_02", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_TournamentParty_Black_02_HD.png");
	/// <summary>
	/// The Blue TournamentParty entries are at indices 80 to 82 (UD 198 to 200).
	/// </summary>
	public static CatalogElement Frames_TournamentParty_Blue_00_HD = new CatalogElement(true, "Frames_TournamentParty_Blue_00", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_TournamentParty_Blue_00_HD.png");
	public static CatalogElement Frames_TournamentParty_Blue_01_HD = new CatalogElement(true, "Frames_TournamentParty_Blue_01", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_TournamentParty_Blue_01_HD.png");
	public static CatalogElement Frames_TournamentParty_Blue_02_HD = new CatalogElement(true, "Frames_TournamentParty_Blue_02", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_TournamentParty_Blue_02_HD.png");
	/// <summary>
	/// The Green TournamentParty entries are at indices 83 to 85 (UD 201 to 203).
	/// </summary>
	public static CatalogElement Frames_TournamentParty_Green_00_HD = new CatalogElement(true, "Frames_TournamentParty_Green_00", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_TournamentParty_Green_00_HD.png");
	public static CatalogElement Frames_TournamentParty_Green_01_HD = new CatalogElement(true, "Frames_TournamentParty_Green_01", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_TournamentParty_Green_01_HD.png");
	public static CatalogElement Frames_TournamentParty_Green_02_HD = new CatalogElement(true, "Frames_TournamentParty_Green_02", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_TournamentParty_Green_02_HD.png");
	/// <summary>
	/// The Orange TournamentParty entries are at indices 86 to 88 (UD 204 to 206).
	/// </summary>
	public static CatalogElement Frames_TournamentParty_Orange_00_HD = new CatalogElement(true, "Frames_TournamentParty_Orange_00", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_TournamentParty_Orange_00_HD.png");
	public static CatalogElement Frames_TournamentParty_Orange_01_HD = new CatalogElement(true, "Frames_TournamentParty_Orange_01", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_TournamentParty_Orange_01_HD.png");
	public static CatalogElement Frames_TournamentParty_Orange_02_HD = new CatalogElement(true, "Frames_TournamentParty_Orange_02", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_TournamentParty_Orange_02_HD.png");
	/// <summary>
	/// The Purple TournamentParty entries are at indices 89 to 91 (UD 207 to 209).
	/// </summary>
	public static CatalogElement Frames_TournamentParty_Purple_00_HD = new CatalogElement(true, "Frames_TournamentParty_Purple_00", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_TournamentParty_Purple_00_HD.png");
	public static CatalogElement Frames_TournamentParty_Purple_01_HD = new CatalogElement(true, "Frames_TournamentParty_Purple_01", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_TournamentParty_Purple_01_HD.png");
	public static CatalogElement Frames_TournamentParty_Purple_02_HD = new CatalogElement(true, "Frames_TournamentParty_Purple_02", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_TournamentParty_Purple_02_HD.png");
	/// <summary>
	/// The Red TournamentParty entries are at indices 92 to 94 (UD 210 to 212).
	/// </summary>
	public static CatalogElement Frames_TournamentParty_Red_00_HD = new CatalogElement(true, "Frames_TournamentParty_Red_00", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_TournamentParty_Red_00_HD.png");
	public static CatalogElement Frames_TournamentParty_Red_01_HD = new CatalogElement(true, "Frames_TournamentParty_Red_01", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_TournamentParty_Red_01_HD.png");
	public static CatalogElement Frames_TournamentParty_Red_02_HD = new CatalogElement(true, "Frames_TournamentParty_Red_02", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_TournamentParty_Red_02_HD.png");
	/// <summary>
	/// The White TournamentParty entries are at indices 95 to 97 (UD 213 to 215).
	/// </summary>
	public static CatalogElement Frames_TournamentParty_White_00_HD = new CatalogElement(true, "Frames_TournamentParty_White_00", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_TournamentParty_White_00_HD.png");
	public static CatalogElement Frames_TournamentParty_White_01_HD = new CatalogElement(true, "Frames_TournamentParty_White_01", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_TournamentParty_White_01_HD.png");
	public static CatalogElement Frames_TournamentParty_White_02_HD = new CatalogElement(true, "Frames_TournamentParty_White_02", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_TournamentParty_White_02_HD.png");
	/// <summary>
	/// The Yellow TournamentParty entries are at indices 98 to 100 (UD 216 to 218), closing the
	/// TournamentParty run.
	/// </summary>
	public static CatalogElement Frames_TournamentParty_Yellow_00_HD = new CatalogElement(true, "Frames_TournamentParty_Yellow_00", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_TournamentParty_Yellow_00_HD.png");
	public static CatalogElement Frames_TournamentParty_Yellow_01_HD = new CatalogElement(true, "Frames_TournamentParty_Yellow_01", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_TournamentParty_Yellow_01_HD.png");
	public static CatalogElement Frames_TournamentParty_Yellow_02_HD = new CatalogElement(true, "Frames_TournamentParty_Yellow_02", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_TournamentParty_Yellow_02_HD.png");
	/// <summary>
	/// TrickorTreat has three entries, _00 to _02, at indices 101 to 103 (UD 219 to 221).
	/// </summary>
	public static CatalogElement Frames_TrickorTreat_00_HD = new CatalogElement(true, "Frames_TrickorTreat_00", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_TrickorTreat_00_HD.png");
	public static CatalogElement Frames_TrickorTreat_01_HD = new CatalogElement(true, "Frames_TrickorTreat_01", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_TrickorTreat_01_HD.png");
	public static CatalogElement Frames_TrickorTreat_02_HD = new CatalogElement(true, "Frames_TrickorTreat_02", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_TrickorTreat_02_HD.png");
	/// <summary>
	/// Valentine _00 and _01 are at indices 104 and 105 (UD 222 and 223). Valentine sorts before
	/// VIP when case is ignored, since 'a' precedes 'i'.
	/// </summary>
	public static CatalogElement Frames_Valentine_00_HD = new CatalogElement(true, "Frames_Valentine_00", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_Valentine_00_HD.png");
	public static CatalogElement Frames_Valentine_01_HD = new CatalogElement(true, "Frames_Valentine_01", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_Valentine_01_HD.png");
	/// <summary>
	/// This entry, at index 106, is upper-case VIP in its field, name and path, while the next
	/// seven HD entries use lower-case vip. C# identifiers and default string comparison are
	/// case-sensitive, so "Frames_VIP_00" and "Frames_vip_00" are different values. The UD entry at
	/// 224 is built with this same upper-case name string.
	/// </summary>
	public static CatalogElement Frames_VIP_00_HD = new CatalogElement(true, "Frames_VIP_00", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_VIP_00_HD.png");
	/// <summary>
	/// The entries vip_01 to vip_07 fill indices 107 to 113 (UD 225 to 231), lower-case in field,
	/// name and path alike.
	/// </summary>
	public static CatalogElement Frames_vip_01_HD = new CatalogElement(true, "Frames_vip_01", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_vip_01_HD.png");
	public static CatalogElement Frames_vip_02_HD = new CatalogElement(true, "Frames_vip_02", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_vip_02_HD.png");
	public static CatalogElement Frames_vip_03_HD = new CatalogElement(true, "Frames_vip_03", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_vip_03_HD.png");
	public static CatalogElement Frames_vip_04_HD = new CatalogElement(true, "Frames_vip_04", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_vip_04_HD.png");
	public static CatalogElement Frames_vip_05_HD = new CatalogElement(true, "Frames_vip_05", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_vip_05_HD.png");
	public static CatalogElement Frames_vip_06_HD = new CatalogElement(true, "Frames_vip_06", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_vip_06_HD.png");
	public static CatalogElement Frames_vip_07_HD = new CatalogElement(true, "Frames_vip_07", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_vip_07_HD.png");
	/// <summary>
	/// VIP_TopTier is at index 114 (UD 232). Ignoring case, it sorts after vip_07 because '0'
	/// precedes 'T'.
	/// </summary>
	public static CatalogElement Frames_VIP_TopTier_00_HD = new CatalogElement(true, "Frames_VIP_TopTier_00", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_VIP_TopTier_00_HD.png");
	/// <summary>
	/// Winter _00 and _01 are at indices 115 and 116 (UD 233 and 234).
	/// </summary>
	public static CatalogElement Frames_Winter_00_HD = new CatalogElement(true, "Frames_Winter_00", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_Winter_00_HD.png");
	public static CatalogElement Frames_Winter_01_HD = new CatalogElement(true, "Frames_Winter_01", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_Winter_01_HD.png");
	/// <summary>
	/// This is the last HD entry, at index 117, so the HD block holds 118 entries, 0 to 117, and
	/// the UD block starts at 118.
	/// </summary>
	public static CatalogElement Frames_Word_00_HD = new CatalogElement(true, "Frames_Word_00", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/HD/Frames_Word_00_HD.png");
	/// <summary>
	/// This is the first UD entry, at index 118, and it shares the name Frames_Animals_00 with
	/// index 0. The UD block repeats the HD names in the same order, so for any index i below 118
	/// the UD twin is at i + 118; for example, Frames_Thanksgiving_04 is at 72 and 190.
	/// </summary>
	public static CatalogElement Frames_Animals_00_UD = new CatalogElement(true, "Frames_Animals_00", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_Animals_00_UD.png");
	public static CatalogElement Frames_AnyLetter_00_UD = new CatalogElement(true, "Frames_AnyLetter_00", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_AnyLetter_00_UD.png");
	public static CatalogElement Frames_Arts_00_UD = new CatalogElement(true, "Frames_Arts_00", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_Arts_00_UD.png");
	public static CatalogElement Frames_Bookworm_00_UD = new CatalogElement(true, "Frames_Bookworm_00", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_Bookworm_00_UD.png");
	public static CatalogElement Frames_Bookworm_01_UD = new CatalogElement(true, "Frames_Bookworm_01", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_Bookworm_01_UD.png");
	public static CatalogElement Frames_CanadaDay_00_UD = new CatalogElement(true, "Frames_CanadaDay_00", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_CanadaDay_00_UD.png");
	public static CatalogElement Frames_CanadaDay_01_UD = new CatalogElement(true, "Frames_CanadaDay_01", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_CanadaDay_01_UD.png");
	public static CatalogElement Frames_Christmas_00_UD = new CatalogElement(true, "Frames_Christmas_00", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_Christmas_00_UD.png");
	public static CatalogElement Frames_Default_00_UD = new CatalogElement(true, "Frames_Default_00", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_Default_00_UD.png");
	public static CatalogElement Frames_EndOfSummer_00_UD = new CatalogElement(true, "Frames_EndOfSummer_00", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_EndOfSummer_00_UD.png");
	public static CatalogElement Frames_Entertainment_00_UD = new CatalogElement(true, "Frames_Entertainment_00", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_Entertainment_00_UD.png");
	public static CatalogElement Frames_Entertainment_01_UD = new CatalogElement(true, "Frames_Entertainment_01", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_Entertainment_01_UD.png");
	public static CatalogElement Frames_Fall_00_UD = new CatalogElement(true, "Frames_Fall_00", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_Fall_00_UD.png");
	public static CatalogElement Frames_Fall_01_UD = new CatalogElement(true, "Frames_Fall_01", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_Fall_01_UD.png");
	public static CatalogElement Frames_Fall_02_UD = new CatalogElement(true, "Frames_Fall_02", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_Fall_02_UD.png");
	public static CatalogElement Frames_Family_00_UD = new CatalogElement(true, "Frames_Family_00", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_Family_00_UD.png");
	public static CatalogElement Frames_Family_01_UD = new CatalogElement(true, "Frames_Family_01", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_Family_01_UD.png");
	public static CatalogElement Frames_Food_00_UD = new CatalogElement(true, "Frames_Food_00", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_Food_00_UD.png");
	public static CatalogElement Frames_FourPlayer_00_UD = new CatalogElement(true, "Frames_FourPlayer_00", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_FourPlayer_00_UD.png");
	public static CatalogElement Frames_Geography_00_UD = new CatalogElement(true, "Frames_Geography_00", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_Geography_00_UD.png");
	public static CatalogElement Frames_Greek1_00_UD = new CatalogElement(true, "Frames_Greek1_00", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_Greek1_00_UD.png");
	public static CatalogElement Frames_Greek2_00_UD = new CatalogElement(true, "Frames_Greek2_00", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_Greek2_00_UD.png");
	public static CatalogElement Frames_Greek3_00_UD = new CatalogElement(true, "Frames_Greek3_00", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_Greek3_00_UD.png");
	public static CatalogElement Frames_Greek4_00_UD = new CatalogElement(true, "Frames_Greek4_00", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_Greek4_00_UD.png");
	public static CatalogElement Frames_Halloween_00_UD = new CatalogElement(true, "Frames_Halloween_00", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_Halloween_00_UD.png");
	public static CatalogElement Frames_History_00_UD = new CatalogElement(true, "Frames_History_00", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_History_00_UD.png");
	public static CatalogElement Frames_Holiday_00_UD = new CatalogElement(true, "Frames_Holiday_00", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_Holiday_00_UD.png");
	public static CatalogElement Frames_IndependenceDay_00_UD = new CatalogElement(true, "Frames_IndependenceDay_00", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_IndependenceDay_00_UD.png");
	public static CatalogElement Frames_IndependenceDay_01_UD = new CatalogElement(true, "Frames_IndependenceDay_01", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_IndependenceDay_01_UD.png");
	public static CatalogElement Frames_Letters_Q_00_UD = new CatalogElement(true, "Frames_Letters_Q_00", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_Letters_Q_00_UD.png");
	public static CatalogElement Frames_Letters_U_00_UD = new CatalogElement(true, "Frames_Letters_U_00", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_Letters_U_00_UD.png");
	public static CatalogElement Frames_Letters_V_00_UD = new CatalogElement(true, "Frames_Letters_V_00", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_Letters_V_00_UD.png");
	public static CatalogElement Frames_Letters_X_00_UD = new CatalogElement(true, "Frames_Letters_X_00", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_Letters_X_00_UD.png");
	public static CatalogElement Frames_Letters_Y_00_UD = new CatalogElement(true, "Frames_Letters_Y_00", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_Letters_Y_00_UD.png");
	public static CatalogElement Frames_Letters_Z_00_UD = new CatalogElement(true, "Frames_Letters_Z_00", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_Letters_Z_00_UD.png");
	public static CatalogElement Frames_Mastery_00_UD = new CatalogElement(true, "Frames_Mastery_00", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_Mastery_00_UD.png");
	public static CatalogElement Frames_MegaList_00_UD = new CatalogElement(true, "Frames_MegaList_00", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_MegaList_00_UD.png");
	public static CatalogElement Frames_MegaList_01_UD = new CatalogElement(true, "Frames_MegaList_01", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_MegaList_01_UD.png");
	public static CatalogElement Frames_MissionFaceoff_00_UD = new CatalogElement(true, "Frames_MissionFaceoff_00", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_MissionFaceoff_00_UD.png");
	public static CatalogElement Frames_MissionFaceoff_01_UD = new CatalogElement(true, "Frames_MissionFaceoff_01", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_MissionFaceoff_01_UD.png");
	public static CatalogElement Frames_MissionThreat_00_UD = new CatalogElement(true, "Frames_MissionThreat_00", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_MissionThreat_00_UD.png");
	public static CatalogElement Frames_MissionThreat_01_UD = new CatalogElement(true, "Frames_MissionThreat_01", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_MissionThreat_01_UD.png");
	public static CatalogElement Frames_MissionTimeAttack_00_UD = new CatalogElement(true, "Frames_MissionTimeAttack_00", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_MissionTimeAttack_00_UD.png");
	public static CatalogElement Frames_MissionTimeAttack_01_UD = new CatalogElement(true, "Frames_MissionTimeAttack_01", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_MissionTimeAttack_01_UD.png");
	public static CatalogElement Frames_Names_00_UD = new CatalogElement(true, "Frames_Names_00", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_Names_00_UD.png");
	public static CatalogElement Frames_RockMusic_00_UD = new CatalogElement(true, "Frames_RockMusic_00", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_RockMusic_00_UD.png");
	public static CatalogElement Frames_Scatter_00_UD = new CatalogElement(true, "Frames_Scatter_00", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_Scatter_00_UD.png");
	public static CatalogElement Frames_Science_00_UD = new CatalogElement(true, "Frames_Science_00", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_Science_00_UD.png");
	public static CatalogElement Frames_Science_01_UD = new CatalogElement(true, "Frames_Science_01", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_Science_01_UD.png");
	public static CatalogElement Frames_Snack_00_UD = new CatalogElement(true, "Frames_Snack_00", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_Snack_00_UD.png");
	public static CatalogElement Frames_Snack_01_UD = new CatalogElement(true, "Frames_Snack_01", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_Snack_01_UD.png");
	public static CatalogElement Frames_Snack_02_UD = new CatalogElement(true, "Frames_Snack_02", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_Snack_02_UD.png");
	public static CatalogElement Frames_Solstice_00_UD = new CatalogElement(true, "Frames_Solstice_00", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_Solstice_00_UD.png");
	public static CatalogElement Frames_Solstice_01_UD = new CatalogElement(true, "Frames_Solstice_01", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_Solstice_01_UD.png");
	public static CatalogElement Frames_Spelling_00_UD = new CatalogElement(true, "Frames_Spelling_00", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_Spelling_00_UD.png");
	/// <summary>
	/// The UD SpookyBundle entries fill indices 173 to 178, mirroring the HD entries at 55 to 60.
	/// </summary>
	public static CatalogElement Frames_SpookyBundle_00_UD = new CatalogElement(true, "Frames_SpookyBundle_00", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_SpookyBundle_00_UD.png");
	public static CatalogElement Frames_SpookyBundle_01_UD = new CatalogElement(true, "Frames_SpookyBundle_01", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_SpookyBundle_01_UD.png");
	public static CatalogElement Frames_SpookyBundle_02_UD = new CatalogElement(true, "Frames_SpookyBundle_02", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_SpookyBundle_02_UD.png");
	public static CatalogElement Frames_SpookyBundle_03_UD = new CatalogElement(true, "Frames_SpookyBundle_03", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_SpookyBundle_03_UD.png");
	public static CatalogElement Frames_SpookyBundle_04_UD = new CatalogElement(true, "Frames_SpookyBundle_04", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_SpookyBundle_04_UD.png");
	public static CatalogElement Frames_SpookyBundle_05_UD = new CatalogElement(true, "Frames_SpookyBundle_05", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_SpookyBundle_05_UD.png");
	public static CatalogElement Frames_Sports_00_UD = new CatalogElement(true, "Frames_Sports_00", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_Sports_00_UD.png");
	public static CatalogElement Frames_Spring_00_UD = new CatalogElement(true, "Frames_Spring_00", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_Spring_00_UD.png");
	public static CatalogElement Frames_Spring_01_UD = new CatalogElement(true, "Frames_Spring_01", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_Spring_01_UD.png");
	public static CatalogElement Frames_SummerGames_00_UD = new CatalogElement(true, "Frames_SummerGames_00", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_SummerGames_00_UD.png");
	public static CatalogElement Frames_SummerGames_01_UD = new CatalogElement(true, "Frames_SummerGames_01", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_SummerGames_01_UD.png");
	public static CatalogElement Frames_SummerGames_02_UD = new CatalogElement(true, "Frames_SummerGames_02", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_SummerGames_02_UD.png");
	public static CatalogElement Frames_SummerGames_03_UD = new CatalogElement(true, "Frames_SummerGames_03", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_SummerGames_03_UD.png");
	public static CatalogElement Frames_Thanksgiving_00_UD = new CatalogElement(true, "Frames_Thanksgiving_00", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_Thanksgiving_00_UD.png");
	public static CatalogElement Frames_Thanksgiving_01_UD = new CatalogElement(true, "Frames_Thanksgiving_01", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_Thanksgiving_01_UD.png");
	public static CatalogElement Frames_Thanksgiving_02_UD = new CatalogElement(true, "Frames_Thanksgiving_02", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_Thanksgiving_02_UD.png");
	public static CatalogElement Frames_Thanksgiving_03_UD = new CatalogElement(true, "Frames_Thanksgiving_03", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_Thanksgiving_03_UD.png");
	public static CatalogElement Frames_Thanksgiving_04_UD = new CatalogElement(true, "Frames_Thanksgiving_04", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_Thanksgiving_04_UD.png");
	public static CatalogElement Frames_ThreeLetter_00_UD = new CatalogElement(true, "Frames_ThreeLetter_00", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_ThreeLetter_00_UD.png");
	public static CatalogElement Frames_TournamentAnimal_Eagle_00_UD = new CatalogElement(true, "Frames_TournamentAnimal_Eagle_00", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_TournamentAnimal_Eagle_00_UD.png");
	public static CatalogElement Frames_TournamentAnimal_Lion_00_UD = new CatalogElement(true, "Frames_TournamentAnimal_Lion_00", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_TournamentAnimal_Lion_00_UD.png");
	public static CatalogElement Frames_TournamentAnimal_Lion_01_UD = new CatalogElement(true, "Frames_TournamentAnimal_Lion_01", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_TournamentAnimal_Lion_01_UD.png");
	/// <summary>
	/// The 24 UD TournamentParty entries run from index 195 to 218, mirroring the HD entries at 77
	/// to 100.
	/// </summary>
	public static CatalogElement Frames_TournamentParty_Black_00_UD = new CatalogElement(true, "Frames_TournamentParty_Black_00", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_TournamentParty_Black_00_UD.png");
	public static CatalogElement Frames_TournamentParty_Black_01_UD = new CatalogElement(true, "Frames_TournamentParty_Black_01", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_TournamentParty_Black_01_UD.png");
	public static CatalogElement Frames_TournamentParty_Black_02_UD = new CatalogElement(true, "Frames_TournamentParty_Black_02", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_TournamentParty_Black_02_UD.png");
	public static CatalogElement Frames_TournamentParty_Blue_00_UD = new CatalogElement(true, "Frames_TournamentParty_Blue_00", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_TournamentParty_Blue_00_UD.png");
	public static CatalogElement Frames_TournamentParty_Blue_01_UD = new CatalogElement(true, "Frames_TournamentParty_Blue_01", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_TournamentParty_Blue_01_UD.png");
	public static CatalogElement Frames_TournamentParty_Blue_02_UD = new CatalogElement(true, "Frames_TournamentParty_Blue_02", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_TournamentParty_Blue_02_UD.png");
	public static CatalogElement Frames_TournamentParty_Green_00_UD = new CatalogElement(true, "Frames_TournamentParty_Green_00", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_TournamentParty_Green_00_UD.png");
	public static CatalogElement Frames_TournamentParty_Green_01_UD = new CatalogElement(true, "Frames_TournamentParty_Green_01", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_TournamentParty_Green_01_UD.png");
	public static CatalogElement Frames_TournamentParty_Green_02_UD = new CatalogElement(true, "Frames_TournamentParty_Green_02", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_TournamentParty_Green_02_UD.png");
	public static CatalogElement Frames_TournamentParty_Orange_00_UD = new CatalogElement(true, "Frames_TournamentParty_Orange_00", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_TournamentParty_Orange_00_UD.png");
	public static CatalogElement Frames_TournamentParty_Orange_01_UD = new CatalogElement(true, "Frames_TournamentParty_Orange_01", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_TournamentParty_Orange_01_UD.png");
	public static CatalogElement Frames_TournamentParty_Orange_02_UD = new CatalogElement(true, "Frames_TournamentParty_Orange_02", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_TournamentParty_Orange_02_UD.png");
	public static CatalogElement Frames_TournamentParty_Purple_00_UD = new CatalogElement(true, "Frames_TournamentParty_Purple_00", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_TournamentParty_Purple_00_UD.png");
	public static CatalogElement Frames_TournamentParty_Purple_01_UD = new CatalogElement(true, "Frames_TournamentParty_Purple_01", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_TournamentParty_Purple_01_UD.png");
	public static CatalogElement Frames_TournamentParty_Purple_02_UD = new CatalogElement(true, "Frames_TournamentParty_Purple_02", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_TournamentParty_Purple_02_UD.png");
	public static CatalogElement Frames_TournamentParty_Red_00_UD = new CatalogElement(true, "Frames_TournamentParty_Red_00", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_TournamentParty_Red_00_UD.png");
	public static CatalogElement Frames_TournamentParty_Red_01_UD = new CatalogElement(true, "Frames_TournamentParty_Red_01", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_TournamentParty_Red_01_UD.png");
	public static CatalogElement Frames_TournamentParty_Red_02_UD = new CatalogElement(true, "Frames_TournamentParty_Red_02", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_TournamentParty_Red_02_UD.png");
	public static CatalogElement Frames_TournamentParty_White_00_UD = new CatalogElement(true, "Frames_TournamentParty_White_00", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_TournamentParty_White_00_UD.png");
	public static CatalogElement Frames_TournamentParty_White_01_UD = new CatalogElement(true, "Frames_TournamentParty_White_01", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_TournamentParty_White_01_UD.png");
	public static CatalogElement Frames_TournamentParty_White_02_UD = new CatalogElement(true, "Frames_TournamentParty_White_02", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_TournamentParty_White_02_UD.png");
	public static CatalogElement Frames_TournamentParty_Yellow_00_UD = new CatalogElement(true, "Frames_TournamentParty_Yellow_00", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_TournamentParty_Yellow_00_UD.png");
	public static CatalogElement Frames_TournamentParty_Yellow_01_UD = new CatalogElement(true, "Frames_TournamentParty_Yellow_01", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_TournamentParty_Yellow_01_UD.png");
	public static CatalogElement Frames_TournamentParty_Yellow_02_UD = new CatalogElement(true, "Frames_TournamentParty_Yellow_02", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_TournamentParty_Yellow_02_UD.png");
	public static CatalogElement Frames_TrickorTreat_00_UD = new CatalogElement(true, "Frames_TrickorTreat_00", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_TrickorTreat_00_UD.png");
	public static CatalogElement Frames_TrickorTreat_01_UD = new CatalogElement(true, "Frames_TrickorTreat_01", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_TrickorTreat_01_UD.png");
	public static CatalogElement Frames_TrickorTreat_02_UD = new CatalogElement(true, "Frames_TrickorTreat_02", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_TrickorTreat_02_UD.png");
	public static CatalogElement Frames_Valentine_00_UD = new CatalogElement(true, "Frames_Valentine_00", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_Valentine_00_UD.png");
	public static CatalogElement Frames_Valentine_01_UD = new CatalogElement(true, "Frames_Valentine_01", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_Valentine_01_UD.png");
	/// <summary>
	/// This entry is at index 224. Its field and file name use lower-case vip_00, while its name
	/// argument is "Frames_VIP_00", the same string as the HD entry at index 106. So the name pair
	/// at 106 and 224 matches, even though the field names differ in case.
	/// </summary>
	public static CatalogElement Frames_vip_00_UD = new CatalogElement(true, "Frames_VIP_00", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_vip_00_UD.png");
	/// <summary>
	/// The UD entries vip_01 to vip_07 are at indices 225 to 231, matching the HD entries at 107 to
	/// 113.
	/// </summary>
	public static CatalogElement Frames_vip_01_UD = new CatalogElement(true, "Frames_vip_01", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_vip_01_UD.png");
	public static CatalogElement Frames_vip_02_UD = new CatalogElement(true, "Frames_vip_02", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_vip_02_UD.png");
	public static CatalogElement Frames_vip_03_UD = new CatalogElement(true, "Frames_vip_03", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_vip_03_UD.png");
	public static CatalogElement Frames_vip_04_UD = new CatalogElement(true, "Frames_vip_04", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_vip_04_UD.png");
	public static CatalogElement Frames_vip_05_UD = new CatalogElement(true, "Frames_vip_05", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_vip_05_UD.png");
	public static CatalogElement Frames_vip_06_UD = new CatalogElement(true, "Frames_vip_06", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_vip_06_UD.png");
	public static CatalogElement Frames_vip_07_UD = new CatalogElement(true, "Frames_vip_07", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_vip_07_UD.png");
	/// <summary>
	/// VIP_TopTier UD is at index 232, paired with the HD entry at 114.
	/// </summary>
	public static CatalogElement Frames_VIP_TopTier_00_UD = new CatalogElement(true, "Frames_VIP_TopTier_00", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_VIP_TopTier_00_UD.png");
	public static CatalogElement Frames_Winter_00_UD = new CatalogElement(true, "Frames_Winter_00", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_Winter_00_UD.png");
	public static CatalogElement Frames_Winter_01_UD = new CatalogElement(true, "Frames_Winter_01", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_Winter_01_UD.png");
	/// <summary>
	/// This is the last element field, at index 235, bringing the table to 236 entries. m_Catalogs
	/// is written out by hand and does not gather the fields itself, so any new field must also be
	/// added to that array, in matching position, or catalogs will not return it.
	/// </summary>
	public static CatalogElement Frames_Word_00_UD = new CatalogElement(true, "Frames_Word_00", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Frames/UD/Frames_Word_00_UD.png");

    /// Constructors

    public FramesCatalog() {}

    ///// MonoBehaviour Functions

    protected virtual void OnEnable()
    {
        // The instance is published before LinkFallbacks runs, so anything reached from there,
        // including an override, already sees FramesCatalog.instance as this object. A subclass
        // that overrides OnEnable without calling base.OnEnable leaves instance unset.
        m_Instance = this;

        // LinkFallbacks is empty here, so for a plain FramesCatalog this call does nothing. An
        // override runs on every enable, not once, so it must tolerate being called again on the
        // same object.
        LinkFallbacks();
    }

    /// Virtual Functions

    protected virtual void LinkFallbacks()
    {
    }

    /// <summary>
    /// These are plain string constants: one for each distinct name argument in the element table,
    /// plus NONE and Frames_vip_00, so callers can name a frame without typing the literal. The
    /// class holds only const members and has no link to the CatalogElement objects, so keeping the
    /// two lists in step is manual.
    /// </summary>
    public class ResourceTypes
    {
		/// <summary>
		/// No element in this class is built with "NONE" as its name argument.
		/// </summary>
		public const string NONE = "NONE";
		/// <summary>
		/// The constants from here through Frames_Word_00 follow the HD order of the element table
		/// exactly. Counting this one as 0, the constant at position k names m_Catalogs[k] and
		/// m_Catalogs[k + 118].
		/// </summary>
		public const string Frames_Animals_00 = "Frames_Animals_00";
		public const string Frames_AnyLetter_00 = "Frames_AnyLetter_00";
		public const string Frames_Arts_00 = "Frames_Arts_00";
		public const string Frames_Bookworm_00 = "Frames_Bookworm_00";
		public const string Frames_Bookworm_01 = "Frames_Bookworm_01";
		public const string Frames_CanadaDay_00 = "Frames_CanadaDay_00";
		public const string Frames_CanadaDay_01 = "Frames_CanadaDay_01";
		public const string Frames_Christmas_00 = "Frames_Christmas_00";
		public const string Frames_Default_00 = "Frames_Default_00";
		public const string Frames_EndOfSummer_00 = "Frames_EndOfSummer_00";
		public const string Frames_Entertainment_00 = "Frames_Entertainment_00";
		public const string Frames_Entertainment_01 = "Frames_Entertainment_01";
		public const string Frames_Fall_00 = "Frames_Fall_00";
		public const string Frames_Fall_01 = "Frames_Fall_01";
		public const string Frames_Fall_02 = "Frames_Fall_02";
		public const string Frames_Family_00 = "Frames_Family_00";
		public const string Frames_Family_01 = "Frames_Family_01";
		public const string Frames_Food_00 = "Frames_Food_00";
		public const string Frames_FourPlayer_00 = "Frames_FourPlayer_00";
		public const string Frames_Geography_00 = "Frames_Geography_00";
		/// <summary>
		/// The Greek constants keep the digit inside the base name; for example, Frames_Greek3_00
		/// names the entries at indices 22 and 140.
		/// </summary>
		public const string Frames_Greek1_00 = "Frames_Greek1_00";
		public const string Frames_Greek2_00 = "Frames_Greek2_00";
		public const string Frames_Greek3_00 = "Frames_Greek3_00";
		public const string Frames_Greek4_00 = "Frames_Greek4_00";
		public const string Frames_Halloween_00 = "Frames_Halloween_00";
		public const string Frames_History_00 = "Frames_History_00";
		public const string Frames_Holiday_00 = "Frames_Holiday_00";
		public const string Frames_IndependenceDay_00 = "Frames_IndependenceDay_00";
		public const string Frames_IndependenceDay_01 = "Frames_IndependenceDay_01";
		/// <summary>
		/// The six Letters constants name indices 29 to 34 and their UD twins at 147 to 152.
		/// </summary>
		public const string Frames_Letters_Q_00 = "Frames_Letters_Q_00";
		public const string Frames_Letters_U_00 = "Frames_Letters_U_00";
		public const string Frames_Letters_V_00 = "Frames_Letters_V_00";
		public const string Frames_Letters_X_00 = "Frames_Letters_X_00";
		public const string Frames_Letters_Y_00 = "Frames_Letters_Y_00";
		public const string Frames_Letters_Z_00 = "Frames_Letters_Z_00";
		public const string Frames_Mastery_00 = "Frames_Mastery_00";
		public const string Frames_MegaList_00 = "Frames_MegaList_00";
		public const string Frames_MegaList_01 = "Frames_MegaList_01";
		/// <summary>
		/// The six Mission constants name indices 38 to 43 (UD 156 to 161).
		/// </summary>
		public const string Frames_MissionFaceoff_00 = "Frames_MissionFaceoff_00";
		public const string Frames_MissionFaceoff_01 = "Frames_MissionFaceoff_01";
		public const string Frames_MissionThreat_00 = "Frames_MissionThreat_00";
		public const string Frames_MissionThreat_01 = "Frames_MissionThreat_01";
		public const string Frames_MissionTimeAttack_00 = "Frames_MissionTimeAttack_00";
		public const string Frames_MissionTimeAttack_01 = "Frames_MissionTimeAttack_01";
		public const string Frames_Names_00 = "Frames_Names_00";
		public const string Frames_RockMusic_00 = "Frames_RockMusic_00";
		public const string Frames_Scatter_00 = "Frames_Scatter_00";
		public const string Frames_Science_00 = "Frames_Science_00";
		public const string Frames_Science_01 = "Frames_Science_01";
		public const string Frames_Snack_00 = "Frames_Snack_00";
		public const string Frames_Snack_01 = "Frames_Snack_01";
		public const string Frames_Snack_02 = "Frames_Snack_02";
		public const string Frames_Solstice_00 = "Frames_Solstice_00";
		public const string Frames_Solstice_01 = "Frames_Solstice_01";
		public const string Frames_Spelling_00 = "Frames_Spelling_00";
		/// <summary>
		/// The SpookyBundle constants _00 to _05 name indices 55 to 60 (UD 173 to 178).
		/// </summary>
		public const string Frames_SpookyBundle_00 = "Frames_SpookyBundle_00";
		public const string Frames_SpookyBundle_01 = "Frames_SpookyBundle_01";
		public const string Frames_SpookyBundle_02 = "Frames_SpookyBundle_02";
		public const string Frames_SpookyBundle_03 = "Frames_SpookyBundle_03";
		public const string Frames_SpookyBundle_04 = "Frames_SpookyBundle_04";
		public const string Frames_SpookyBundle_05 = "Frames_SpookyBundle_05";
		public const string Frames_Sports_00 = "Frames_Sports_00";
		public const string Frames_Spring_00 = "Frames_Spring_00";
		public const string Frames_Spring_01 = "Frames_Spring_01";
		public const string Frames_SummerGames_00 = "Frames_SummerGames_00";
		public const string Frames_SummerGames_01 = "Frames_SummerGames_01";
		public const string Frames_SummerGames_02 = "Frames_SummerGames_02";
		public const string Frames_SummerGames_03 = "Frames_SummerGames_03";
		public const string Frames_Thanksgiving_00 = "Frames_Thanksgiving_00";
		public const string Frames_Thanksgiving_01 = "Frames_Thanksgiving_01";
		public const string Frames_Thanksgiving_02 = "Frames_Thanksgiving_02";
		public const string Frames_Thanksgiving_03 = "Frames_Thanksgiving_03";
		public const string Frames_Thanksgiving_04 = "Frames_Thanksgiving_04";
		public const string Frames_ThreeLetter_00 = "Frames_ThreeLetter_00";
		/// <summary>
		/// The TournamentAnimal constants name indices 74 to 76 (UD 192 to 194).
		/// </summary>
		public const string Frames_TournamentAnimal_Eagle_00 = "Frames_TournamentAnimal_Eagle_00";
		public const string Frames_TournamentAnimal_Lion_00 = "Frames_TournamentAnimal_Lion_00";
		public const string Frames_TournamentAnimal_Lion_01 = "Frames_TournamentAnimal_Lion_01";
		/// <summary>
		/// The 24 TournamentParty constants, three per colour, name indices 77 to 100 (UD 195 to
		/// 218).
		/// </summary>
		public const string Frames_TournamentParty_Black_00 = "Frames_TournamentParty_Black_00";
		public const string Frames_TournamentParty_Black_01 = "Frames_TournamentParty_Black_01";
		public const string Frames_TournamentParty_Black_02 = "Frames_TournamentParty_Black_02";
		public const string Frames_TournamentParty_Blue_00 = "Frames_TournamentParty_Blue_00";
		public const string Frames_TournamentParty_Blue_01 = "Frames_TournamentParty_Blue_01";
		public const string Frames_TournamentParty_Blue_02 = "Frames_TournamentParty_Blue_02";
		public const string Frames_TournamentParty_Green_00 = "Frames_TournamentParty_Green_00";
		public const string Frames_TournamentParty_Green_01 = "Frames_TournamentParty_Green_01";
		public const string Frames_TournamentParty_Green_02 = "Frames_TournamentParty_Green_02";
		public const string Frames_TournamentParty_Orange_00 = "Frames_TournamentParty_Orange_00";
		public const string Frames_TournamentParty_Orange_01 = "Frames_TournamentParty_Orange_01";
		public const string Frames_TournamentParty_Orange_02 = "Frames_TournamentParty_Orange_02";
		public const string Frames_TournamentParty_Purple_00 = "Frames_TournamentParty_Purple_00";
		public const string Frames_TournamentParty_Purple_01 = "Frames_TournamentParty_Purple_01";
		public const string Frames_TournamentParty_Purple_02 = "Frames_TournamentParty_Purple_02";
		public const string Frames_TournamentParty_Red_00 = "Frames_TournamentParty_Red_00";
		public const string Frames_TournamentParty_Red_01 = "Frames_TournamentParty_Red_01";
		public const string Frames_TournamentParty_Red_02 = "Frames_TournamentParty_Red_02";
		public const string Frames_TournamentParty_White_00 = "Frames_TournamentParty_White_00";
		public const string Frames_TournamentParty_White_01 = "Frames_TournamentParty_White_01";
		public const string Frames_TournamentParty_White_02 = "Frames_TournamentParty_White_02";
		public const string Frames_TournamentParty_Yellow_00 = "Frames_TournamentParty_Yellow_00";
		public const string Frames_TournamentParty_Yellow_01 = "Frames_TournamentParty_Yellow_01";
		public const string Frames_TournamentParty_Yellow_02 = "Frames_TournamentParty_Yellow_02";
		public const string Frames_TrickorTreat_00 = "Frames_TrickorTreat_00";
		public const string Frames_TrickorTreat_01 = "Frames_TrickorTreat_01";
		public const string Frames_TrickorTreat_02 = "Frames_TrickorTreat_02";
		public const string Frames_Valentine_00 = "Frames_Valentine_00";
		public const string Frames_Valentine_01 = "Frames_Valentine_01";
		/// <summary>
		/// Frames_VIP_00 is the name argument of both VIP_00 elements, the HD one at index 106 and
		/// the UD one at 224.
		/// </summary>
		public const string Frames_VIP_00 = "Frames_VIP_00";
		/// <summary>
		/// The constants vip_01 to vip_07 are lower-case in both name and value, matching the
		/// elements at 107 to 113 and 225 to 231.
		/// </summary>
		public const string Frames_vip_01 = "Frames_vip_01";
		public const string Frames_vip_02 = "Frames_vip_02";
		public const string Frames_vip_03 = "Frames_vip_03";
		public const string Frames_vip_04 = "Frames_vip_04";
		public const string Frames_vip_05 = "Frames_vip_05";
		public const string Frames_vip_06 = "Frames_vip_06";
		public const string Frames_vip_07 = "Frames_vip_07";
		/// <summary>
		/// Frames_VIP_TopTier_00 names indices 114 and 232.
		/// </summary>
		public const string Frames_VIP_TopTier_00 = "Frames_VIP_TopTier_00";
		public const string Frames_Winter_00 = "Frames_Winter_00";
		public const string Frames_Winter_01 = "Frames_Winter_01";
		/// <summary>
		/// Frames_Word_00 is the last constant in table order and names indices 117 and 235.
		/// </summary>
		public const string Frames_Word_00 = "Frames_Word_00";
		/// <summary>
		/// This constant sits after Frames_Word_00, outside the alphabetical run, and differs from
		/// Frames_VIP_00 only by case; under C#'s default ordinal comparison the two are different
		/// strings. The UD element field Frames_vip_00_UD takes "Frames_VIP_00", not this value, as
		/// its name argument.
		/// </summary>
		public const string Frames_vip_00 = "Frames_vip_00";
    }

    /// <summary>
    /// Being a compile-time constant, this makes hasDownloadedContent return true for every
    /// FramesCatalog. Code that reads FramesCatalog.HAS_DOWNLOADED_CONTENT directly gets the value
    /// fixed at its own compile time. A subclass can still override the property, since it is not
    /// sealed.
    /// </summary>
    public const bool HAS_DOWNLOADED_CONTENT = true;

    /// Public Properties

    public override string catalogName { get { return NAME; } }
    /// <summary>
    /// The bundle is looked up by catalogName, which is NAME ("Frames"), so the manifest needs an
    /// entry under that string. Once a non-empty result is cached in m_BundleName, later reads
    /// return it without touching the settings again, even if the manifest changes afterwards.
    /// </summary>
    public override string bundleName {
        get {
            if (string.IsNullOrEmpty(m_BundleName)) {
                // This lookup runs only while the cached name is null or empty, so an empty result
                // from the manifest is fetched again on every read. BELTEZASettings.instance and its
                // bundleManifest must both be set before the first read of bundleName, or this
                // throws a NullReferenceException.
                m_BundleName = BELTEZASettings.instance.bundleManifest.GetBundleNameForCatalog(catalogName);
            }

            // Returns whatever GetBundleNameForCatalog gave on this or an earlier read. That can
            // still be null or empty if the manifest returned such a value, so callers should
            // check before loading by it.
            return m_BundleName;
        }
    }

    /// <summary>
    /// Returns the shared static array itself, not a copy, so every instance hands out the same
    /// 236-entry array, and a caller that writes into it changes the table for all instances.
    /// Entries 0 to 117 are the HD variants and 118 to 235 the UD variants of the same names, in
    /// the same order.
    /// </summary>
    public override CatalogElement[] catalogs { get { return m_Catalogs; } }

    /// <summary>
    /// This is always true here, since it comes from the HAS_DOWNLOADED_CONTENT constant and not
    /// from any per-instance state.
    /// </summary>
    public override bool hasDownloadedContent { get { return HAS_DOWNLOADED_CONTENT; } }

    ////// Private / Protected

	private static CatalogElement[] m_Catalogs =
	{
		Frames_Animals_00_HD,
		Frames_AnyLetter_00_HD,
		Frames_Arts_00_HD,
		Frames_Bookworm_00_HD,
		Frames_Bookworm_01_HD,
		Frames_CanadaDay_00_HD,
		Frames_CanadaDay_01_HD,
		Frames_Christmas_00_HD,
		Frames_Default_00_HD,
		Frames_EndOfSummer_00_HD,
		Frames_Entertainment_00_HD,
		Frames_Entertainment_01_HD,
		Frames_Fall_00_HD,
		Frames_Fall_01_HD,
		Frames_Fall_02_HD,
		Frames_Family_00_HD,
		Frames_Family_01_HD,
		Frames_Food_00_HD,
		Frames_FourPlayer_00_HD,
		Frames_Geography_00_HD,
		Frames_Greek1_00_HD,
		Frames_Greek2_00_HD,
		Frames_Greek3_00_HD,
		Frames_Greek4_00_HD,
		Frames_Halloween_00_HD,
		Frames_History_00_HD,
		Frames_Holiday_00_HD,
		Frames_IndependenceDay_00_HD,
		Frames_IndependenceDay_01_HD,
		Frames_Letters_Q_00_HD,
		Frames_Letters_U_00_HD,
		Frames_Letters_V_00_HD,
		Frames_Letters_X_00_HD,
		Frames_Letters_Y_00_HD,
		Frames_Letters_Z_00_HD,
		Frames_Mastery_00_HD,
		Frames_MegaList_00_HD,
		Frames_MegaList_01_HD,
		Frames_MissionFaceoff_00_HD,
		Frames_MissionFaceoff_01_HD,
		Frames_MissionThreat_00_HD,
		Frames_MissionThreat_01_HD,
		Frames_MissionTimeAttack_00_HD,
		Frames_MissionTimeAttack_01_HD,
		Frames_Names_00_HD,
		Frames_RockMusic_00_HD,
		Frames_Scatter_00_HD,
		Frames_Science_00_HD,
		Frames_Science_01_HD,
		Frames_Snack_00_HD,
		Frames_Snack_01_HD,
		Frames_Snack_02_HD,
		Frames_Solstice_00_HD,
		Frames_Solstice_01_HD,
		Frames_Spelling_00_HD,
		Frames_SpookyBundle_00_HD,
		Frames_SpookyBundle_01_HD,
		Frames_SpookyBundle_02_HD,
		Frames_SpookyBundle_03_HD,
		Frames_SpookyBundle_04_HD,
		Frames_SpookyBundle_05_HD,
		Frames_Sports_00_HD,
		Frames_Spring_00_HD,
		Frames_Spring_01_HD,
		Frames_SummerGames_00_HD,
		Frames_SummerGames_01_HD,
		Frames_SummerGames_02_HD,
		Frames_SummerGames_03_HD,
		Frames_Thanksgiving_00_HD,
		Frames_Thanksgiving_01_HD,
		Frames_Thanksgiving_02_HD,
		Frames_Thanksgiving_03_HD,
		Frames_Thanksgiving_04_HD,
		Frames_ThreeLetter_00_HD,
		Frames_TournamentAnimal_Eagle_00_HD,
		Frames_TournamentAnimal_Lion_00_HD,
		Frames_TournamentAnimal_Lion_01_HD,
		Frames_TournamentParty_Black_00_HD,
		Frames_TournamentParty_Black_01_HD,
		Frames_TournamentParty_Black_02_HD,
		Frames_TournamentParty_Blue_00_HD,
		Frames_TournamentParty_Blue_01_HD,
		Frames_TournamentParty_Blue_02_HD,
		Frames_TournamentParty_Green_00_HD,
		Frames_TournamentParty_Green_01_HD,
		Frames_TournamentParty_Green_02_HD,
		Frames_TournamentParty_Orange_00_HD,
		Frames_TournamentParty_Orange_01_HD,
		Frames_TournamentParty_Orange_02_HD,
		Frames_TournamentParty_Purple_00_HD,
		Frames_TournamentParty_Purple_01_HD,
		Frames_TournamentParty_Purple_02_HD,
		Frames_TournamentParty_Red_00_HD,
		Frames_TournamentParty_Red_01_HD,
		Frames_TournamentParty_Red_02_HD,
		Frames_TournamentParty_White_00_HD,
		Frames_TournamentParty_White_01_HD,
		Frames_TournamentParty_White_02_HD,
		Frames_TournamentParty_Yellow_00_HD,
		Frames_TournamentParty_Yellow_01_HD,
		Frames_TournamentParty_Yellow_02_HD,
		Frames_TrickorTreat_00_HD,
		Frames_TrickorTreat_01_HD,
		Frames_TrickorTreat_02_HD,
		Frames_Valentine_00_HD,
		Frames_Valentine_01_HD,
		Frames_VIP_00_HD,
		Frames_vip_01_HD,
		Frames_vip_02_HD,
		Frames_vip_03_HD,
		Frames_vip_04_HD,
		Frames_vip_05_HD,
		Frames_vip_06_HD,
		Frames_vip_07_HD,
		Frames_VIP_TopTier_00_HD,
		Frames_Winter_00_HD,
		Frames_Winter_01_HD,
		Frames_Word_00_HD,
		Frames_Animals_00_UD,
		Frames_AnyLetter_00_UD,
		Frames_Arts_00_UD,
		Frames_Bookworm_00_UD,
		Frames_Bookworm_01_UD,
		Frames_CanadaDay_00_UD,
		Frames_CanadaDay_01_UD,
		Frames_Christmas_00_UD,
		Frames_Default_00_UD,
		Frames_EndOfSummer_00_UD,
		Frames_Entertainment_00_UD,
		Frames_Entertainment_01_UD,
		Frames_Fall_00_UD,
		Frames_Fall_01_UD,
		Frames_Fall_02_UD,
		Frames_Family_00_UD,
		Frames_Family_01_UD,
		Frames_Food_00_UD,
		Frames_FourPlayer_00_UD,
		Frames_Geography_00_UD,
		Frames_Greek1_00_UD,
		Frames_Greek2_00_UD,
		Frames_Greek3_00_UD,
		Frames_Greek4_00_UD,
		Frames_Halloween_00_UD,
		Frames_History_00_UD,
		Frames_Holiday_00_UD,
		Frames_IndependenceDay_00_UD,
		Frames_IndependenceDay_01_UD,
		Frames_Letters_Q_00_UD,
		Frames_Letters_U_00_UD,
		Frames_Letters_V_00_UD,
		Frames_Letters_X_00_UD,
		Frames_Letters_Y_00_UD,
		Frames_Letters_Z_00_UD,
		Frames_Mastery_00_UD,
		Frames_MegaList_00_UD,
		Frames_MegaList_01_UD,
		Frames_MissionFaceoff_00_UD,
		Frames_MissionFaceoff_01_UD,
		Frames_MissionThreat_00_UD,
		Frames_MissionThreat_01_UD,
		Frames_MissionTimeAttack_00_UD,
		Frames_MissionTimeAttack_01_UD,
		Frames_Names_00_UD,
		Frames_RockMusic_00_UD,
		Frames_Scatter_00_UD,
		Frames_Science_00_UD,
		Frames_Science_01_UD,
		Frames_Snack_00_UD,
		Frames_Snack_01_UD,
		Frames_Snack_02_UD,
		Frames_Solstice_00_UD,
		Frames_Solstice_01_UD,
		Frames_Spelling_00_UD,
		Frames_SpookyBundle_00_UD,
		Frames_SpookyBundle_01_UD,
		Frames_SpookyBundle_02_UD,
		Frames_SpookyBundle_03_UD,
		Frames_SpookyBundle_04_UD,
		Frames_SpookyBundle_05_UD,
		Frames_Sports_00_UD,
		Frames_Spring_00_UD,
		Frames_Spring_01_UD,
		Frames_SummerGames_00_UD,
		Frames_SummerGames_01_UD,
		Frames_SummerGames_02_UD,
		Frames_SummerGames_03_UD,
		Frames_Thanksgiving_00_UD,
		Frames_Thanksgiving_01_UD,
		Frames_Thanksgiving_02_UD,
		Frames_Thanksgiving_03_UD,
		Frames_Thanksgiving_04_UD,
		Frames_ThreeLetter_00_UD,
		Frames_TournamentAnimal_Eagle_00_UD,
		Frames_TournamentAnimal_Lion_00_UD,
		Frames_TournamentAnimal_Lion_01_UD,
		Frames_TournamentParty_Black_00_UD,
		Frames_TournamentParty_Black_01_UD,
		Frames_TournamentParty_Black_02_UD,
		Frames_TournamentParty_Blue_00_UD,
		Frames_TournamentParty_Blue_01_UD,
		Frames_TournamentParty_Blue_02_UD,
		Frames_TournamentParty_Green_00_UD,
		Frames_TournamentParty_Green_01_UD,
		Frames_TournamentParty_Green_02_UD,
		Frames_TournamentParty_Orange_00_UD,
		Frames_TournamentParty_Orange_01_UD,
		Frames_TournamentParty_Orange_02_UD,
		Frames_TournamentParty_Purple_00_UD,
		Frames_TournamentParty_Purple_01_UD,
		Frames_TournamentParty_Purple_02_UD,
		Frames_TournamentParty_Red_00_UD,
		Frames_TournamentParty_Red_01_UD,
		Frames_TournamentParty_Red_02_UD,
		Frames_TournamentParty_White_00_UD,
		Frames_TournamentParty_White_01_UD,
		Frames_TournamentParty_White_02_UD,
		Frames_TournamentParty_Yellow_00_UD,
		Frames_TournamentParty_Yellow_01_UD,
		Frames_TournamentParty_Yellow_02_UD,
		Frames_TrickorTreat_00_UD,
		Frames_TrickorTreat_01_UD,
		Frames_TrickorTreat_02_UD,
		Frames_Valentine_00_UD,
		Frames_Valentine_01_UD,
		Frames_vip_00_UD,
		Frames_vip_01_UD,
		Frames_vip_02_UD,
		Frames_vip_03_UD,
		Frames_vip_04_UD,
		Frames_vip_05_UD,
		Frames_vip_06_UD,
		Frames_vip_07_UD,
		Frames_VIP_TopTier_00_UD,
		Frames_Winter_00_UD,
		Frames_Winter_01_UD,
		Frames_Word_00_UD
	};
}
