using UnityEngine;

namespace BELTEZA.Catalogs
{
    /// <summary>
    /// The minamum element of a catalog. This contains
    /// information pertaining to a single object in the
    /// catalog like name, package name, asset path.
    /// It also contains all of the same mappings for
    /// the next varent in the package if one is used.
    /// </summary>
    [System.Serializable]
    public class CatalogElement
    {
        /// <summary>
        /// Serialized fields hold the data set in the editor; the rest are caches filled lazily and
        /// reset on each deserialization.
        /// </summary>
        [SerializeField]
        private bool m_IsAssetBundleAsset;
#pragma warning disable 0649
        [SerializeField]
        private string m_Name;
        [SerializeField]
        private string m_PackageName;
        [SerializeField]
        private CatalogElement m_Fallback;
#pragma warning restore 0649
        /// <summary>
        /// Only the four-argument constructor sets the asset path; serialized elements always
        /// return null here.
        /// </summary>
        private string m_Assetpath = null;
        private int m_Hash;
        private string m_CatalogName;
        private string m_BundleName;
        private int? m_BundleHash = null;

        public CatalogElement(bool isAssetBundleAsest, string name)
        {
            this.isAssetBundleAsset = isAssetBundleAsest;
            this.name = name;
        }

        public CatalogElement(bool isAssetBundleAsset, string name, string packageName, string assetPath)
        {
            this.isAssetBundleAsset = isAssetBundleAsset;
            this.name = name;
            this.packageName = packageName;
            this.m_Assetpath = assetPath;
        }

        public int hash { get { return m_Hash; } }

        /// <summary>
        /// Flag that define if this asset is found in AssetBundles as oppose to the
        /// Resources directory.
        /// </summary>
        public bool isAssetBundleAsset
        {
            get
            {
                return m_IsAssetBundleAsset;
            }

            set
            {
                m_IsAssetBundleAsset = value;
            }
        }

        public CatalogElement fallback
        {
            get
            {
                return m_Fallback;
            }

            set
            {
                m_Fallback = value;
            }
        }

        /// <summary>
        /// The name of this CatalogElement. This is also the key used
        /// to get variant assets.
        /// </summary>
        public string name
        {
            get
            {
                return m_Name;
            }

            // Hash is computed only through this setter; a deserialized m_Name leaves m_Hash at 0
            // until a constructor sets it.
            protected set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    // Empty and null names both map to hash 0, so two unnamed elements share a
                    // hash.
                    m_Hash = value.GetHashCode();
                }
                else
                {
                    m_Hash = 0;
                }
                m_Name = value;
            }
        }

        /// <summary>
        /// Catalog name is determined by taking the Name and splitting
        /// off the sub names.
        /// </summary>
        public string catalogName
        {
            get
            {
                // Cached after the first call; a name change through the setter does not refresh
                // it.
                if (m_CatalogName == null)
                {
                    m_CatalogName = CatalogUtility.GetCatalogName(name);
                }
                return m_CatalogName;
            }
        }

        /// <summary>
        /// The package name for this element (this element may fallback to other elements)
        /// </summary>
        public string packageName
        {
            get
            {
                return m_PackageName;
            }

            internal set
            {
                m_PackageName = value;
            }
        }

        public string assetPath
        {
            get
            {
                return m_Assetpath;
            }
        }

        /// <summary>
        /// This is the Asset Bundle Name that this asset is supposed to come
        /// from. Please note, the return value for this function might not
        /// be a currently LOADED bundle, but rather a predefined location
        /// on where this asset is stored.
        /// </summary>
        public string bundleName
        {
            get
            {
                if (!isAssetBundleAsset)
                {
                    return null;
                }

                // Looked up lazily from the manifest; a null result is not cached, so an unmapped
                // catalog is searched on every call.
                if (string.IsNullOrEmpty(m_BundleName))
                {
                    m_BundleName = BELTEZASettings.instance.bundleManifest.GetBundleNameForCatalog(catalogName);
                }

                return m_BundleName;
            }

            set
            {
                m_BundleName = value;
            }
        }

        public int bundleHash
        {
            get
            {
                if (!isAssetBundleAsset)
                {
                    return 0;
                }

                if (!m_BundleHash.HasValue && bundleName != null)
                {
                    // Returns 0 while no bundle is mapped to the catalog, since bundleName is then
                    // null. The value is fixed once a bundle name is found, even if bundleName is
                    // set later.
                    m_BundleHash = bundleName.GetHashCode();
                }

                return m_BundleHash.GetValueOrDefault();
            }
        }
    }
}
