/*
 * Parameterless callback type declared for the view manager's display queue.
 */
namespace Jalnodor.Squash.Services.ViewManager
{
	public delegate void DisplayQueueDelegate();
}
