/*
 * Single-value enum; SET is 0, so any default value equals SET.
 */
namespace Jalnodor.Squash.Game
{
	public enum SetPlayerPortrait
	{
		SET
	}
}
