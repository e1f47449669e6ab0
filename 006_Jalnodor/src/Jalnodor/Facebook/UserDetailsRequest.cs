/*
 * GET request for one user, by id or "me"; the base constructor turns the requested fields into
 * "?fields=...".
 */
using Facebook.Unity;

namespace Jalnodor.Facebook
{
    internal class UserDetailsRequest : AbstractFacebookAPIRequest
    {
        public UserDetailsRequest(string userId, string[] fields) : base(string.Format("/{0}", userId), HttpMethod.GET, fields)
        {

        }
    }
}
