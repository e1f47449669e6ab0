/*
 * Internal event names for requesting scores, their completion, and scoring completion.
 */
namespace Jalnodor.Squash.Game
{
	internal enum AnswerEvents
	{
		GET_SCORES,
		GET_SCORES_COMPLETE,
		SCORING_COMPLETE
	}
}
