/*
 * Cyclic scroll item contract with one method, Copy, taking another item.
 */
namespace Jalnodor.Squash.Services.Widgets
{
	public interface CyclicScrollItem
	{
		void Copy(CyclicScrollItem item);
	}
}
