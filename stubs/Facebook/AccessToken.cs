// Stand-in for the Facebook SDK's AccessToken: the token of the signed-in user, or none.
using System.Collections.Generic;

namespace Facebook.Unity
{
    public class AccessToken
    {
        internal AccessToken(string tokenString, string userId, IEnumerable<string> permissions)
        {
            TokenString = tokenString;
            UserId = userId;
            Permissions = permissions;
        }

        /// <summary>Null while nobody is logged in.</summary>
        public static AccessToken CurrentAccessToken { get; internal set; }

        public string TokenString { get; private set; }

        public string UserId { get; private set; }

        public IEnumerable<string> Permissions { get; private set; }
    }
}
