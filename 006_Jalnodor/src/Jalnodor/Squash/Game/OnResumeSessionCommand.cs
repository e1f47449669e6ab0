using UnityEngine;
using Jalnodor.EventSystem;
using Jalnodor.Squash.Configurations;
using Jalnodor.Squash.Services;
using Jalnodor.Squash.Services.ViewManager;
using Jalnodor.GameServer.Services;


namespace Jalnodor.Squash.Game{
// Command to perform logic on resuming the game
	public class OnResumeSessionCommand : SessionTimeOutCommand
	{
		// Executes the game resume command
		public override void Execute(object param)
		{
			// A stored 0 means no minimize was recorded, and the timeout check is skipped in that
			// case.
			long sleepTimestamp = PlayerPrefs.GetInt(PlayerPrefKeys.SESSION_TIMESTAMP, 0);
			long currentTimestamp = GameServerService.GetServerTime();

			AppHub.upsightWrapper.Open();

			long timeout = SquashManifest.Instance.gameSettings.sessionTimeoutTime;

			// The gap is measured in server time on both sides, so changing the device clock does
			// not affect it.
			if (sleepTimestamp != 0 && currentTimestamp - sleepTimestamp > timeout)
			{
				CrittercismIOS.LeaveBreadcrumb("OnResumeSession - Session Timeout");
				base.Execute(param);
			}
			else
			{
				// if we currently do not have a conflict or error occur and trigger the view, then update the data as soon as possible - we've already waited desired time
				if(AppHub.viewManager.GetViewOnLayer(Layer.Main) != View.AccountConflictView && AppHub.viewManager.GetViewOnLayer(Layer.Main) != View.ErrorView)
				{
					Delay();

					// The listener goes on before the sync request so a completion dispatched at
					// once is not missed.
					AppHub.eventDispatcher.AddListener(LoadingEvents.LOADING_PART_COMPLETED, OnPlayerDataSyncComplete);
					AppHub.eventDispatcher.Dispatch(PlayerStorageEvents.SYNC_PROFILE);

					AppHub.eventDispatcher.Dispatch(BaseEvents.SESSION_RESUME);
				}
			}
		}

		public void OnPlayerDataSyncComplete(object obj)
		{
			// Removed first so later loading parts do not complete this command again.
			AppHub.eventDispatcher.RemoveListener(LoadingEvents.LOADING_PART_COMPLETED, OnPlayerDataSyncComplete);
			Complete();
		}
	}
}
