/*
 * Whether a button is on or off screen; MAX is 2, the state count.
 */
namespace Jalnodor.Squash.Game
{
	public enum ButtonVisualState
    {
        ON_SCREEN,
        OFF_SCREEN,
        MAX
    }
}
