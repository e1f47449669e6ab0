/*
 * Loading steps numbered 0 to 3; MAX is 4, the step count.
 */
namespace Jalnodor.Squash.Game
{
	public enum LoadingProgressSteps
	{
		BASE_CLIENT_INIT,
		BELTEZA_DOWNLOAD,
		BASE_LOGIN,
		SYNC_PLAYER_INFO,

		MAX
	}
}
