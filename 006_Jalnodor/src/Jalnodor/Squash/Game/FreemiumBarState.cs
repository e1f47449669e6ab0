/*
 * Freemium bar placement on or off screen; TOTAL is 2, the state count.
 */
namespace Jalnodor.Squash.Game
{
	public enum FreemiumBarState
    {
        ON_SCREEN,
        OFF_SCREEN,

        TOTAL
    }
}
