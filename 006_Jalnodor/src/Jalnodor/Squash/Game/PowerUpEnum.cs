/*
 * Power-up kinds, and their states from disabled through available, active, used.
 */
namespace Jalnodor.Squash.Game
{
	public enum PowerUpEnum
	{
		HINT,
		IDEA,
		HELP,

		TIME,
		DOUBLE_TIME
	}

	public enum PowerUpStateEnum
	{
		DISABLED,
		AVAILABLE,
		ACTIVE,
		USED
	}
}
