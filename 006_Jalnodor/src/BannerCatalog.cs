/*
 * Lists the two Banner images, one per tier for the key Banner_RalreliaBanner, and hands them to
 * the ResourceCatalog base through catalogs, catalogName and bundleName. OnEnable publishes the
 * enabled object as the static instance. Unlike the other catalogs here, OnEnable is public and
 * calls no fallback hook, and hasDownloadedContent is left to the base class.
 */
using UnityEngine;
using BELTEZA;
using BELTEZA.Catalogs;

[System.Serializable]
public class BannerCatalog : BELTEZA.Catalogs.ResourceCatalog {
    public const string NAME = "Banner";
    private static BannerCatalog m_Instance;

    /// <summary>
    /// Elements are built inline with no public static fields, so callers reach them only through
    /// catalogs. Both entries share the key Banner_RalreliaBanner and differ only by tier.
    /// </summary>
    private static readonly BELTEZA.Catalogs.CatalogElement[] m_Catalogs = new BELTEZA.Catalogs.CatalogElement[]
    {
        new BELTEZA.Catalogs.CatalogElement(true, "Banner_RalreliaBanner", "HD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Banner/HD/Banner_RalreliaBanner_HD.png")
, new BELTEZA.Catalogs.CatalogElement(true, "Banner_RalreliaBanner", "UD", "Assets/Libraries/BELTEZA/Textures/Asset Bundles/Banner/UD/Banner_RalreliaBanner_UD.png")
    };

    public class ResourceTypes {
        public const string NONE = "NONE";
        public const string Banner_RalreliaBanner = "Banner_RalreliaBanner";
    }

    public static BannerCatalog instance { get { return m_Instance; } }

    public virtual void OnEnable() {
        m_Instance = this;
    }

    public override BELTEZA.Catalogs.CatalogElement[] catalogs { get { return m_Catalogs; } }

    public override string catalogName { get { return NAME; } }

    public override string bundleName {
        get {
            // A null or empty manifest result is not cached, so the lookup repeats on the next
            // read; the first read needs BELTEZASettings.instance to be set.
            if (string.IsNullOrEmpty(m_BundleName))
                m_BundleName = BELTEZA.BELTEZASettings.instance.bundleManifest.GetBundleNameForCatalog(catalogName);
            return m_BundleName;
        }
    }
}
