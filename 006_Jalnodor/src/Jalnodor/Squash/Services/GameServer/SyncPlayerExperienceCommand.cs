/*
 * Syncs experience with the server. When local experience has pending changes and posting is
 * allowed, it uploads them slot by slot through AddToExperience; otherwise it fetches the server's
 * values with GetExperience. Both paths report to ExperienceChangeCompleted, which writes the
 * returned values locally and, once done, dispatches part-completed and completes.
 */
using Jalnodor.Squash.Configurations;
using Jalnodor.EventSystem;
using Jalnodor.GameServer.Enums;
using Jalnodor.GameServer.Requests;
using Jalnodor.GameServer.Responses;
using Jalnodor.GameServer.Services;
using Jalnodor.Squash.Game;
using Jalnodor.Squash.Services.GameServer.Requests;

using Nucleus;

using System.Collections.Generic;

namespace Jalnodor.Squash.Services.GameServer
{
	public class SyncPlayerExperienceCommand : Command
	{
		/// <summary>
		/// Records which request Execute started, so the shared callback knows whether to continue
		/// a batch upload or just apply fetched values.
		/// </summary>
		private bool _isSendingExperienceUpdates = false;

		public SyncPlayerExperienceCommand() : base()
		{
		}

		public override void Execute(object param )
		{
			Delay();
			bool postData = true;
			if (param != null)
			{
				postData = (bool)param;
			}

			// A false parameter forces a fetch even when changes are pending, so local changes are
			// not sent.
			if (AppHub.playerStorage.Experience.UpdateRequired && postData)
			{
				_isSendingExperienceUpdates = true;
				GameServerService.AddToExperience(AppHub.playerStorage.Experience.GetBatchSlotToUpdate(), ExperienceChangeCompleted);
			}
			else
			{
				GameServerService.GetExperience(ExperienceChangeCompleted);
			}
		}

		private void ExperienceChangeCompleted(ExperienceStorageResponse response)
		{
			if (response.success)
			{
				if (_isSendingExperienceUpdates)
				{
					AppHub.playerStorage.Experience.BatchSlotUpdated();
					foreach (KeyValuePair<string, long> item in response.items)
					{
						AppHub.playerStorage.Experience.SetItem(ExperienceType.StringToType(item.Key), item.Value, false);
					}

					// Each upload response marks one slot done, and remaining slots are sent one
					// after another. For example, three pending slots take three requests before
					// part-completed is sent.
					if (AppHub.playerStorage.Experience.IsBatchUpdateComplete())
					{
						AppHub.playerStorage.Experience.Updated();
						AppHub.eventDispatcher.Dispatch(LoadingEvents.LOADING_PART_COMPLETED, this);
						Complete();
					}
					else
					{
						GameServerService.AddToExperience(AppHub.playerStorage.Experience.GetBatchSlotToUpdate(), ExperienceChangeCompleted);
					}
				}
				else
				{
					foreach (KeyValuePair<string, long> item in response.items)
					{
						AppHub.playerStorage.Experience.SetItem(ExperienceType.StringToType(item.Key), item.Value, false);
					}
					AppHub.eventDispatcher.Dispatch(LoadingEvents.LOADING_PART_COMPLETED, this);
					Complete();
				}
			}
			else
			{
				// On failure the command still completes, so the calling chain is not left
				// waiting; no part-completed event is sent, and SyncAllPlayerData ends on the ERROR.
				AppHub.eventDispatcher.Dispatch(GameServerEvents.ERROR, response);
				Complete();
			}
		}
	}
}
