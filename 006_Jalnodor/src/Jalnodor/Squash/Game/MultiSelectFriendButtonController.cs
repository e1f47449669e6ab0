using UnityEngine;
using UnityEngine.UI;
using Jalnodor.Squash.Extensions;

namespace Jalnodor.Squash.Game
{
    /// <summary>
    /// One friend in a friend picker. A press ticks or unticks the friend and reports the friend's
    /// id and the new state through toggleAction; SetToggled sets the tick without reporting it.
    /// </summary>
    public class MultiSelectFriendButtonController : ButtonControllerBase
    {
        public delegate void ToggleAction(string userId, bool isToggled);

        public event ToggleAction toggleAction;

        [SerializeField]
        private AvatarView _avatarView;

        [SerializeField]
        private GradientController _gradient;

        [SerializeField]
        private Image _tickBox;

        [SerializeField]
        private Image _tickCircle;

        private string _userId = string.Empty;
        private bool _isToggled;

        public void Awake()
        {
            button.onClick.AddListener(GUI_OnToggle);
            _tickCircle.gameObject.SetActive(false);
        }

        public void InitUser(string userId)
        {
            _userId = userId;
            _avatarView.SetPlayerIdentifier(userId);
        }

        /// <summary>
        /// Colours are "#RRGGBB" strings: start and end colour the button's gradient, the other two
        /// the tick box and the tick inside it.
        /// </summary>
        public void SetColours(string startColour, string endColour, string tickBoxColour, string tickCircleColour)
        {
            _gradient.colourOne = ColorExtensions.StringToColor(startColour);
            _gradient.colourTwo = ColorExtensions.StringToColor(endColour);
            _tickBox.color = ColorExtensions.StringToColor(tickBoxColour);
            _tickCircle.color = ColorExtensions.StringToColor(tickCircleColour);
        }

        public void SetToggled(bool isToggled)
        {
            _isToggled = isToggled;
            _tickCircle.gameObject.SetActive(isToggled);
        }

        public bool IsToggled()
        {
            return _isToggled;
        }

        public void SetInteractable(bool interactable)
        {
            button.interactable = interactable;
        }

        public void GUI_OnToggle()
        {
            SetToggled(!_isToggled);
            if (toggleAction != null)
            {
                toggleAction(_userId, _isToggled);
            }
        }
    }
}
