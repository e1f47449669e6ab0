/*
 * Timer lifecycle: waiting, active, then elapsed; WAITING is the zero default.
 */
namespace Jalnodor.Squash.Game
{
    public enum TimerState
	{
		WAITING,
		ACTIVE,
		ELAPSED
	}
}
