/*
 * Results screen events for showing the dispute dialog and finishing a dispute.
 */
namespace Jalnodor.Squash.Game
{
	public enum ResultsEvents
	{
		SHOW_DISPUTE_DIALOG,
		DISPUTE_COMPLETE
	}
}
