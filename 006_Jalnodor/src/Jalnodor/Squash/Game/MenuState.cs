/*
 * Menu lifecycle: initializing, transitioning in, in view, transitioning out, out of view.
 */
namespace Jalnodor.Squash.Game
{
	public enum MenuState
	{
		INIT,
		TRANS_IN_VIEW,
		IN_VIEW,
		TRANS_OUT_VIEW,
		OUT_VIEW
	}
}
