/*
 * Wraps the Facebook Unity SDK. GraphAPIFields is a static registry that maps Graph field names to
 * handler types, and FacebookService initializes the SDK, logs in, and sends Graph API and
 * app-request calls. Each SDK result goes through ResponseHandler, which logs it and builds the
 * requested AbstractFacebookResponse subclass; that object parses itself before the caller's
 * callback receives it. The FacebookService constructor fills the field registry, so
 * FriendsAPIResponse turns fields into handlers only after a service has been constructed. The
 * last login scope is saved in PlayerPrefs so that a later session can skip a repeated
 * read-permission login.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Facebook.Unity;

namespace Jalnodor.Facebook
{
    public static class GraphAPIFields
    {
        public const string ID = "id";
        public const string NAME = "name";
        public const string FIRST_NAME = "first_name";
        public const string LAST_NAME = "last_name";
        public const string GENDER = "gender";
        public const string EMAIL = "email";
        public const string INSTALLED = "installed";
        public const string LOCALE = "locale";

        /// <summary>
        /// Stays null until the first AddFieldHandler call.
        /// </summary>
        private static IDictionary<string, Type> _FIELD_PARSING { get; set; }

        /// <summary>
        /// Registering a field again replaces its handler type instead of throwing, so constructing
        /// FacebookService more than once simply re-registers the same entries.
        /// </summary>
        public static void AddFieldHandler<THandlerType>(string graphAPIField) where THandlerType : IFieldHandler
        {
            if (_FIELD_PARSING == null)
            {
                _FIELD_PARSING = new Dictionary<string, Type>();
            }
            else if (_FIELD_PARSING.ContainsKey(graphAPIField))
            {
                _FIELD_PARSING.Remove(graphAPIField);
            }

            _FIELD_PARSING.Add(graphAPIField, typeof(THandlerType));
        }

        public static bool ContainsFieldHandler(string graphAPIField)
        {
            return _FIELD_PARSING.ContainsKey(graphAPIField);
        }

        /// <summary>
        /// Uses the indexer, so a field with no registered handler throws KeyNotFoundException;
        /// callers check ContainsFieldHandler first.
        /// </summary>
        public static Type GetFieldHandler(string graphAPIField)
        {
            return _FIELD_PARSING[graphAPIField];
        }
    }

    public class FacebookService
    {
        /// <summary>
        /// Receives the message plus the name of the reporting system, which this class always
        /// passes as "FacebookService".
        /// </summary>
        public delegate void LogDelegate(string message, string systemName = "");
        /// <summary>
        /// Static, so delegates set through any instance apply to every instance; while they are
        /// null, logging does nothing.
        /// </summary>
        private static LogDelegate _LOG;
        private static LogDelegate _LOG_ERROR;
        /// <summary>
        /// Comma-joined permission list from the last saved login, restored from PlayerPrefs in the
        /// constructor and compared in Login to decide whether the SDK call can be skipped.
        /// </summary>
        private string _previousScope = string.Empty;
        private readonly string _PERMISSION_PREFS_KEY = "fb_scope";

        public FacebookService()
        {
            GraphAPIFields.AddFieldHandler<IdField>(GraphAPIFields.ID);
            GraphAPIFields.AddFieldHandler<NameField>(GraphAPIFields.NAME);
            GraphAPIFields.AddFieldHandler<FirstNameField>(GraphAPIFields.FIRST_NAME);
            GraphAPIFields.AddFieldHandler<LastNameField>(GraphAPIFields.LAST_NAME);
            GraphAPIFields.AddFieldHandler<GenderField>(GraphAPIFields.GENDER);
            GraphAPIFields.AddFieldHandler<EmailField>(GraphAPIFields.EMAIL);
            GraphAPIFields.AddFieldHandler<InstalledField>(GraphAPIFields.INSTALLED);
            GraphAPIFields.AddFieldHandler<LocaleField>(GraphAPIFields.LOCALE);
            // PlayerPrefs.GetString returns an empty string when the key was never written, which
            // matches a null or empty permission list.
            _previousScope = PlayerPrefs.GetString(_PERMISSION_PREFS_KEY);
        }

        /// <summary>
        /// Reports false until the SDK has been initialized, without querying the login state.
        /// </summary>
        public bool isLoggedIn
        {
            get
            {
                if (FB.IsInitialized)
                {
                    return FB.IsLoggedIn;
                }
                return false;
            }
        }

        /// <summary>
        /// Returns an empty string, not null, when not logged in; userId follows the same rule.
        /// </summary>
        public string accessToken
        {
            get
            {
                if (isLoggedIn)
                {
                    return AccessToken.CurrentAccessToken.TokenString;
                }
                return string.Empty;
            }
        }

        public string userId
        {
            get
            {
                if (isLoggedIn)
                {
                    return AccessToken.CurrentAccessToken.UserId;
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Logs the raw result, except login results, which are masked as "&lt;login result&gt;".
        /// It then always builds a fresh TResponse and lets it parse itself, so callers get an
        /// object even on error, with success false.
        /// </summary>
        private TResponse ResponseHandler<TResponse>(IResult result) where TResponse : AbstractFacebookResponse, new()
        {
            if (string.IsNullOrEmpty(result.Error))
            {
                LogMessage("Response: " + (result is ILoginResult ? "<login result>" : result.RawResult));
            }
            else
            {
                LogError("Response: " + result.Error);
            }

            TResponse output = new TResponse();
            output.ParseResponse(result);

            return output;
        }

        /// <summary>
        /// Runs the callback once the SDK is ready. If the SDK is not yet initialized, this happens
        /// inside FB.Init's completion, which also calls FB.ActivateApp; otherwise the callback
        /// runs immediately, before Initialize returns.
        /// </summary>
        public void Initialize(FacebookInitialized callback)
        {
            if (!FB.IsInitialized)
            {
                FB.Init(() => 
                {
                    LogMessage("Initialized");
                    FB.ActivateApp();
                    if (callback != null)
                    {
                        callback();
                    }
                });
            }
            else
            {
                if (callback != null)
                {
                    callback();
                }
            }
        }

        /// <summary>
        /// Public entry point that makes sure the SDK is initialized before the generic login runs.
        /// </summary>
        public void Login(FacebookResponseHandler<LoginResponse> callback, bool loginWithPublishPermissions, params string[] permissions)
        {
            Initialize(() =>
            {
                Login<LoginResponse>(callback, loginWithPublishPermissions, permissions);
            });
        }

        private void Login<TResponse>(FacebookResponseHandler<LoginResponse> callback, bool loginWithPublishPermissions, string[] permissions) where TResponse : LoginResponse, new()
        {
            // Permissions are compared as a single string, so the same set in a different order,
            // such as "email,public_profile" against "public_profile,email", counts as a new
            // scope.
            string joinedPermissions = permissions != null ? string.Join(",", permissions) : string.Empty;

			// Short cut: a read-only login with an unchanged scope and a current session returns a
			// synthetic successful LoginResponse without calling the SDK. Publish logins always go
			// to the SDK.
			if (!loginWithPublishPermissions && (this._previousScope == joinedPermissions) && isLoggedIn && !string.IsNullOrEmpty(userId) && !string.IsNullOrEmpty(accessToken)) {
				LogMessage("Already logged in, permissions: " + joinedPermissions);
				TResponse output = new TResponse();
				output.SetLoginInformation(userId, accessToken);
				callback(output);
				return;
			}

			if (loginWithPublishPermissions)
			{
				LogMessage("Logging in with publishing permissions: " + joinedPermissions);
				FB.LogInWithPublishPermissions(permissions, (ILoginResult result) => 
				{
					// For publish permissions the scope is saved whatever the outcome, including
					// cancel or error, unlike the read path below.
					_previousScope = joinedPermissions;
					PlayerPrefs.SetString(_PERMISSION_PREFS_KEY, _previousScope);
					callback(ResponseHandler<TResponse>(result));
				});
			}
			else
			{
				LogMessage("Logging in with read permissions: " + joinedPermissions);
				FB.LogInWithReadPermissions(permissions, (ILoginResult result) => 
				{
					// Only a completed, error-free read login updates the saved scope, so a cancel
					// keeps the previous scope.
					if (!result.Cancelled && string.IsNullOrEmpty(result.Error))
					{
						_previousScope = joinedPermissions;
						PlayerPrefs.SetString(_PERMISSION_PREFS_KEY, _previousScope);
					}
					callback(ResponseHandler<TResponse>(result));
				});
			}
        }

        /// <summary>
        /// Does nothing when the SDK is not initialized or no user is logged in.
        /// </summary>
        public void Logout()
        {
			if (isLoggedIn)
            {
                FB.LogOut();
            }
        }

        public void GetUserPermissions(FacebookResponseHandler<UserPermissionsResponse> callback)
        {
            ApiRequest<UserPermissionsResponse>(new UserPermissionsRequest(), callback);
        }

        /// <summary>
        /// "me" targets the logged-in user; GetFriendDetails sends the same request with an
        /// explicit id.
        /// </summary>
        public void GetUserDetails(FacebookResponseHandler<UserAPIResponse> callback, params string[] fields)
        {
            ApiRequest<UserAPIResponse>(new UserDetailsRequest("me", fields), callback);
        }

        public void GetFriendDetails(string friendId, FacebookResponseHandler<UserAPIResponse> callback, params string[] fields)
        {
            ApiRequest<UserAPIResponse>(new UserDetailsRequest(friendId, fields), callback);
        }

        public void GetFriends(FacebookResponseHandler<FriendsAPIResponse> callback, params string[] fields)
        {
            ApiRequest<FriendsAPIResponse>(new FriendsDetailsRequest(fields), callback);
        }

        public void GetUserPicture(int width, int height, FacebookResponseHandler<ProfilePictureResponse> callback)
        {
            ApiRequest<ProfilePictureResponse>(new ProfilePictureRequest("me", width, height), callback);
        }

        public void GetFriendPicture(string friendId, int width, int height, FacebookResponseHandler<ProfilePictureResponse> callback)
        {
            ApiRequest<ProfilePictureResponse>(new ProfilePictureRequest(friendId, width, height), callback);
        }

        public void OpenGraphShare(string url, Dictionary<string,string> formData, FacebookResponseHandler<OpenGraphShareResponse> callback)
        {
            ApiRequest<OpenGraphShareResponse>(new OpenGraphShareRequest(url, formData), callback);
        }

        /// <summary>
        /// Common path for Graph calls: it logs the endpoint with any access token hidden, passes
        /// the path, method and form data to FB.API, and routes the result through ResponseHandler
        /// to the callback.
        /// </summary>
        private void ApiRequest<TResponse>(AbstractFacebookAPIRequest request, FacebookResponseHandler<TResponse> callback) where TResponse : AbstractFacebookResponse, new()
        {
            LogMessage(string.Format("Send Request: {0}\nHttp Method: {1}", RedactAccessToken(request.endPoint), request.method));
            FB.API(request.endPoint, request.method, (IGraphResult result) => 
            {
                callback(ResponseHandler<TResponse>(result));
            }, request.formData);
        }

        /// <summary>
        /// Cuts everything after "access_token="; for example,
        /// "/me/apprequests?access_token=abc&amp;x=1" becomes
        /// "/me/apprequests?access_token=&lt;redacted&gt;", so parameters after the token are also
        /// left out of the log.
        /// </summary>
        private static string RedactAccessToken(string endPoint)
        {
            if (string.IsNullOrEmpty(endPoint))
            {
                return endPoint;
            }
            int tokenIndex = endPoint.IndexOf("access_token=");
            if (tokenIndex < 0)
            {
                return endPoint;
            }
            return endPoint.Substring(0, tokenIndex) + "access_token=<redacted>";
        }

        /// <summary>
        /// Opens the SDK app-request dialog filtered to friends who do not use the app yet; the
        /// result is parsed as an AppInviteResponse.
        /// </summary>
        public void InviteFriends(FacebookResponseHandler<AppInviteResponse> callback)
        {
            List<object> filters = new List<object>();
            filters.Add("app_non_users");

            FB.AppRequest(
                "Come play Scattergories with me!",
                null,
                filters,
                null,
                null,
                "invite",
                "Invite More Friends!",
                (IAppRequestResult result) =>
                {
                    callback(ResponseHandler<AppInviteResponse>(result));
                }
            );
        }

        /// <summary>
        /// Of the two overloads, this one passes recipient, filter and exclusion lists, while the
        /// one below sends an Open Graph action type and object id. Both log the raw result after
        /// the optional callback.
        /// </summary>
        public void SendRequestToFriend(string message, IEnumerable<string> to = null, IEnumerable<object> filters = null, IEnumerable<string> excludeIds = null, int? maxRecipents = null, string data = null, string title = null, FacebookResponseHandler<RequestFriendsResponse> callback = null)
        {
            FB.AppRequest(message, to, filters, excludeIds, maxRecipents, data, title, (IAppRequestResult result) =>
            {
                if (callback != null)
                {
                    callback(ResponseHandler<RequestFriendsResponse>(result));
                }
                LogMessage(result.RawResult);
            });
        }

        public void SendRequestToFriend(string message, OGActionType actionType = OGActionType.SEND, string objectId = null, IEnumerable<string> to = null, string data = null, string title = null, FacebookResponseHandler<RequestFriendsResponse> callback = null)
        {
            FB.AppRequest(message, actionType, objectId, to, data, title, (IAppRequestResult result) =>
            {
                if (callback != null)
                {
                    callback(ResponseHandler<RequestFriendsResponse>(result));
                }
                LogMessage(result.RawResult);
            });
        }

        /// <summary>
        /// Fetches the ids of pending app requests. The callback runs only on success; failures and
        /// the logged-out case are only logged.
        /// </summary>
        public void GetAllRequestIds(FacebookResponseHandler<GetUserRequestsResponse> callback = null)
        {
            if (isLoggedIn)
            {
				ApiRequest<GetUserRequestsResponse>(new GetUserRequestsRequest(accessToken), (GetUserRequestsResponse response) => 
                {
                   if (response.success) {
						if (callback != null) {
							callback (response);
						}
					} else {
						LogError ("GetAllRequestIds: failure");
					}
				});
            }
            else
            {
                LogError("GetAllRequestIds: Not logged into Facebook");
            }
        }

        public void ClearRequest(string requestId)
        {
            // Reads accessToken at call time, which gives an empty string when not logged in.
            ApiRequest<DeleteUserRequestResponse>(new DeleteUserRequestRequest(requestId, accessToken), (DeleteUserRequestResponse deleteResponse) =>
                {
                    LogMessage("Deleted request: " + deleteResponse.success);
                }
            );
        }

        /// <summary>
        /// Fetches all request ids, then sends one independent delete per id. The deletions are not
        /// awaited or ordered, and their results are only logged.
        /// </summary>
        public void ClearAllRequests()
        {
            if (isLoggedIn)
            {
				ApiRequest<GetUserRequestsResponse>(new GetUserRequestsRequest(accessToken), (GetUserRequestsResponse getResponse) => 
                {
					if (getResponse.success == true) {
						for (int i = 0; i < getResponse.requestIds.Count; i++) {
							ClearRequest (getResponse.requestIds [i]);
						}
					} else {
						LogError ("ClearAllRequests: failure");
					}
				});
            }
            else
            {
                LogError("ClearAllRequests: Not logged into Facebook");
            }
        }

        /// <summary>
        /// Assigns the static delegates shared by all instances; passing null turns that kind of
        /// logging off.
        /// </summary>
        public void SetLogDelegates(LogDelegate logMessage, LogDelegate logError)
        {
            _LOG = logMessage;
            _LOG_ERROR = logError;
        }

        private void LogMessage(string message)
        {
            if (_LOG != null)
            {
                _LOG(message, "FacebookService");
            }
        }

        private void LogError(string error)
        {
            if (_LOG_ERROR != null)
            {
                _LOG_ERROR(error, "FacebookService");
            }
        }
    }
}
