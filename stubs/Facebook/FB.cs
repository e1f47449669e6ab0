// Stand-in for the Facebook SDK's FB entry point (sign-in service): Init succeeds, nobody is
// logged in, every login and app request ends cancelled and Graph API calls answer "not logged
// in". A test may put a user on the device with StandInLogIn; logins then succeed with that user.
// For a typed run the setting FACEBOOK_STANDIN_USER ("id;name;friendId,friendId") names the user
// whom a login signs in (the token is the id), with those friends.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Facebook.Unity
{
    public static class FB
    {
        public const string UserVariable = "FACEBOOK_STANDIN_USER";

        private static string s_UserId, s_Token, s_Name;
        private static string[] s_Friends = new string[0];

        public static bool IsInitialized { get; private set; }

        public static bool IsLoggedIn { get { return AccessToken.CurrentAccessToken != null; } }

        /// <summary>For tests only: a user signed in on the device, whom logins and Graph calls answer for.</summary>
        public static void StandInLogIn(string userId, string token, string name, params string[] friendIds)
        {
            s_Friends = friendIds;
            s_UserId = userId;
            s_Token = token;
            s_Name = name;
            AccessToken.CurrentAccessToken = new AccessToken(token, userId, new List<string>());
        }

        /// <summary>For tests only: back to the start, not initialized and nobody on the device.</summary>
        public static void StandInReset()
        {
            s_UserId = s_Token = s_Name = null;
            s_Friends = new string[0];
            AccessToken.CurrentAccessToken = null;
            IsInitialized = false;
        }

        public static void Init(InitDelegate onInitComplete)
        {
            Debug.Log("FB.Init");
            IsInitialized = true;
            onInitComplete?.Invoke();
        }

        public static void ActivateApp()
        {
            Debug.Log("FB.ActivateApp");
        }

        public static void LogInWithReadPermissions(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback)
        {
            Debug.Log("FB.LogInWithReadPermissions " + string.Join(",", permissions ?? new string[0]));
            LogIn(permissions, callback);
        }

        public static void LogInWithPublishPermissions(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback)
        {
            Debug.Log("FB.LogInWithPublishPermissions " + string.Join(",", permissions ?? new string[0]));
            LogIn(permissions, callback);
        }

        private static void LogIn(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback)
        {
            StandInResult result;
            string[] setting = (System.Environment.GetEnvironmentVariable(UserVariable) ?? "").Split(';');
            if (s_UserId == null && setting[0].Length > 0)
            {
                s_UserId = s_Token = setting[0];
                s_Name = setting.Length > 1 ? setting[1] : "";
                s_Friends = setting.Length > 2 ? setting[2].Split(',', System.StringSplitOptions.RemoveEmptyEntries) : new string[0];
            }
            if (s_UserId == null)
            {
                result = StandInResult.CancelledWith("{\"cancelled\":true}");
            }
            else
            {
                IEnumerable<string> granted = AccessToken.CurrentAccessToken?.Permissions ?? new string[0];
                AccessToken.CurrentAccessToken = new AccessToken(s_Token, s_UserId, granted.Union(permissions ?? new string[0]).ToList());
                string raw = TinyJSON.JSON.Dump(new Dictionary<string, string> { { "user_id", s_UserId }, { "access_token", s_Token } });
                result = new StandInResult { RawResult = raw, AccessToken = AccessToken.CurrentAccessToken };
            }
            callback?.Invoke(result);
        }

        public static void LogOut()
        {
            Debug.Log("FB.LogOut");
            AccessToken.CurrentAccessToken = null;
        }

        /// <summary>
        /// Logged in, "/me" (or the user's id) answers id and name, "/me/friends" the friends' ids,
        /// a picture answers an error (there is none), other reads an empty "data" list and writes success.
        /// </summary>
        public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback, IDictionary<string, string> formData)
        {
            // Only the path is logged: the query may carry an access token.
            string path = query.Split('?')[0];
            Debug.Log("FB.API " + method + " " + path);
            var result = new StandInResult();
            if (!IsLoggedIn)
            {
                result.Error = "not logged in";
            }
            else if (method != HttpMethod.GET)
            {
                result.RawResult = "{\"success\":true}";
            }
            else if (path == "/me" || path == "/" + s_UserId)
            {
                string name = s_Name ?? "";
                int space = name.IndexOf(' ');
                string first = space < 0 ? name : name.Substring(0, space);
                string last = space < 0 ? "" : name.Substring(space + 1);
                result.RawResult = TinyJSON.JSON.Dump(new Dictionary<string, string> { { "id", s_UserId }, { "name", name }, { "first_name", first }, { "last_name", last } });
            }
            else if (path == "/me/friends")
            {
                result.RawResult = TinyJSON.JSON.Dump(new Dictionary<string, object> { { "data", s_Friends.Select(id => new Dictionary<string, string> { { "id", id } }).ToList() } });
            }
            else if (path.EndsWith("/picture"))
            {
                result.Error = "no picture";
            }
            else
            {
                result.RawResult = "{\"data\":[]}";
            }
            callback?.Invoke(result);
        }

        /// <summary>The request dialog is always closed without sending: the result is cancelled.</summary>
        public static void AppRequest(string message, IEnumerable<string> to, IEnumerable<object> filters, IEnumerable<string> excludeIds, int? maxRecipients, string data, string title, FacebookDelegate<IAppRequestResult> callback)
        {
            Debug.Log("FB.AppRequest " + message);
            callback?.Invoke(StandInResult.CancelledWith("null"));
        }

        public static void AppRequest(string message, OGActionType actionType, string objectId, IEnumerable<string> to, string data, string title, FacebookDelegate<IAppRequestResult> callback)
        {
            Debug.Log("FB.AppRequest " + actionType + " " + message);
            callback?.Invoke(StandInResult.CancelledWith("null"));
        }

        public static void LogAppEvent(string logEvent, float? valueToSum, Dictionary<string, object> parameters)
        {
            Debug.Log("FB.LogAppEvent " + logEvent + (valueToSum.HasValue ? " " + valueToSum.Value : ""));
        }

        /// <summary>
        /// One result for every call. A cancelled login still answers a JSON object (its reader
        /// looks up keys in it); a cancelled request answers JSON null, which its reader takes as
        /// a dialog closed without sending.
        /// </summary>
        private sealed class StandInResult : ILoginResult, IGraphResult, IAppRequestResult
        {
            public string Error { get; set; }
            public IDictionary<string, object> ResultDictionary { get { return null; } }
            public string RawResult { get; set; }
            public bool Cancelled { get; set; }
            public AccessToken AccessToken { get; set; }
            public IList<object> ResultList { get { return null; } }
            public string RequestID { get { return null; } }
            public IEnumerable<string> To { get { return null; } }

            public static StandInResult CancelledWith(string raw)
            {
                return new StandInResult { RawResult = raw, Cancelled = true };
            }
        }
    }
}
