/*
 * Sets up a new player's starting state and pushes it to the server in a fixed chain. Execute sets
 * the starting inventory from game settings, zeroes prestige, level and XP, resets the profile to
 * guest defaults, then saves the profile. When the profile sync finishes, the inventory is
 * uploaded one batch slot at a time through SetBank, then experience through SetExperience. After
 * the last experience slot, it dispatches part-completed and sync-all-complete events; a failed
 * response dispatches a game-server error instead. Either path ends with Complete.
 */
using Jalnodor.EventSystem;
using Jalnodor.GameServer.Enums;
using Jalnodor.GameServer.Requests;
using Jalnodor.GameServer.Responses;
using Jalnodor.GameServer.Services;
using Jalnodor.Player;
using Jalnodor.Squash.Configurations;
using Jalnodor.Squash.Game;
using Jalnodor.Squash.Services.GameServer.Requests;

using Nucleus;

using System.Collections.Generic;

namespace Jalnodor.Squash.Services.GameServer
{
	public class InitializeNewPlayerCommand : Command
	{
		public InitializeNewPlayerCommand() : base()
		{
		}

		public override void Execute(object param )
		{
			AppHub.playerStorage.Inventory.SetItem(InventoryType.COINS, SquashManifest.Instance.gameSettings.newUserCoins, true);
			AppHub.playerStorage.Inventory.SetItem(InventoryType.POWER_TIME_CHARGES, SquashManifest.Instance.gameSettings.newUserTimeCharges, true);
			AppHub.playerStorage.Inventory.SetItem(InventoryType.POWER_DOUBLE_TIME_CHARGES, SquashManifest.Instance.gameSettings.newUserDoubleTimeCharges, true);
			AppHub.playerStorage.Inventory.SetItem(InventoryType.POWER_HELP_CHARGES, SquashManifest.Instance.gameSettings.newUserHelpCharges, true);
			AppHub.playerStorage.Inventory.SetItem(InventoryType.POWER_HINT_CHARGES, SquashManifest.Instance.gameSettings.newUserHintCharges, true);
			AppHub.playerStorage.Inventory.SetItem(InventoryType.POWER_IDEA_CHARGES, SquashManifest.Instance.gameSettings.newUserIdeaCharges, true);

			AppHub.playerStorage.Experience.SetItem(ExperienceType.PRESTIGE, 0, true);
			AppHub.playerStorage.Experience.SetItem(ExperienceType.LEVEL, 0, true);
			AppHub.playerStorage.Experience.SetItem(ExperienceType.XP, 0, true);

			AppHub.playerStorage.Profile.data.ClearAllData();

			// The player name is the user ID cut to at most guestNameMaxNumericDigits characters.
			// With a limit of 6, ID 12345678 becomes 123456, while a shorter ID is kept whole.
			string playerID = (UserDataModel.instance.userId.Length < SquashManifest.Instance.gameSettings.guestNameMaxNumericDigits) ? UserDataModel.instance.userId : UserDataModel.instance.userId.Substring(0, SquashManifest.Instance.gameSettings.guestNameMaxNumericDigits);

			AppHub.playerStorage.Profile.data.avatarUrl = string.Empty;
			AppHub.analyticsManager.UsernameUpdate( null, playerID, "default");

			AppHub.playerStorage.Profile.data.playerName = playerID;

            AppHub.playerStorage.Profile.data.isOldUser = true;
			AppHub.playerStorage.Profile.data.isGuest = true;
			AppHub.playerStorage.Profile.data.isCustomName = false;
			AppHub.playerStorage.Profile.data.avatarImageAsset = AvatarView.PHOTO_NAME_DEFAULT;
			AppHub.playerStorage.Profile.data.UnlockAvatarFrame(AvatarView.FRAME_NAME_DEFAULT, true);

			// Subscribed before saving, so that finishing the save starts the inventory upload.
			// ProfileChangeComplete unsubscribes, so later profile syncs do not restart the chain.
			AppHub.playerStorage.Profile.syncComplete += ProfileChangeComplete;
			AppHub.playerStorage.Profile.SaveBulkStorage();
		}

		public void ProfileChangeComplete()
		{
			AppHub.playerStorage.Profile.syncComplete -= ProfileChangeComplete;
			GameServerService.SetBank(AppHub.playerStorage.Inventory.GetBatchSlotToUpdate(), BankChangeCompleted);
		}

		/// <summary>
		/// Runs once per uploaded inventory slot. It marks the slot done, then either sends the
		/// next slot or, once the batch is complete, moves on to experience, so experience never
		/// starts before the inventory upload has finished.
		/// </summary>
		public void BankChangeCompleted(BankStorageResponse response)
		{
			if (response.success)
			{
				AppHub.playerStorage.Inventory.BatchSlotUpdated();
				if (AppHub.playerStorage.Inventory.IsBatchUpdateComplete())
				{
					AppHub.playerStorage.Inventory.Updated();							
					GameServerService.SetExperience(AppHub.playerStorage.Experience.GetBatchSlotToUpdate(), ExperienceChangeCompleted);
				}
				else
				{
					GameServerService.SetBank(AppHub.playerStorage.Inventory.GetBatchSlotToUpdate(), BankChangeCompleted);
				}
			}
			else
			{
				OnError(response);
			}
		}

		public void ExperienceChangeCompleted(ExperienceStorageResponse response)
		{
			if (response.success)
			{
				AppHub.playerStorage.Experience.BatchSlotUpdated();
				foreach (KeyValuePair<string, long> item in response.items)
				{
					// The experience values returned by the server are written back into local
					// storage.
					AppHub.playerStorage.Experience.SetItem(ExperienceType.StringToType(item.Key), item.Value, false);
				}

				if (AppHub.playerStorage.Experience.IsBatchUpdateComplete())
				{
					AppHub.playerStorage.Experience.Updated();
					AppHub.eventDispatcher.Dispatch(LoadingEvents.LOADING_PART_COMPLETED, this);
					AppHub.eventDispatcher.Dispatch(PlayerStorageEvents.SYNC_ALL_COMPLETE, false);
					Complete();
				}
				else
				{
					GameServerService.SetExperience(AppHub.playerStorage.Experience.GetBatchSlotToUpdate(), ExperienceChangeCompleted);
				}
			}
			else
			{
				OnError(response);
			}
		}

		/// <summary>
		/// Shared failure path for both uploads: it reports the response as a game-server error and
		/// completes the command, so no later step runs.
		/// </summary>
		public void OnError(AbstractGameServerResponse response)
		{
			AppHub.eventDispatcher.Dispatch(GameServerEvents.ERROR, response);
			Complete();
		}
	}

}
