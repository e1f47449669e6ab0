/*
 * Chooses the first login step from the stored age-check value. If no value is stored, it shows
 * the age gate and stops. A value of 1 turns on analytics and sets the analytics tracker, and also
 * sets the user ID when Magic.analytics exists. Then, if Facebook is logged in or the stored value
 * is 0, the flow completes; otherwise the login view is shown.
 */
using Jalnodor.EventSystem;
using Jalnodor.Squash.Services.ViewManager;

namespace Jalnodor.Squash.Game
{    
    public class LoginFlowCommand : Command
    {
        public LoginFlowCommand()
        {

        }

        public override void Execute(object param)
        {
            if (!UnityEngine.PlayerPrefs.HasKey(PlayerPrefKeys.AGE_CHECK_KEY))
            {
                // First time storing 
                AppHub.viewManager.AddView(View.AgeGateScreen);
                return;
            }

            if (UnityEngine.PlayerPrefs.GetInt(PlayerPrefKeys.AGE_CHECK_KEY) == 1)
            {
                Jalnodor.Libraries.Magic.Analytics.AnalyticsAPI.Instance.canSendEvents = true;
                MoreFunListener.SetAnalyticsTracker(Jalnodor.Libraries.Magic.Analytics.AnalyticsAPI.Instance);
                if (Jalnodor.Libraries.Magic.Magic.analytics != null)
                {
                    Jalnodor.Libraries.Magic.Analytics.AnalyticsAPI.Instance.SetUserID(Jalnodor.Player.UserDataModel.instance.userId);
                }
            }

            // The key is known to exist here, so the default 0 is never used. A stored 1 with no
            // Facebook session opens LoginView, while a stored 0 completes the flow even without
            // Facebook.
            if (AppHub.facebookService.isLoggedIn || UnityEngine.PlayerPrefs.GetInt(PlayerPrefKeys.AGE_CHECK_KEY, 0) == 0)
            {                
                AppHub.eventDispatcher.Dispatch(LoginEvents.LOGIN_FLOW_COMPLETE);
            }
            else
            {
                AppHub.viewManager.AddView(View.LoginView);
            }
        }
    }
}
