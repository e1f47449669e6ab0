using UnityEngine;

namespace BELTEZA
{
  [System.Serializable]
  public class Platform
  {
    #region Serializable Fields
    [SerializeField]
    private string m_DevUrl;

    [SerializeField]
    private string m_ProdUrl;

    [SerializeField]
    private RuntimePlatform m_Target;
    #endregion

    /// <summary>
    /// returns the development URl.
    /// </summary>
    /// <value>The URL.</value>
    public string configDevURL
    {
      get { return m_DevUrl; }
      set { m_DevUrl = value; }
    }

    /// <summary>
    /// Returns the production URl
    /// </summary>
    /// <value>The URL.</value>
    public string configProdURL
    {
      get { return m_ProdUrl; }
      set{m_ProdUrl = value;}
    }

    public RuntimePlatform target
    {
      get{ return m_Target; }
      set { m_Target = value; }
    }
  }
}
