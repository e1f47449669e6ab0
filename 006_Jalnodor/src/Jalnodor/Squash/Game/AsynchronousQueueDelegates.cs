/*
 * Queue item completion callback; errorData is optional and defaults to null when omitted.
 */
namespace Jalnodor.Squash.Game
{
	public delegate void AsynchronousQueueItemComplete(
		bool success,
		object errorData = null
	);
}
