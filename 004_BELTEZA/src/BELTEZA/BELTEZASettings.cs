using System.Collections.Generic;
using UnityEngine;
using BELTEZA.AssetBundles;
using UnityEngine.Serialization;

namespace BELTEZA
{
  [System.Serializable]
	public class BELTEZASettings : ScriptableObject
	{
		#region Privates
		private static BELTEZASettings m_Instance;
    
    [SerializeField]
    private string m_BundleVersion;
    [SerializeField]
    private string m_BundleIdentifer;
    [SerializeField]
    private string m_ProductName;

    [SerializeField]
		private BundleManifest m_BundleManifest;

    #endregion


    #region Serializable private properties

    /// <summary>
    /// The version of the app as entered in the BELTEZA Settings
    /// </summary>
    public string bundleVersion
    {
      get { return m_BundleVersion; }
    }

    /// <summary>
    /// The bundle identifier as entered in the BELTEZA Settings
    /// </summary>
    public string bundleIdentifer
    {
      get { return m_BundleIdentifer; }
    }

    /// <summary>
    /// The product name as entered in the BELTEZA Settings
    /// </summary>
    public string productName
    {
      get { return m_ProductName; }
    }
    #endregion


    #region Publics

    /// <summary>
    /// This is the default bundle manifest file. It contails all information that BELTEZACloud would have provided
    /// but can be overridden by calling Init.
    /// </summary>
    public BundleManifest bundleManifest
		{
			get
			{
				if(m_BundleManifest == null)
				{
					// Falls back to a resource named "Bundle Manifest" when the serialized
					// reference is empty, and caches whatever it finds, null included.
					m_BundleManifest = Resources.Load<BundleManifest>("Bundle Manifest");
				}
				return m_BundleManifest;
			}
		}

		/// <summary>
		/// If true BELTEZA will compress the asset bundle when it goes to build them. It is suggested to leave this on
		/// </summary>
    
    [Tooltip("If true BELTEZA will compress the asset bundle when it goes to build them. It is suggested to leave this on")]
    [SerializeField]
    private bool m_CompressAssetBundles;

    /// <summary>
    /// This should never be called in game code.
    /// </summary>
    /// <value>The instance.</value>
    public static BELTEZASettings instance
		{
			get
			{
				if(m_Instance == null)
				{
						// Returns null if no BELTEZASettings asset exists in a Resources folder. Since
						// the result is null, the load is tried again on the next access.
						m_Instance = Resources.Load<BELTEZASettings>("BELTEZASettings");
				}
				return m_Instance;
			}
			// The setter is protected, so only subclasses can replace the shared instance.
			protected set
			{
				m_Instance = value;
			}
		}

		#endregion

		/// <summary>
		/// The list will contains all Packages.
		/// </summary>
		/// <value>list of package.</value>
		public List<Package> packages
		{
			get
			{
				return m_Packages;
			}
			set
			{
				m_Packages = value;
			}
		}

		/// <summary>
		/// True if using asset bundles.
		/// </summary>
		/// <value>true if using asset bundles.</value>
		public bool usingAssetBundles 
		{ 
			get
			{
				return m_UseAssetBundles;
			}
		}

		/// <summary>
		/// If true, BELTEZA will load from the app's local storage instead of downloading if possible. Defaults to false.
		/// </summary>
		/// <value>True if using local asset bundles on device.</value>
		private bool useLocalAssetBundlesOnDevice
		{
			get
			{
				return _useLocalAssetBundlesOnDevice;
			}
		}
		
		#region Serializable Fields
		/// <summary>
		/// The field is public while its property is private, so other code may read or write the
		/// field directly.
		/// </summary>
		[SerializeField]
		public bool _useLocalAssetBundlesOnDevice = false;

		[SerializeField]
		private bool m_UseAssetBundles = false;

		[SerializeField]
		private List<Package> m_Packages = new List<Package>();
		#endregion		
	}
}
