// Stand-in for the UnityEngine.UI controls (Button, Text, InputField, ScrollRect, Mask): they hold
// their values and raise their events when the project, or a test acting as the user, calls them.
// Nothing is drawn and no input arrives by itself: a tap is button.onClick.Invoke().
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class Button : Selectable, IPointerClickHandler
    {
        [Serializable] public class ButtonClickedEvent : UnityEvent { }

        [SerializeField] private ButtonClickedEvent m_OnClick = new ButtonClickedEvent();
        public ButtonClickedEvent onClick { get { return m_OnClick; } set { m_OnClick = value; } }

        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (IsActive() && IsInteractable()) m_OnClick.Invoke();
        }
    }

    public class Text : MaskableGraphic
    {
        [SerializeField] private string m_Text = "";
        [SerializeField] private int m_FontSize = 14;
        [SerializeField] private TextAnchor m_Alignment;
        public virtual string text { get { return m_Text; } set { m_Text = value ?? ""; } }
        public int fontSize { get { return m_FontSize; } set { m_FontSize = value; } }
        public TextAnchor alignment { get { return m_Alignment; } set { m_Alignment = value; } }
    }

    public class InputField : Selectable
    {
        public delegate char OnValidateInput(string text, int charIndex, char addedChar);
        [Serializable] public class OnChangeEvent : UnityEvent<string> { }
        [Serializable] public class SubmitEvent : UnityEvent<string> { }

        [SerializeField] private string m_Text = "";
        [SerializeField] private Text m_TextComponent;
        [SerializeField] private OnChangeEvent m_OnValueChanged = new OnChangeEvent();
        [SerializeField] private SubmitEvent m_OnEndEdit = new SubmitEvent();

        /// <summary>Setting the text raises onValueChanged when it changes (typed characters are what onValidateInput checks; none arrive here).</summary>
        public string text
        {
            get { return m_Text; }
            set
            {
                string v = value ?? "";
                if (v == m_Text) return;
                m_Text = v;
                if (m_TextComponent != null) m_TextComponent.text = v;
                m_OnValueChanged.Invoke(v);
            }
        }
        public Text textComponent { get { return m_TextComponent; } set { m_TextComponent = value; } }
        public OnValidateInput onValidateInput { get; set; }
        public TouchScreenKeyboardType keyboardType { get; set; }
        public bool shouldHideMobileInput { get; set; }
        public int caretPosition { get; set; }
        public bool isFocused { get; private set; }

        // The callers move the caret without the shift flag; it does not matter here.
        public void MoveTextStart(bool shift = false) { caretPosition = 0; }
        public void MoveTextEnd(bool shift = false) { caretPosition = m_Text.Length; }

        /// <summary>Focuses the field; the on-screen keyboard counts as shown while a field is focused.</summary>
        public void ActivateInputField() { isFocused = true; TouchScreenKeyboard.visible = true; }
        /// <summary>Ends the edit: onEndEdit gets the text if the field was focused.</summary>
        public void DeactivateInputField()
        {
            if (!isFocused) return;
            isFocused = false;
            TouchScreenKeyboard.visible = false;
            m_OnEndEdit.Invoke(m_Text);
        }
    }

    public class ScrollRect : UIBehaviour, IInitializePotentialDragHandler, IBeginDragHandler, IDragHandler, IEndDragHandler
    {
        /// <summary>0..1 on each axis; vertical 1 = top.</summary>
        public Vector2 normalizedPosition { get; set; } = new Vector2(0f, 1f);
        public float verticalNormalizedPosition { get { return normalizedPosition.y; } set { normalizedPosition = new Vector2(normalizedPosition.x, value); } }
        public Vector2 velocity { get; set; }
        [SerializeField] private RectTransform m_Content;
        public RectTransform content { get { return m_Content; } set { m_Content = value; } }

        public virtual void StopMovement() { velocity = Vector2.zero; }
        public virtual void OnInitializePotentialDrag(PointerEventData eventData) { velocity = Vector2.zero; }
        public virtual void OnBeginDrag(PointerEventData eventData) { }
        public virtual void OnDrag(PointerEventData eventData) { }
        public virtual void OnEndDrag(PointerEventData eventData) { }
    }

    public class Mask : UIBehaviour { }
}
