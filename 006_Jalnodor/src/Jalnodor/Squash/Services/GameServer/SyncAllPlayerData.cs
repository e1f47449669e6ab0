/*
 * Runs the full player sync as a chain of sub-commands driven by events: profile, then inventory,
 * then experience, then statistics. Execute listens for part-completed and error events, then
 * requests the profile sync. Each part-completed event, identified by its sender's type, triggers
 * the next sync. Any error event ends the whole sync.
 */
using Jalnodor.EventSystem;
using Jalnodor.Squash.Game;

namespace Jalnodor.Squash.Services.GameServer
{
	public class SyncAllPlayerData : Command
	{
		/// <summary>
		/// Passed on to the inventory, experience and statistics syncs; a null parameter keeps it
		/// true.
		/// </summary>
		private bool _postData = true;

		public SyncAllPlayerData() : base()
		{
		}

		public override void Execute(object param)
		{
			Delay();

			if (param != null)
			{
				_postData = (bool)param;
			}

			AppHub.eventDispatcher.AddListener(LoadingEvents.LOADING_PART_COMPLETED, SyncPartDone);
			AppHub.eventDispatcher.AddListener(GameServerEvents.ERROR, SyncPartFailed);
			AppHub.eventDispatcher.Dispatch(PlayerStorageEvents.SYNC_PROFILE);
		}

		/// <summary>
		/// A part that fails sends ERROR instead of LOADING_PART_COMPLETED, so the sync ends there;
		/// a retry starts a new one.
		/// </summary>
		private void SyncPartFailed(object obj)
		{
			AppHub.eventDispatcher.RemoveListener(LoadingEvents.LOADING_PART_COMPLETED, SyncPartDone);
			AppHub.eventDispatcher.RemoveListener(GameServerEvents.ERROR, SyncPartFailed);
			Complete();
		}

		private void SyncPartDone(object obj)
		{
			// The sender's exact type picks the next step; events from any other sender fall
			// through with no effect.
			System.Type finishedCommand = obj.GetType();
			if (finishedCommand == typeof(SyncPlayerProfileCommand))
			{
				// A profile not marked as an old user stops the chain and hands off to new-user
				// setup instead of syncing the rest.
				if (!AppHub.playerStorage.Profile.data.isOldUser)
				{
					AppHub.eventDispatcher.Dispatch(LoginEvents.INITIALIZE_NEW_USER);
					AppHub.eventDispatcher.RemoveListener(LoadingEvents.LOADING_PART_COMPLETED, SyncPartDone);
					AppHub.eventDispatcher.RemoveListener(GameServerEvents.ERROR, SyncPartFailed);
					Complete();
				}
				else
				{
					AppHub.eventDispatcher.Dispatch(PlayerStorageEvents.SYNC_INVENTORY, _postData);
				}
			}
			else if (finishedCommand == typeof(SyncPlayerInventoryCommand))
			{
				AppHub.eventDispatcher.Dispatch(PlayerStorageEvents.SYNC_EXPERIENCE, _postData);
			}
			else if (finishedCommand == typeof(SyncPlayerExperienceCommand))
			{
				AppHub.eventDispatcher.Dispatch(PlayerStorageEvents.SYNC_STATISTICS, _postData);
			}
			else if (finishedCommand == typeof(SyncPlayerStatisticsCommand))
			{
				AppHub.eventDispatcher.RemoveListener(LoadingEvents.LOADING_PART_COMPLETED, SyncPartDone);
				AppHub.eventDispatcher.RemoveListener(GameServerEvents.ERROR, SyncPartFailed);
				// The listeners were removed first, so this command's own part-completed event
				// does not reach SyncPartDone again.
				AppHub.eventDispatcher.Dispatch(LoadingEvents.LOADING_PART_COMPLETED, this);
				AppHub.eventDispatcher.Dispatch(PlayerStorageEvents.SYNC_ALL_COMPLETE);
				Complete();
			}
		}		
	}

}
