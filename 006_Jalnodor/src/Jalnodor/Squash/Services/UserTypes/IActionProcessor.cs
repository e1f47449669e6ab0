/*
 * Looks up a named action's value as a float, int or bool.
 */
namespace Jalnodor.Squash.Services.UserTypes
{
	public interface IActionProcessor
	{
		float GetFloatAction(string actionName);
		int GetIntAction(string actionName);
		bool GetBoolAction(string actionName);
	}
}
