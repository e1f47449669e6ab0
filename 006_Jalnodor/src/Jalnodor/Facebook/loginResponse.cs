/*
 * Login outcome, either parsed from the SDK result's user_id and access_token or filled directly
 * by SetLoginInformation when FacebookService reuses an existing session.
 */
using Facebook.Unity;
using TinyJSON;

namespace Jalnodor.Facebook
{
    public class LoginResponse : AbstractFacebookResponse
    {
        public bool isLoggedIn { get; private set; }

        public string userId { get; private set; }

        public string accessToken { get; private set; }

        public override void HandleResponse()
        {
            userId = jsonData.ContainsKey("user_id") ? jsonData["user_id"].ToString() : string.Empty;
            accessToken = jsonData.ContainsKey("access_token") ? jsonData["access_token"].ToString() : string.Empty;

            // Counts as logged in only when both values are non-empty.
            isLoggedIn = !string.IsNullOrEmpty(userId) && !string.IsNullOrEmpty(accessToken) ? true : false;
        }

        /// <summary>
        /// Marks success without any parsed JSON, so jsonData stays null on this path.
        /// </summary>
        public void SetLoginInformation(string userId, string accessToken)
        {
            success = true;
            isLoggedIn = true;
            this.userId = userId;
            this.accessToken = accessToken;
        }
    }
}
