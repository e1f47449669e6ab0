/*
 * App-wide event names for minimizing and resuming, forced updates, session timeouts and Android
 * back.
 */
namespace Jalnodor.Squash.Game
{
	public enum BaseEvents
	{
		ON_MINIMIZE,
		ON_RESUME,
		ON_RESUME_COMPLETE,

		ON_FORCE_UPDATE_CHECK,
		FORCE_UPDATE_NEEDED,

		SESSION_TIMEOUT,
		SESSION_RESUME,
		FORCE_SESSION_TIMEOUT,

		ANDROID_BACK_BUTTON_PRESSED
	}
}
