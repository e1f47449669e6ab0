/*
 * GET request for the current user's app requests, with the access token substituted into the
 * query string.
 */
using System;
using Facebook.Unity;

namespace Jalnodor.Facebook
{
    internal class GetUserRequestsRequest : AbstractFacebookAPIRequest
    {
        public GetUserRequestsRequest(string accessToken) : base("/me/apprequests?access_token={1}", HttpMethod.GET, null, null)
        {
            endPoint = endPoint.Replace("{1}", accessToken);
        }
    }
}
