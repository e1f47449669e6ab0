/*
 * POST request to a caller-supplied path that carries the caller's form data unchanged; no field
 * list is added.
 */
using System.Collections.Generic;
using Facebook.Unity;

namespace Jalnodor.Facebook
{
    internal class OpenGraphShareRequest : AbstractFacebookAPIRequest
    {
        public OpenGraphShareRequest(string url, Dictionary<string, string> formData) : base(url, HttpMethod.POST, null, formData)
        {

        }
    }
}
