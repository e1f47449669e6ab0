/*
 * Handles one field of a parsed TinyJSON response, given the object and key.
 */
using TinyJSON;

namespace Jalnodor.Facebook
{
	public interface IFieldHandler
	{
		void HandleResponse(ProxyObject jsonData, string jsonKey);
	}
}
