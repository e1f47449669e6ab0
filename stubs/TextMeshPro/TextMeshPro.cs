// Stand-in for TextMeshPro's world-space text component (TextMeshPro): it holds its text; nothing
// is drawn.
using UnityEngine;

namespace TMPro
{
    public class TextMeshPro : MonoBehaviour
    {
        [SerializeField] private string m_text = "";

        public string text { get { return m_text; } set { m_text = value; } }

        protected virtual void Start()
        {
        }

        protected virtual void OnDestroy()
        {
        }
    }
}
