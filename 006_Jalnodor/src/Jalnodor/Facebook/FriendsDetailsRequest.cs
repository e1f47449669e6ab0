/*
 * GET request for the logged-in user's friends, with the requested field list appended as a fields
 * query.
 */
using Facebook.Unity;

namespace Jalnodor.Facebook
{
    internal class FriendsDetailsRequest : AbstractFacebookAPIRequest
    {
        public FriendsDetailsRequest(string[] fields) : base("/me/friends", HttpMethod.GET, fields)
        {
        }
    }
}
