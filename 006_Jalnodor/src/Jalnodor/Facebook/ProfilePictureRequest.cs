/*
 * GET request for a user's picture at a given size; for example, user "me" at 100 by 50 gives
 * "/me/picture?redirect=false&width=100&height=50".
 */
using System;
using Facebook.Unity;

namespace Jalnodor.Facebook
{
    internal class ProfilePictureRequest : AbstractFacebookAPIRequest
    {
        public ProfilePictureRequest(string userId, int width, int height) : base(string.Format("/{0}/picture?redirect=false", userId), HttpMethod.GET, null)
        {
            // The query already starts with redirect=false, so the size parameters are joined with
            // "&".
            endPoint = endPoint + "&width={width}&height={height}";
            endPoint = endPoint.Replace("{width}", width.ToString());
            endPoint = endPoint.Replace("{height}", height.ToString());
        }
    }
}
