/*
 * Welcome flow event enum with one value, PREPARE, also the zero default.
 */
namespace Jalnodor.Squash.Game
{
	public enum PrepareWelcomeFlowEvents
	{
		PREPARE
	}
}
