/*
 * Builds a DELETE request for a single app request id.
 */
using System;
using Facebook.Unity;

namespace Jalnodor.Facebook
{
    internal class DeleteUserRequestRequest : AbstractFacebookAPIRequest
    {
        public DeleteUserRequestRequest(string requestId, string accessToken) : base("/{0}?access_token={1}", HttpMethod.DELETE, null, null)
        {
            // The placeholders are replaced as plain text; for example, id 123 and token abc give
            // "/123?access_token=abc".
            endPoint = endPoint.Replace("{0}", requestId);
            endPoint = endPoint.Replace("{1}", accessToken);
        }
    }
}
