/*
 * Syncs the player's inventory with the server's bank. When posting is allowed, pending local
 * changes are uploaded one batch slot at a time through AddToBank; otherwise the server's bank is
 * fetched with GetBank. On success, BankChangeCompleted applies the server values and dispatches
 * part-completed and inventory-success events. On failure it dispatches inventory-error and a
 * game-server error. Either way it completes.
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
	public class SyncPlayerInventoryCommand : Command
	{
		public SyncPlayerInventoryCommand() : base()
		{
		}

		/// <summary>
		/// Static, so it is shared by every instance. While an upload runs, another Execute with
		/// pending changes sends nothing and completes at once.
		/// </summary>
		private static bool _isSendingBankrollUpdates = false;

		/// <summary>
		/// Per-instance record that this command started an upload, so its callback treats
		/// responses as upload slots rather than a full fetch.
		/// </summary>
		private bool _isUploading = false;

		public override void Execute(object param)
		{
			Delay();
			bool postData = true;
			if (param != null)
			{
				postData = (bool)param;
			}

			if (AppHub.playerStorage.Inventory.UpdateRequired && postData)
			{
				if (!_isSendingBankrollUpdates)
				{
					_isSendingBankrollUpdates = true;
					_isUploading = true;
					GameServerService.AddToBank(AppHub.playerStorage.Inventory.GetBatchSlotToUpdate(), BankChangeCompleted);
				}
				else
				{
					// Completes without sending part-completed or any other event.
					Complete();
				}
			}
			else
			{
				GameServerService.GetBank(BankChangeCompleted);
			}
		}

		private void BankChangeCompleted(BankStorageResponse response)
		{
			if (response.success)
			{
				if (_isUploading)
				{
					AppHub.playerStorage.Inventory.BatchSlotUpdated();
					foreach (KeyValuePair<string, long> item in response.items)
					{
						AppHub.playerStorage.Inventory.SetItem(InventoryType.StringToType(item.Key), item.Value, false);
					}

					if (AppHub.playerStorage.Inventory.IsBatchUpdateComplete())
					{
						AppHub.playerStorage.Inventory.Updated();
						AppHub.eventDispatcher.Dispatch(LoadingEvents.LOADING_PART_COMPLETED, this);
						Complete();
						// The flag is cleared once the whole batch succeeds, or when an upload
						// request fails.
						_isSendingBankrollUpdates = false;
						_isUploading = false;
					}
					else
					{
						GameServerService.AddToBank(AppHub.playerStorage.Inventory.GetBatchSlotToUpdate(), BankChangeCompleted);
					}
				}
				else
				{
					// A fetch replaces the inventory: keys still in storage after Clear are
					// zeroed, then the server's values are written, so a key the server omits is
					// left at 0.
					AppHub.playerStorage.Inventory.Clear();

					foreach (string key in AppHub.playerStorage.Inventory.Storage.Keys)
					{
						AppHub.playerStorage.Inventory.SetItem(InventoryType.StringToType(key), 0, false);
					}

					foreach (string key in response.items.Keys)
					{
						AppHub.playerStorage.Inventory.SetItem(InventoryType.StringToType(key), response.items[key], false);
					}
					
					AppHub.eventDispatcher.Dispatch(LoadingEvents.LOADING_PART_COMPLETED, this);
					Complete();
				}
				// Sent for every successful response, including intermediate upload slots, after
				// the branch above has run.
				AppHub.eventDispatcher.Dispatch(PlayerStorageEvents.SYNC_INVENTORY_SUCCESS);
			}
			else
			{
				// Only the instance that started the upload clears the shared flag, so a failed
				// fetch does not unblock another instance's upload.
				if (_isUploading)
				{
					_isUploading = false;
					_isSendingBankrollUpdates = false;
				}
				AppHub.eventDispatcher.Dispatch(PlayerStorageEvents.SYNC_INVENTORY_ERROR);
				AppHub.eventDispatcher.Dispatch(GameServerEvents.ERROR, response);
				Complete();
			}
		}
	}
}
