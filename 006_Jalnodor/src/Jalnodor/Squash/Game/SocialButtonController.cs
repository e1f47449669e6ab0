using System;
using Jalnodor.EventSystem;

namespace Jalnodor.Squash.Game
{
    /// <summary>
    /// A menu button whose text follows a social service. The model's setupCommand names the
    /// SocialSetupEvents event that sets the button up, sent with the button itself:
    /// FACEBOOK_SETUP_EVENT runs FacebookButtonSetupCommand, which sets the text and keeps it up
    /// to date through buttonChangeListener, listening on changeKey.
    /// </summary>
    public class SocialButtonController : ButtonController
    {
        public EventDispatcher.EventHandlerDelegate buttonChangeListener;
        public SocialSetupEvents changeKey;

        public override void SetupButton(string buttonId, ButtonModel info, PerformActionDelegate actionDelegate, int visualIndexOfButton = 0, bool sendDefaultAnalytic = true)
        {
            base.SetupButton(buttonId, info, actionDelegate, visualIndexOfButton, sendDefaultAnalytic);

            if (!string.IsNullOrEmpty(info.setupCommand))
            {
                AppHub.eventDispatcher.Dispatch((SocialSetupEvents)Enum.Parse(typeof(SocialSetupEvents), info.setupCommand), this);
            }
        }

        public void SetMainText(StringEnums key)
        {
            _TitleText.stringKey = key;
            _TitleText.ForceUpdateText();
        }

        public void OnDestroy()
        {
            if (buttonChangeListener != null)
            {
                AppHub.eventDispatcher.RemoveListener(changeKey, buttonChangeListener);
            }
        }
    }
}
