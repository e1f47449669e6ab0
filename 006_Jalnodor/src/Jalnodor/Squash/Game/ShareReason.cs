/*
 * Reasons for sharing; NONE is 0, so a default value means no reason.
 */
namespace Jalnodor.Squash.Game
{
	public enum ShareReason
	{
		NONE,

		LEVEL_UP,
		WON_A_TOURNAMENT,
		PERSONAL_GOAL,
		DISPUTE_APPROVED,
		GAME_COMPLETION_REWARD
	}
}
