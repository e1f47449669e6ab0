/*
 * Game server events: errors, player profile fetch, and server time success or failure.
 */
namespace Jalnodor.Squash.Services.GameServer
{
	public enum GameServerEvents
	{
		ERROR,
		GET_PLAYER_PROFILE,
		GET_PLAYER_PROFILE_COMPLETE,

		GET_SERVER_TIME,
		GET_SERVER_TIME_SUCCESS,
		GET_SERVER_TIME_FAILED
	}
}
