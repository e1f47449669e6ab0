/*
 * Internal error view event; CLOSED is 0, so a default value reads as CLOSED.
 */
namespace Jalnodor.Squash.Game
{
	internal enum ErrorViewEvents
	{
		CLOSED
	}
}
