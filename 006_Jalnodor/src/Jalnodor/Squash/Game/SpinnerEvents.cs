/*
 * Spinner events: show it, hide it, and hide its background.
 */
namespace Jalnodor.Squash.Game
{
	public enum SpinnerEvents
	{
		SHOW,
		HIDE,
		HIDE_BACKGROUND
	}
}
