/*
 * Player storage events for syncing inventory, experience, statistics and profile, level gains,
 * profile updates and avatar refresh.
 */
namespace Jalnodor.Squash.Game
{
	public enum PlayerStorageEvents
	{
		SYNC_INVENTORY,
		SYNC_EXPERIENCE,
		SYNC_INVENTORY_SUCCESS,
		SYNC_INVENTORY_ERROR,
		SYNC_STATISTICS,
		SYNC_PROFILE,
		SYNC_ALL,
		SYNC_ALL_COMPLETE,
		LEVELS_GAINED,
		USER_PROFILE_UPDATE_SUCCESS,
		TEMP_LEVEL,
		TEMP_LEVEL_COMPETE,
		REFRESH_AVATARS
	}
}
