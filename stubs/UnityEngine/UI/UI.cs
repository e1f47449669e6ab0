// Stand-in for UnityEngine.UI: the components hold their values and raise their events when the
// project (or a test acting as a tap) calls them; nothing is drawn.
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine
{

    public sealed class Canvas : Behaviour
    {
        /// <summary>
        /// Does nothing here; Unity's runs a layout and canvas update on every canvas at once.
        /// </summary>
        public static void ForceUpdateCanvases() { }
    }

    public class CanvasGroup : Behaviour
    {
        public float alpha { get; set; } = 1f;
    }
}

namespace UnityEngine.UI
{
    public class CanvasScaler : UIBehaviour
    {
        public Vector2 referenceResolution { get; set; } = new Vector2(800, 600);
    }

    public abstract class Graphic : UIBehaviour
    {
        [SerializeField] private Color m_Color = Color.white;
        public virtual Color color { get { return m_Color; } set { m_Color = value; } }
        public virtual Material material { get; set; }
        public RectTransform rectTransform { get { return transform as RectTransform; } }
        public virtual void SetAllDirty() { }
        public virtual void SetNativeSize() { }
    }

    public abstract class MaskableGraphic : Graphic
    {
    }

    public class Image : MaskableGraphic
    {
        public enum Type { Simple, Sliced, Tiled, Filled }
        [SerializeField] private Sprite m_Sprite;
        public Sprite sprite { get { return m_Sprite; } set { m_Sprite = value; } }
        /// <summary>
        /// In Unity overrideSprite is separate and setting it leaves sprite unchanged; here both
        /// read and write the one sprite field.
        /// </summary>
        public Sprite overrideSprite { get { return m_Sprite; } set { m_Sprite = value; } }
        public Type type { get; set; }
        public float fillAmount { get; set; } = 1f;
        public bool preserveAspect { get; set; }
    }

    [Serializable]
    public struct SpriteState
    {
        public Sprite highlightedSprite { get; set; }
        public Sprite pressedSprite { get; set; }
        public Sprite disabledSprite { get; set; }
    }

    public class Selectable : UIBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerExitHandler
    {
        [SerializeField] private Graphic m_TargetGraphic;
        [SerializeField] private bool m_Interactable = true;
        public Graphic targetGraphic { get { return m_TargetGraphic; } set { m_TargetGraphic = value; } }
        public virtual bool interactable { get { return m_Interactable; } set { m_Interactable = value; } }
        public SpriteState spriteState { get; set; }
        public Image image { get { return m_TargetGraphic as Image; } set { m_TargetGraphic = value; } }
        public virtual bool IsInteractable() { return m_Interactable && enabled; }
        public virtual void Select() { }

        // There is no visual state to clear; a disabled selectable clears it, as in Unity.
        protected override void OnDisable() { InstantClearState(); base.OnDisable(); }
        protected virtual void InstantClearState() { }
        public virtual void OnPointerDown(PointerEventData eventData) { }
        public virtual void OnPointerUp(PointerEventData eventData) { }
        public virtual void OnPointerExit(PointerEventData eventData) { }
    }
}
