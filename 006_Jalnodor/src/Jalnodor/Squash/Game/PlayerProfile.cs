/*
 * Holds the player's profile data and syncs it with the game server's bulk storage under the
 * "playerProfile" key. Both calls finish through callbacks: success raises syncComplete, and
 * failure dispatches a game-server error event that carries the response.
 */
using Jalnodor.FileSystem.Services;
using Jalnodor.GameServer.Responses;
using Jalnodor.GameServer.Services;
using Jalnodor.Libraries.Magic.MoreFunAdAPI;
using Jalnodor.Squash.Services.GameServer;

//Jalnodor/Downloads/PlayerProfile.cs
namespace Jalnodor.Squash.Game
{
	public class PlayerProfile
	{
		public const string FACEBOOK_PORTRAIT_KEY = "FacebookPortrait";

		public PlayerProfileData data = new PlayerProfileData();

		public delegate void SyncCompleteDelegate();
		/// <summary>
		/// Raised after every successful load and save, not only the first.
		/// </summary>
		public event SyncCompleteDelegate syncComplete;

		public void LoadBulkStorage()
		{
			GameServerService.GetBulkStorage("playerProfile", BulkStorageLoadCallback);
		}

		public void SaveBulkStorage()
		{
			GameServerService.PostBulkStorage("playerProfile", data, BulkStorageSaveCallback);
		}

		public void BulkStorageSaveCallback(BulkStorageResponse response)
		{
			if (response.success)
			{
				if (syncComplete != null)
				{
					syncComplete();
				}
			}
			else
			{
				AppHub.eventDispatcher.Dispatch(Jalnodor.Squash.Services.GameServer.GameServerEvents.ERROR, response);
			}
		}

		public void BulkStorageLoadCallback(BulkStorageResponse response)
		{
			if (response.success)
			{
				if (response.storageData != null)
				{
					// A successful load with no stored data keeps the current data, such as a new
					// profile's defaults, and still raises syncComplete.
					data = response.storageData.Make<PlayerProfileData>();
				}

				if (syncComplete != null)
				{
					syncComplete();
				}
			}
			else
			{
				AppHub.eventDispatcher.Dispatch(Jalnodor.Squash.Services.GameServer.GameServerEvents.ERROR, response);
			}
		}
		
		public bool HasPurchasedDisabledAds()
		{
			return data.diableAdsPurchased;
		}
	}
}
