/*
 * A serializable package record kept in the settings package list. BELTEZAHub accepts a package
 * change only when a package's name exactly equals the requested name.
 */
using UnityEngine;
using UnityEngine.Serialization;

namespace BELTEZA
{
  [System.Serializable]
  public class Package
  {
    #region Serialized Fields
    /// <summary>
    /// FormerlySerializedAs keeps values that were saved under the earlier field name when the data
    /// is deserialized.
    /// </summary>
    [SerializeField]
    [FormerlySerializedAs("m_Inheirts")]
    private bool m_Inherits;

    [SerializeField]
    private Package m_Parent;

    [SerializeField]
    private Vector2 m_Location;

    [SerializeField]
    private string m_Name;
    #endregion

    public bool inherits
    {
      get{ return m_Inherits; } set{m_Inherits = value;}
    }

    public Package parent
    {
      set{m_Parent = value;}
      get{return m_Parent;}
    }

    public Vector2 location
    {
      get{ return m_Location; }
      set{ m_Location = value; }
    }

    public string name
    {
      get{ return m_Name; }
      set{ m_Name = value;}
    }
  }
}
