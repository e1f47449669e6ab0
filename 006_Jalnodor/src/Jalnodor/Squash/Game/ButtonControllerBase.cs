using UnityEngine;
using UnityEngine.UI;
using Jalnodor.EventSystem;

namespace Jalnodor.Squash.Game
{
    /// <summary>
    /// Base of every button a menu lists. MenuBaseView keeps its buttons as this type and turns
    /// their input off while they slide in, and back on when they arrive.
    /// </summary>
    public class ButtonControllerBase : MonoBehaviour
    {
        public delegate void PerformActionDelegate(ActionData actionData);

        [SerializeField]
        protected Button button;

        /// <summary>
        /// Switches the Button component itself, as SquashView does during transitions, so the
        /// interactable state chosen by the button's own logic is kept.
        /// </summary>
        public virtual void EnableInteraction(bool enable)
        {
            button.enabled = enable;
        }
    }
}
