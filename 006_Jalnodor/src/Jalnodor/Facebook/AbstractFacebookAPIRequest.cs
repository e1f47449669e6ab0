/*
 * Base for Graph API request descriptions: each subclass supplies a path, an HTTP method, an
 * optional field list and optional form data, which FacebookService.ApiRequest passes to FB.API.
 */
using System.Collections.Generic;
using Facebook.Unity;

namespace Jalnodor.Facebook
{
    internal abstract class AbstractFacebookAPIRequest
    {
        public AbstractFacebookAPIRequest(string endPoint, HttpMethod method, string[] fields, Dictionary<string, string> formData = null)
        {
            this.endPoint = endPoint;
            this.method = method;
            this.formData = formData;
            // Fields are joined into a query string; for example, path "/me" with fields id and
            // name gives "/me?fields=id,name".
            if (fields != null && fields.Length > 0)
            {
                this.endPoint += string.Format("?fields={0}",(string.Join(",", fields)));
            }
        }

        /// <summary>
        /// Subclasses may rewrite the path after the base constructor runs, as the placeholder
        /// substitutions do.
        /// </summary>
        public string endPoint { get; protected set; }

        public HttpMethod method { get; private set; }

        public Dictionary<string, string> formData { get; private set; }
    }
}
