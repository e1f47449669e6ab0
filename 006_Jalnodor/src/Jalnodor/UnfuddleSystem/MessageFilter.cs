/*
 * Log message categories: NONE first, then log, warning, error, success, special.
 */
namespace Jalnodor.UnfuddleSystem
{
	public enum MessageFilter
	{
		NONE,
		LOG,
		WARNING,
		ERROR,
		SUCCESS,
		SPECIAL
	}
}
