/*
 * Whether an item is available, locked, or not shown at all.
 */
namespace Jalnodor.Squash.Game
{
	public enum LockState
    {
        STATE_AVAILABLE,
        STATE_LOCKED,
        STATE_INVISIBLE
    }
}
