/*
 * Base for custom endpoints: it prefixes each endpoint path; e.g. with game key K, "scores"
 * becomes "/custom/K/scores".
 */
using Jalnodor.GameServer.Requests;
using Jalnodor.GameServer.Enums;
using Jalnodor.GameServer.Services;

namespace Jalnodor.Squash.Services.GameServer.Requests
{
	public class AbstractCustomSquashRequest : AbstractGameServerRequest
	{
		public AbstractCustomSquashRequest(string endPointUrl, RequestType type) : base("/custom/" + GameServerService.GetGameKey() + "/" + endPointUrl, type)
		{
		}
	}
}
