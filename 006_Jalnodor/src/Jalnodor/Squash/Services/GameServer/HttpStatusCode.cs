/*
 * Holds the HTTP status code 200, used as the no-error default.
 */
namespace Jalnodor.Squash.Services.GameServer
{
	public class HttpStatusCode
	{
		public const int OK = 200;
	}
}
