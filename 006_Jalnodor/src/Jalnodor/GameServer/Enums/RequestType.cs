/*
 * The two HTTP verbs a game server request may use, GET being zero.
 */
namespace Jalnodor.GameServer.Enums
{
	public enum RequestType
	{
		GET,
		POST
	}
}
