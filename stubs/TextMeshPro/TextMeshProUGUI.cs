// Stand-in for TextMeshPro's UI text component (TextMeshProUGUI) and the layout data it exposes:
// nothing is drawn; the text is laid out on one line, each character half the font size wide and
// the font size tall, and textInfo is worked out from the current text when it is read.
using System;
using UnityEngine;
using UnityEngine.UI;

namespace TMPro
{
    public enum TextOverflowModes { Overflow }

    public class TextMeshProUGUI : MaskableGraphic
    {
        [SerializeField] private string m_text = "";
        [SerializeField] private float m_fontSize = 36f;
        [SerializeField] private float m_fontSizeMin;
        [SerializeField] private bool m_enableAutoSizing;
        [SerializeField] private TextOverflowModes m_overflowMode;
        private TMP_FontAsset m_font;
        private TMP_TextInfo m_textInfo;
        private string m_layoutText;
        private float m_layoutFontSize;

        public string text { get { return m_text; } set { m_text = value; } }

        public float fontSize { get { return m_fontSize; } set { m_fontSize = value; } }

        public float fontSizeMin { get { return m_fontSizeMin; } set { m_fontSizeMin = value; } }

        public bool enableAutoSizing { get { return m_enableAutoSizing; } set { m_enableAutoSizing = value; } }

        public TextOverflowModes OverflowMode { get { return m_overflowMode; } set { m_overflowMode = value; } }

        /// <summary>A default face whose point size is the default font size.</summary>
        public TMP_FontAsset font { get { return m_font ?? (m_font = new TMP_FontAsset()); } set { m_font = value; } }

        public void SetText(string text)
        {
            this.text = text;
        }

        /// <summary>Puts the number in place of {0} in the format.</summary>
        public void SetText(string format, float arg0)
        {
            text = string.Format(format, arg0);
        }

        public void ForceMeshUpdate()
        {
            m_layoutText = null;
        }

        public TMP_TextInfo textInfo
        {
            get
            {
                if (m_textInfo == null || m_layoutText != m_text || m_layoutFontSize != m_fontSize) Layout();
                return m_textInfo;
            }
        }

        protected virtual void Start()
        {
        }

        protected virtual void OnDestroy()
        {
        }

        private void Layout()
        {
            m_layoutText = m_text;
            m_layoutFontSize = m_fontSize;
            string s = m_text ?? "";
            float width = m_fontSize / 2f;
            // Like the real arrays, these hold at least one entry, so an empty text reads zeros.
            var info = new TMP_TextInfo
            {
                lineCount = s.Length > 0 ? 1 : 0,
                lineInfo = new TMP_LineInfo[1],
                characterInfo = new TMP_CharacterInfo[Math.Max(1, s.Length)],
            };
            for (int i = 0; i < s.Length; i++)
            {
                info.characterInfo[i] = new TMP_CharacterInfo
                {
                    bottomLeft = new Vector3(i * width, 0f, 0f),
                    topRight = new Vector3((i + 1) * width, m_fontSize, 0f),
                    xAdvance = (i + 1) * width,
                    baseLine = 0f,
                };
                if (!char.IsWhiteSpace(s[i])) info.lineInfo[0].lastVisibleCharacterIndex = i;
            }
            info.lineInfo[0].lastCharacterIndex = Math.Max(0, s.Length - 1);
            m_textInfo = info;
        }
    }

    public class TMP_TextInfo
    {
        public int lineCount;
        public TMP_LineInfo[] lineInfo;
        public TMP_CharacterInfo[] characterInfo;
    }

    public struct TMP_LineInfo
    {
        public int firstCharacterIndex;
        public int lastCharacterIndex;
        public int lastVisibleCharacterIndex;
    }

    public struct TMP_CharacterInfo
    {
        public Vector3 bottomLeft;
        public Vector3 topRight;
        public float xAdvance;
        public float baseLine;
    }

    public class TMP_FontAsset
    {
        public FaceInfo fontInfo = new FaceInfo { PointSize = 36f, LineHeight = 36f };
    }

    public class FaceInfo
    {
        public float PointSize;
        public float LineHeight;
    }
}
