/*
 * Single Facebook event value, LOGIN_AND_SHARE, which is also the zero default.
 */
namespace Jalnodor.Squash.Game
{
	public enum SquashFacebookEvents
	{
		LOGIN_AND_SHARE
	}
}
