/*
 * Holds retry delays, which start as five increasing values from 1 to 8.
 */
namespace Jalnodor.Squash.Configurations
{
	public class ErrorConfig
	{
		public float[] retryWaitTimes;

		public ErrorConfig()
		{
			retryWaitTimes = new float[] {1.0f, 2.0f, 3.0f, 5.0f, 8.0f};
		}
	}
}
