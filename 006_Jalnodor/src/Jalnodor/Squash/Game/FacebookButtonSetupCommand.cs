/*
 * Sets a social button's label to logout or connect depending on the Facebook login state. On
 * first setup, when the button has no listener and its change key is still NULL_PROVIDER, it
 * subscribes the button to FACEBOOK_STATE_CHANGE, so each state change re-dispatches
 * FACEBOOK_SETUP_EVENT with that button. The cast requires the parameter to be a
 * SocialButtonController.
 */
using Jalnodor.EventSystem;
using Jalnodor.Squash.Configurations;
using UnityEngine;

/// <summary>
/// Facebook button setup command
/// </summary>
namespace Jalnodor.Squash.Game
{
	public class FacebookButtonSetupCommand : Command
	{
		public override void Execute(object param)
		{
			SocialButtonController button = (SocialButtonController)param;
			
			if (AppHub.facebookService.isLoggedIn)
			{
				button.SetMainText(StringEnums.FACEBOOK_LOGOUT);
			}
			else
			{				
				button.SetMainText(StringEnums.FACEBOOK_CONNECT);
			}

			// This check keeps later setups of the same button from adding a second listener.
			if (button.buttonChangeListener == null && button.changeKey == SocialSetupEvents.NULL_PROVIDER) // If the change key hasn't been set
			{
				button.changeKey = SocialSetupEvents.FACEBOOK_STATE_CHANGE;
				button.buttonChangeListener = (obj) =>
				{
					AppHub.eventDispatcher.Dispatch(SocialSetupEvents.FACEBOOK_SETUP_EVENT,button);
				};
				AppHub.eventDispatcher.AddListener(button.changeKey, button.buttonChangeListener);
			}
		}
	}
}
