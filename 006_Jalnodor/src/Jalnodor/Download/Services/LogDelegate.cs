/*
 * Callback taking one log message string for download services.
 */
namespace Jalnodor.Download.Services
{
	public delegate void LogDelegate(string message);
}
