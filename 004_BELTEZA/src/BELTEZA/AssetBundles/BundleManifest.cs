using System.Collections.Generic;
using UnityEngine;

namespace BELTEZA.AssetBundles
{
    /// <summary>
    /// Defines all Assets Bundles that are used in this project.
    /// This is a Scriptable Object that holds information like
    /// the version number and a list of all CatalogInfo objects
    /// that define what bundle a given catalog belongs too.
    /// </summary>
    public class BundleManifest : ScriptableObject
    {
        #region Serialized Fields
        /// <summary>
        /// This is the a version system that is used to version your bundles.
        /// The path looks like this [Amazon aka S3 Url][project.productName][bundleVersion]['this variable'].{your assets}
        /// </summary>
        [Tooltip("This is the a version system that is used to version your bundles. The path looks like this [Amazon Url][Product Name][Bundle Version]['this variable'].{your assets}")]
        [SerializeField]
        private string m_AssetBundleVersion;

        /// <summary>
        /// This list is used to define all names of Asset Bundles that can be used in this project.
        /// You can set this to any value. 
        /// </summary>
        [SerializeField]
        [Tooltip("This list is used to define all names of Asset Bundles that can be used in this project. You can set this to any value.")]
        private List<string> m_AssetBundleNames;

        /// <summary>
        /// ROOT URL path to the development environment.
        /// </summary>
        [SerializeField]
        private string m_S3URLRootDev;

        /// <summary>
        /// ROOT URL path to the live (production) environment.
        /// </summary>
        [SerializeField]
        private string m_S3URLRootProd;

#if UNITY_EDITOR
        /// <summary>
        /// Secret key, kept in the editor only, so it does not ship in a player build.
        /// </summary>
        [SerializeField]
        private string m_S3Secret;
#endif

        /// <summary>
        /// Key.
        /// </summary>
        [SerializeField]
        private string m_S3Key;

        /// <summary>
        /// Which S3 bucket are we storing things in.
        /// </summary>
        [SerializeField]
        private string m_S3Bucket;

        /// <summary>
        /// This is a list of all the Catalogs that are used in this project.
        /// It is used to define which Asset Bundle this catalog belongs too.
        /// </summary>
        [SerializeField]
        [Tooltip("This is a list of all the Catalogs that are used in this project. It is used to define which Asset Bundle this catalog belongs too.")]
        private List<CatalogInfo> m_ProjectCatalogs = new List<CatalogInfo>();
        #endregion

        /// <summary>
        /// List of names of Asset Bundles
        /// </summary>
        public List<string> assetBundleNames
        {
            get
            {
                return m_AssetBundleNames;
            }

            set
            {
                m_AssetBundleNames = value;
            }
        }

        /// <summary>
        /// List of Catalog Informaation
        /// </summary>
        public List<CatalogInfo> projectCatalogs
        {
            get
            {
                return m_ProjectCatalogs;
            }

            set
            {
                m_ProjectCatalogs = value;
            }
        }

        private string m_OverriddenBundleVersion = null;

        /// <summary>
        /// The bundle version number.
        /// </summary>
        public string assetBundleVersion
        {
            // An override only applies while playing, so edit-mode tools always see the serialized
            // version; an empty override falls back too.
            get
            {
                if (Application.isPlaying)
                {
                    if (!string.IsNullOrEmpty(m_OverriddenBundleVersion))
                    {
                        return m_OverriddenBundleVersion;
                    }
                }
                return m_AssetBundleVersion;
            }

            set
            {
                // Setting this never changes the serialized field; storageKeyPath reads this
                // property, so the cached root is cleared to pick up the override.
                m_OverriddenBundleVersion = value;
                m_BundleRoot = null;
            }
        }

        /// <summary>
        /// URL path to the live (production) environment.
        /// </summary>
        public string s3URLRootProd
        {
            get { return m_S3URLRootProd; }
        }

        /// <summary>
        /// URL path to the development environment.
        /// </summary>
        public string s3URLRootDev
        {
            get { return m_S3URLRootDev; }
        }

        private void OnEnable()
        {
            // Clears the cached root each time the asset is enabled, so a changed debug flag or
            // URL is picked up on the next call.
            m_BundleRoot = null;
        }

        /// <summary>
        /// This function will return the ROOT URL that this project stores its
        /// assets and asset bundles in on S3.
        /// </summary>
        public string GetBundleRoot(bool isDynamic)
        {
            // Outside play mode the root is rebuilt on every call; in play mode it is built once
            // and reused until OnEnable.
            if (string.IsNullOrEmpty(m_BundleRoot) || !Application.isPlaying)
            {
                if (BELTEZAHub.isDebug)
                {
                    m_BundleRoot = s3URLRootDev;
                }
                else
                {
                    m_BundleRoot = s3URLRootProd;
                }

                // Logging does not stop the method: with an unset URL the next line calls EndsWith
                // on a null or empty root.
                if (string.IsNullOrEmpty(m_BundleRoot))
                {
                    Logging.BELTEZALogger.LogError("Bundle Manifest", "The URL for S3 has not been set. No bundles can be downloaded.");
                }

                if (!m_BundleRoot.EndsWith("/"))
                {
                    m_BundleRoot += "/";
                }

                // The isDynamic argument has no effect here; dynamic and static catalogs share one
                // root.
                m_BundleRoot += storageKeyPath;
            }

            return m_BundleRoot;
        }

        /// <summary>
        /// This function creates a URL path for the current project and platform
        /// you are trying to build for.
        /// </summary>
        public string storageKeyPath
        {
            get
            {
                // Uses the running platform, not the build target, so editor calls produce the
                // editor's platform folder.
                string platform = Utility.PlatformUtils.GetPlatformName(Application.platform);

                string url = string.Empty;

                // Example result for product "Game", version "3" on Android:
                // "Game/3/assetBundles/Android/BELTEZA/" (platform name as returned by
                // PlatformUtils).
                url += BELTEZASettings.instance.productName;
                url += '/';
                url += assetBundleVersion;
                url += "/assetBundles/";
                url += platform;
                url += "/BELTEZA/";

                return url;
            }
        }

        internal List<CatalogInfo> catalogInfo
        {
            get
            {
                return m_ProjectCatalogs;
            }

            set
            {
                m_ProjectCatalogs = value;
            }
        }

        /// <summary>
        /// This function is used to define what bundle a given catalog belongs too.
        /// If the Catalog name already exists you can set overrideExisting to true.
        /// </summary>
        public void RegisterCatalogToBundle(string catalog, string bundle, bool overrideExisting = false)
        {
            // Catalog names are unique in the list; a duplicate is either ignored or, with
            // overrideExisting, just retargeted to the new bundle.
            int count = m_ProjectCatalogs.Count;
            for (int i = 0; i < count; i++)
            {
                if (m_ProjectCatalogs[i].catalogName.Equals(catalog))
                {
                    if (overrideExisting)
                    {
                        m_ProjectCatalogs[i].bundleName = bundle;
                    }
                    return;
                }
            }

            CatalogInfo ci = new CatalogInfo();
            ci.bundleName = bundle;
            ci.catalogName = catalog;
            // Catalogs added at runtime through this method are always flagged dynamic; entries
            // from the serialized list keep their own flag.
            ci.isDynamic = true;
            m_ProjectCatalogs.Add(ci);
        }

        /// <summary>
        /// This function will give you the bundle name for
        /// the given catalog name. If the catalog does not yet exist,
        /// this will return NULL.
        /// </summary>
        public string GetBundleNameForCatalog(string catalogName)
        {
            for (int i = 0; i < m_ProjectCatalogs.Count; i++)
            {
                // Linear scan with exact, case-sensitive matching; an entry with a null
                // catalogName throws here.
                if (m_ProjectCatalogs[i].catalogName.Equals(catalogName))
                {
                    return m_ProjectCatalogs[i].bundleName;
                }
            }
            return null;
        }

        /// <summary>
        /// This function will check to see if the catalog is already an element of a bundle.
        /// </summary>
        internal bool IsCatalogDefined(string catalogName)
        {
            int count = m_ProjectCatalogs.Count;
            for (int i = 0; i < count; i++)
            {
                if (m_ProjectCatalogs[i].catalogName.Equals(catalogName))
                {
                    return true;
                }
            }
            return false;
        }

        private string m_BundleRoot = "";
    }
}
