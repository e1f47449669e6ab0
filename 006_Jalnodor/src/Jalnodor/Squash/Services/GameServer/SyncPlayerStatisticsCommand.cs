/*
 * Syncs player statistics kept under the "stats" bulk-storage key. Pending changes are posted when
 * allowed; otherwise the stored copy is fetched. The shared callback applies the result,
 * dispatches part-completed and completes, or dispatches a game-server error.
 */
using Jalnodor.EventSystem;
using Jalnodor.GameServer.Enums;
using Jalnodor.GameServer.Requests;
using Jalnodor.GameServer.Responses;
using Jalnodor.GameServer.Services;
using Jalnodor.Squash.Game;
using Jalnodor.Squash.Services.GameServer.Requests;

using Nucleus;


namespace Jalnodor.Squash.Services.GameServer
{
	public class SyncPlayerStatisticsCommand : Command
	{
		public SyncPlayerStatisticsCommand() : base()
		{
		}

		/// <summary>
		/// Bulk-storage key used for both the post and the fetch.
		/// </summary>
		public static string BULK_STORAGE_STATS = "stats";

		public override void Execute(object param )
		{
			Delay();
			bool postData = true;
			if (param != null)
			{
				postData = (bool)param;
			}

			if (AppHub.playerStorage.Stats.UpdateRequired && postData)
			{
				GameServerService.PostBulkStorage(SyncPlayerStatisticsCommand.BULK_STORAGE_STATS, AppHub.playerStorage.Stats, StatsChangeCompleted);
			}
			else
			{
				GameServerService.GetBulkStorage(SyncPlayerStatisticsCommand.BULK_STORAGE_STATS, StatsChangeCompleted);
			}
		}

		public void StatsChangeCompleted(BulkStorageResponse response)
		{
			if (response.success)
			{
				// A reply with no storage data keeps the local stats object but still marks it
				// updated.
				if (response.storageData != null)
				{
					AppHub.playerStorage.Stats = response.storageData.Make<PlayerStatsModel>();
				}
				AppHub.playerStorage.Stats.Updated();
				AppHub.eventDispatcher.Dispatch(LoadingEvents.LOADING_PART_COMPLETED, this);
				Complete();
			}
			else
			{
				AppHub.eventDispatcher.Dispatch(GameServerEvents.ERROR, response);
				Complete();
			}
		}
	}
}
