/*
 * Builds a POST to the Facebook connected-accounts endpoint, sending the access token under the
 * key "token".
 */
using Jalnodor.GameServer.Enums;

namespace Jalnodor.GameServer.Requests
{
	public class ConnectedAccountsFacebookRequest : AbstractGameServerRequest
	{
		public ConnectedAccountsFacebookRequest(string accessToken) : base("/users/connected_accounts/facebook", RequestType.POST)
		{
			AddPostData("token", accessToken);
		}
	}
}
