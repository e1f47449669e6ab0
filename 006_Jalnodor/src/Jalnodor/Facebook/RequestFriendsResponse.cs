/*
 * Response whose HandleResponse reads nothing from the reply.
 */
using TinyJSON;

namespace Jalnodor.Facebook {
    public class RequestFriendsResponse : AbstractFacebookResponse {

        public RequestFriendsResponse() {}
        
        public override void HandleResponse() {
        }
    }
}
