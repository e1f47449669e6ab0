/*
 * Callbacks for typed game server responses, limited to AbstractGameServerResponse, and for plain
 * log messages.
 */
using Jalnodor.GameServer.Responses;

namespace Jalnodor.GameServer.Services
{
	public delegate void GameServerResponse<TResponse>(TResponse response)
		where TResponse : AbstractGameServerResponse;

	public delegate void LogDelegate(string message);
}
