/*
 * Messaging event for refreshed messages; MESSAGES_REFRESHED is its one value.
 */
namespace Jalnodor.Squash.Game
{
	public enum MessagingEvents
	{
		MESSAGES_REFRESHED
	}
}
