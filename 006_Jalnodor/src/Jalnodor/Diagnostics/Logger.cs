using UnityEngine;

namespace Jalnodor.Diagnostics
{
	/// <summary>
	/// Logging by severity; a critical message goes to the error log.
	/// </summary>
	public static class Logger
	{
		public static void Critical(string message)
		{
			Debug.LogError(message);
		}
	}
}
