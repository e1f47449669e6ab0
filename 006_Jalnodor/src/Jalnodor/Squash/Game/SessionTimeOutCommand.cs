using UnityEngine;
using Jalnodor.EventSystem;
using Jalnodor.Squash.Configurations;


namespace Jalnodor.Squash.Game{
// Command to perform apropiate actions after a timeout
	public class SessionTimeOutCommand : Command
	{
		/// <param name="param">Unused.</param>
		public override void Execute(object param)
		{
			AppHub.eventDispatcher.Dispatch(BaseEvents.SESSION_TIMEOUT);
			// Cleared here so the rate prompt can be offered again in the next session.
			WelcomeScreenConfig.RATE_ME_OPENED_THIS_SESSION = false; // reseting it flag, in order to prevent rate/feedback overlay to continously appear

			// lets clear out all match states
			MatchManager.Instance.ClearAllMatchData(true);

			AppHub.eventDispatcher.Dispatch(TopBarEvents.RESET_INTRO_STATE);
			AppHub.eventDispatcher.Dispatch(FreemiumEvents.SET_STATE, FreemiumBarState.OFF_SCREEN);

			// Pending resume commands are cancelled and the binding removed so a resume cannot run
			// against the data cleared above.
			AppHub.commandBinder.GetBinding(BaseEvents.ON_RESUME).CancelCommandExecuters();
			AppHub.commandBinder.Unbind(BaseEvents.ON_RESUME);

			WaitForManifestCommand.wasSessionTimeout = true;

			// show loading screen
			AppHub.eventDispatcher.Dispatch(LoadingEvents.BEGIN_LOADING);

			// Each regular match game type key is reset to 0.
			foreach (string key in SquashManifest.Instance.regularMatchDictionary.Keys)
			{
				PlayerPrefs.SetInt(SquashManifest.Instance.regularMatchDictionary[key].gameTypeConfig.gameType, 0);
			}

			// this is done so that when nagshowing, that would be only shown one time
			PlayerPrefs.SetInt(PlayerPrefKeys.UPSITE_FIRST_LAUNCH_SEEN,0);
			PlayerPrefs.SetInt(PlayerPrefKeys.UPSITE_FIRST_RETURN_SEEN,0);
		}
	}

}
