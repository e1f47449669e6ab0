/*
 * Immutable pair of user id and token that GameServerService stores after a successful login and
 * reads for request bodies and URLs.
 */
namespace Jalnodor.GameServer.Services
{
	public class GameServerSession
    {
        public GameServerSession(string gsUserId, string gsUserToken)
        {
            this.userId = gsUserId;
            this.userToken = gsUserToken;
        }

        public string userId
        {
            get;
            private set;
        }

        public string userToken
        {
            get;
            private set;
        }
    }
}
