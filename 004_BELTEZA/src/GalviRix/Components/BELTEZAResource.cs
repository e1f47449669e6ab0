/*
 * A serializable pair of a catalog and an asset name that resolves to a sprite on demand, with no
 * caching between reads.
 */
using UnityEngine;
using BELTEZA.Catalogs;

namespace GalviRix.Components
{
  [System.Serializable]
  public class BELTEZAResource
  {
    [SerializeField]
    private ResourceCatalog m_ResourceCatalog;
    [SerializeField]
    private string m_Assetname;

    public string assetname {
      get { return m_Assetname; }
      set { m_Assetname = value; }
    }

    /// <summary>
    /// Runs a fresh `GetResource` on every read with no requester. It needs `resourceCatalog` to be
    /// assigned.
    /// </summary>
    public Sprite sprite {
      get { return resourceCatalog.GetResource(m_Assetname); }
    }

    public ResourceCatalog resourceCatalog {
      get { return m_ResourceCatalog; }
      set { m_ResourceCatalog = value; }
    }

    /// <summary>
    /// Lets the object stand in where a `Sprite` is expected. Each conversion repeats the catalog
    /// lookup.
    /// </summary>
    public static implicit operator Sprite(BELTEZAResource resource) {
      return resource.sprite;
    }
  }
}
