using UnityEngine;

namespace BELTEZA.AssetBundles
{
    /// <summary>
    /// This class holds information about a
    /// given catalog. It contains a bundle name
    /// that the catalog is defined to belong too
    /// and a catalog name.
    /// </summary>
    [System.Serializable]
    public class CatalogInfo
    {
        /// <summary>
        /// Catalog Name
        /// </summary>
        [SerializeField] 
        private string m_CatalogName;

        /// <summary>
        /// Bundle Name
        /// </summary>
        [SerializeField] 
        private string m_BundleName;

        /// <summary>
        /// Name of the bundle
        /// </summary>
        public string bundleName
        {
            get
            {
                return m_BundleName;
            }

            set
            {
                m_BundleName = value;
            }
        }

        /// <summary>
        /// Name of the catalog.
        /// </summary>
        public string catalogName
        {
            get
            {
                return m_CatalogName;
            }

            set
            {
                m_CatalogName = value;
            }
        }

        /// <summary>
        /// Not serialized, so it resets to false on reload; only entries added at runtime through
        /// RegisterCatalogToBundle set it true.
        /// </summary>
        private bool m_IsDynamic = false;

        public bool isDynamic
        {
            get
            {
                return m_IsDynamic;
            }

            set
            {
                m_IsDynamic = value;
            }
        }
    }
}
