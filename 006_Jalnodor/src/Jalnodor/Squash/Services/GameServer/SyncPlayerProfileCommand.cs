/*
 * Loads the player's profile from bulk storage and reports the result. The sync-complete callback
 * dispatches part-completed and completes; a game-server error ends the command instead.
 */
using Jalnodor.EventSystem;
using Jalnodor.GameServer.Enums;
using Jalnodor.GameServer.Requests;
using Jalnodor.GameServer.Responses;
using Jalnodor.GameServer.Services;
using Jalnodor.Squash.Game;
using Jalnodor.Squash.Services.GameServer.Requests;

using Nucleus;

using UnityEngine;


namespace Jalnodor.Squash.Services.GameServer
{
	public class SyncPlayerProfileCommand : Command
	{
		public SyncPlayerProfileCommand() : base()
		{
		}

		public override void Execute(object param)
		{
			Delay();
			// Both handlers are attached before the load starts, so a fast reply is not missed;
			// whichever one fires detaches both.
			AppHub.playerStorage.Profile.syncComplete += loadCompleted;
			AppHub.eventDispatcher.AddListener(GameServerEvents.ERROR, loadFailed);
			AppHub.playerStorage.Profile.LoadBulkStorage();
		}

		/// <summary>
		/// A failed load sends ERROR instead of syncComplete, so the command ends there and a
		/// later load does not report to it.
		/// </summary>
		private void loadFailed(object obj)
		{
			AppHub.playerStorage.Profile.syncComplete -= loadCompleted;
			AppHub.eventDispatcher.RemoveListener(GameServerEvents.ERROR, loadFailed);
			Complete();
		}

		private void loadCompleted()
		{
			AppHub.playerStorage.Profile.syncComplete -= loadCompleted;
			AppHub.eventDispatcher.RemoveListener(GameServerEvents.ERROR, loadFailed);
			AppHub.eventDispatcher.Dispatch(LoadingEvents.LOADING_PART_COMPLETED, this);

			// A stored no-ads purchase preference of 1 sets the flag on the loaded profile, so a
			// loaded value of false does not override it.
			if (PlayerPrefs.GetInt(PlayerPrefKeys.NO_ADS_PURCHASE, 0) == 1)
			{
				AppHub.playerStorage.Profile.data.diableAdsPurchased = true;
			}
			Complete();
		}
	}

}
