/*
 * GET request for the logged-in user's granted permissions, with no field list and no form data.
 */
using Facebook.Unity;

namespace Jalnodor.Facebook
{
    internal class UserPermissionsRequest : AbstractFacebookAPIRequest
    {
        public UserPermissionsRequest() : base("/me/permissions", HttpMethod.GET, null)
        {

        }
    }
}
