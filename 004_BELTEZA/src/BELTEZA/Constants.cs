namespace BELTEZA
{
	public static class Constants
	{
		/// <summary>
		/// The root folder of the project.
		/// </summary>
		/// <returns>The path.</returns>
        public const string ROOT_FOLDER_NAME = "Assets/";

		/// <summary>
		/// Is the path of the scripts for the catalogs.
		/// Always has "Assets/" at the start of the string.
		/// </summary>
		/// <returns>The path.</returns>
		public const string SCRIPTS_FOLDER_PATH = "Scripts/Sprite Catalogs/";

		/// <summary>
		/// Is the path of the json files for the catalogs
		/// Always has "Assets/" at the start of the string.
		/// </summary>
		/// <returns>The path.</returns>
		public const string SCRIPTABLEOBJECTS_FOLDER_PATH = "Scriptable Objects/Sprite Catalogs/Resources/";

		/// <summary>
		/// The folder path for all images. This will parent folders for all images that will include the
		/// folders SD, HD, and UD
		/// Always has "Assets/" at the start of the string.
		/// </summary>
		/// <returns>The path.</returns>
		public const string IMAGES_FOLDER_PATH = "Images/";

		/// <summary>
		/// The folder path for all images that are in asset bundles. This will parent folders for all images that will include the
		/// folders SD, HD, and UD
		/// </summary>
		/// <returns>The path.</returns>
		public const string IMAGES_ASSETBUNDLE_PATH = IMAGES_FOLDER_PATH + "AssetBundles/";
		
        /// <summary>
		/// The folder path for all images. This will parent folders for all images that will include the
		/// folders SD, HD, and UD
		/// Always has "Assets/" at the start of the string.
		/// </summary>
		/// <returns>The path.</returns>
		public const string IMAGES_RESOURCE_PATH = IMAGES_FOLDER_PATH + "Resources/";

		/// <summary>
		/// The file path to the folders that hold the BELTEZA created files with
		/// helper methods.
		/// Always has "Assets/" at the start of the string.
		/// </summary>
		/// <returns>The path.</returns>
		public const string BELTEZA_FOLDER_PATH = "Assets/BELTEZA/";

		/// <summary>
		/// The file path to the folders that hold the BELTEZA created files with
		/// helper methods.
		/// Always has "Assets/" at the start of the string.
		/// </summary>
		/// <returns>The path.</returns>
		public const string BELTEZA_GENERATED_CALLSES_PATH = "Assets/BELTEZA/Generated Classes/";

		/// <summary>
		/// The path to the folder that images that have the classification equal to "HD" will 
		/// be stored.
		/// Always has "Images" at the start of the string.
		/// </summary>
		public const string HD_IMAGE_PATH = "HD/";

		/// <summary>
		/// The path to the folder that images that have the classification equal to"SD" will 
		/// be stored.
		/// Always has "Images" at the start of the string.
		/// </summary>
		public const string SD_IMAGE_PATH = "SD/";

		/// <summary>
		/// The path to the folder that images that have the classification equal to "UD" will 
		/// be stored.
		/// Always has "Images" at the start of the string.
		/// </summary>
		public const string UD_IMAGE_PATH = "UD/";

		/// <summary>
		/// The asset label that needs to be attached to an asset to denote that it is under
		/// BELTEZA controll.
		/// </summary>
		/// <returns>The label.</returns>
		public const string BELTEZA_LABEL = "BELTEZA-Controlled";

		/// <summary>
		/// This is the full path to the enum classe file.
		/// </summary>
		public const string BELTEZA_CATALOG_TYPES_ENUM_PATH = "Generated Classes/BELTEZACatalogTypes.cs";

		/// <summary>
		/// This is the postfix that all catalog scripts will generate.
		/// </summary>
		public const string GENERATED_CLASS_POSTFIX = "Resources";

		/// <summary>
		/// Generated class path.
		/// </summary>
		public const string BUNDLE_INFO_CLASS_PATH = "Assets/BELTEZA/Generated Classes/Asset Bundle Info";

		/// <summary>
		/// The save file name to store the bundle information.
		/// </summary>
		public const string BUNDLE_INFO_XML_NAME = "{0} Asset Bundle Info.txt";

		/// <summary>
		/// This is the default downloading message for looping bucket.
		/// </summary>
		public const string DEFAULT_DOWNLOADING_MESSAGE = "Downloading Assets";

		/// <summary>
		/// This is the prefix that we are going to use when attempting to load 
		/// a bundle version from PlayerPrefs.
		/// </summary>
		public const string BUNDLE_CACHED_VERSION_PREFIX_KEY = "BELTEZABundleLoader.CachedBundle.";

		/// <summary>
		/// This is the name of the root that Unity manifest will always use when manifest names files itself
		/// </summary>
		public const string UNITY_MANIFEST_ROOT_NAME = "marassetbundles";

		/// <summary>
		/// This is the name of the root manifest name.
		/// </summary>
		public const string UNITY_MANIFEST_NAME = "marassetbundles.manifest";

		/// <summary>
		/// This is the name of the concord file name.
		/// Warning: DO NOT CHANGE. Must change at the same time as the same constant on the backend.
		/// </summary>
		public const string BELTEZA_CONCORD_FILE_NAME = "marconcord.yaml";
	}
}
