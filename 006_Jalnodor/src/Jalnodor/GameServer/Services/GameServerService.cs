/*
 * Static client for a game backend. Each typed call wraps a request object and hands it to
 * SendRequest, which builds a GET or POST HTTP request and appends it to one shared queue.
 * Requests run one at a time. SendNextHttpRequest signs the head of the queue only when it starts
 * it, and the success or failure handler then dequeues it, updates the nonce from the reply,
 * invokes the caller's callback and starts the next one. Logins store a session whose user id and
 * token later go into POST bodies and URLs. Initialize must run first, since signing and URL
 * building read the stored config and keyed hasher.
 */
using System;
using System.Text;
using System.Security.Cryptography;

using UnityEngine;

using TinyJSON;

using Jalnodor.Http.Factory;
using Jalnodor.Http.Requests;
using Jalnodor.Libraries.Nucleus;
using Jalnodor.GameServer.Enums;
using Jalnodor.GameServer.Requests;
using Jalnodor.GameServer.Responses;
using Jalnodor.Squash.Configurations;

namespace Jalnodor.GameServer.Services
{
	public class GameServerService
    {
        /// <summary>
        /// Header names: the MCS-* values carry identity, timestamp, nonce and the HMAC signature
        /// built in ConstructHeaders, while the X-* values describe the app build and device.
        /// </summary>
        public const string HEADER_NONCE = "MCS-NONCE";
        public const string HEADER_BUILD_ID = "MCS-BUILD-ID";
        public const string HEADER_INSTALL_ID = "MCS-INSTALL-ID";
        public const string HEADER_TIMESTAMP = "MCS-TIMESTAMP";
        public const string HEADER_KEY = "MCS-KEY";
        public const string HEADER_SIGNATURE = "MCS-SIGNATURE";

        public const string HEADER_APP_NAME = "X-App-Name";
        public const string HEADER_APP_VERSION = "X-App-Version";
        public const string HEADER_APP_BUILD_VERSION = "X-App-Build-Version";
        public const string HEADER_DEVICE_PLATFORM = "X-Device-Platform";
        public const string HEADER_DEVICE_MODEL = "X-Device-Model";
        public const string HEADER_DEVICE_OS = "X-Device-OS";



        /// <summary>
        /// _CONFIG is set only by Initialize; _SESSION is non-null only after a successful login
        /// and until RegisterGuest, LoginGuest or Logout clears it.
        /// </summary>
        private static GameServerConfig _CONFIG;
        private static GameServerSession _SESSION;

        /// <summary>
        /// Guards Initialize so later calls are ignored until RequireReinitialize resets it;
        /// SendRequest refuses every call while it is false.
        /// </summary>
        private static bool _IS_INSTANTIATED;

        /// <summary>
        /// Created in Initialize; the hasher is keyed with the ASCII bytes of the config's
        /// gameSecret and is shared by every signature.
        /// </summary>
        private static ASCIIEncoding _ENCODER;
        private static HMACSHA256 _HASHER;

        /// <summary>
        /// Latest MCS-NONCE value returned by the server; it stays empty until a reply carries one
        /// and is cleared again by guest login, guest registration and logout.
        /// </summary>
        private static string _NONCE = string.Empty;
        /// <summary>
        /// Sent as MCS-INSTALL-ID; set from the caller before login and replaced by the server's
        /// installId on a successful login.
        /// </summary>
        private static string _INSTALL_ID = string.Empty;

		/// <summary>
		/// FIFO of pending HTTP requests; the head stays queued while in flight and is removed only
		/// by HandleSuccessResponse or HandleFailedResponse.
		/// </summary>
		private static System.Collections.Generic.Queue<AbstractHttpRequest> httpRequestQueue = new System.Collections.Generic.Queue<AbstractHttpRequest>();
        /// <summary>
        /// The request SendNextHttpRequest last started; the attempt-failure callbacks rebuild its
        /// headers.
        /// </summary>
        private static AbstractHttpRequest _currentRequest;
        /// <summary>
        /// True from the moment a request starts until its final success or failure has been
        /// handled, so at most one request is in flight.
        /// </summary>
        private static bool _REQUEST_IN_PROGRESS = false;

        /// <summary>
        /// Server time from the last SetServerTime and the device timestamp taken at that moment;
        /// both are zero until the first call.
        /// </summary>
        private static long _SERVER_TIME = 0L;
        private static long _DEVICE_TIME = 0L;

        public static void Initialize(GameServerConfig config)
        {
            // Only the first call after startup or after RequireReinitialize takes effect; later
            // calls keep the existing config and hasher even if a different config is passed.
            if (!_IS_INSTANTIATED)
            {
                _CONFIG = config;

                _ENCODER = new ASCIIEncoding();
                _HASHER = new HMACSHA256(_ENCODER.GetBytes(_CONFIG.gameSecret));

                _IS_INSTANTIATED = true;
            }
        }

        /// <summary>
        /// Optional sinks set by SetLogDelegates; when one is null, LogMessage or LogError drops
        /// the text.
        /// </summary>
        private static LogDelegate _LOG;
        private static LogDelegate _LOG_ERROR;

        /// <summary>
        /// Lets the next Initialize replace the config and hasher; the session, nonce, install id
        /// and queue are left as they are.
        /// </summary>
        public static void RequireReinitialize()
        {
            _IS_INSTANTIATED = false;

            // Make sure to clear game vars
            _REQUEST_IN_PROGRESS = false;
        }

        /// <summary>
        /// Both config getters return an empty string before Initialize instead of throwing.
        /// </summary>
        public static string GetGameKey()
        {
            if (_CONFIG != null)
            {
                return _CONFIG.gameKey;
            }

            return string.Empty;
        }

        public static string GetGameConfigKey()
        {
            if (_CONFIG != null)
            {
                return _CONFIG.configId;
            }

            return string.Empty;
        }

        public static bool IsLoggedIn()
        {
            return (_SESSION != null);
        }

        /// <summary>
        /// Starts a fresh guest identity: install id, session and nonce are cleared first, so the
        /// registration request goes out with an empty install id header.
        /// </summary>
        public static void RegisterGuest(GameServerResponse<LoginResponse> callback)
        {
            _INSTALL_ID = string.Empty;
            _SESSION = null;
            _NONCE = string.Empty;

            Login(new RegisterGuestRequest(), callback);
        }

		/// <summary>
		/// Writes each queued request's ToString as a log note, starting with the head, which is
		/// the one in flight.
		/// </summary>
		public static void printQueue() {
			foreach (AbstractHttpRequest request in httpRequestQueue) {
				UnfuddleSystem.Unfuddle.LogNote(request.ToString());
			}
		}

		/// <summary>
		/// Same reset as RegisterGuest, except that the given install id is kept, so the login
		/// request carries it in its headers.
		/// </summary>
		public static void LoginGuest(string installId, GameServerResponse<LoginResponse> callback)
        {
            _INSTALL_ID = installId;
            _SESSION = null;
            _NONCE = string.Empty;
            Login(new LoginGuestRequest(), callback);
        }

		/// <summary>
		/// Unlike the guest logins, this does not clear the session or nonce; only the install id
		/// is replaced before sending.
		/// </summary>
		public static void LoginFacebook(string accessToken, string installId, string mergeUserId, bool forceMergeAccount,  GameServerResponse<LoginResponse> callback)
        {
            _INSTALL_ID = installId;
            Login(new LoginFacebookRequest(accessToken, mergeUserId, forceMergeAccount), callback);
        }

        /// <summary>
        /// Shared by all three logins: the request is sent without user data and passes
        /// SendRequest's login check because it is an AbstractLoginRequest.
        /// </summary>
        private static void Login(AbstractLoginRequest request, GameServerResponse<LoginResponse> callback)
        {
            SendRequest<LoginResponse>(request, false, delegate (LoginResponse response)
                {
                    // A failed login leaves install id and session as they were; a successful one
                    // replaces both before the callback runs, so the callback already sees
                    // IsLoggedIn as true.
                    if (response.success)
                    {
                        _INSTALL_ID = response.installId;

                        _SESSION = new GameServerSession(response.userId, response.userToken);
                    }

                    callback(response);
                });
        }

        public static void Logout(GameServerResponse<LogoutResponse> callback)
        {
            SendRequest<LogoutResponse>(new LogoutRequest(), true, delegate (LogoutResponse response)
                {
                    // Local state is cleared whether or not the server reported success, and
                    // before the caller's callback runs.
                    _INSTALL_ID = string.Empty;
                    _SESSION = null;
                    _NONCE = string.Empty;

                    callback(response);
                });
        }

        /// <summary>
        /// This and the other typed storage, friend, time and message calls pass includeUserData
        /// true, so a POST sent while a session exists gets user_id and user_token added to its
        /// body.
        /// </summary>
        public static void PostBulkStorage(string storageName, object data, GameServerResponse<BulkStorageResponse> callback)
        {
            SendRequest<BulkStorageResponse>(new PostBulkStorageRequest(storageName, data), true, callback);
        }

        public static void GetBulkStorage(string storageName, GameServerResponse<BulkStorageResponse> callback)
        {
            SendRequest<BulkStorageResponse>(new GetBulkStorageRequest(storageName), true, callback);
        }

		public static void GetFriendBulkStorage(string storageName, string userId, GameServerResponse<BulkStorageResponse> callback)
        {
            SendRequest<BulkStorageResponse>(new GetFriendBulkStorageRequest(storageName, userId), true, callback);
        }

        public static void GetBank(GameServerResponse<BankStorageResponse> callback)
        {
            SendRequest<BankStorageResponse>(new GetBankRequest(), true, callback);
        }

        public static void SetBank(System.Collections.Generic.IDictionary<string, long> newValues, GameServerResponse<BankStorageResponse> callback)
        {
            SendRequest<BankStorageResponse>(new SetBankRequest(newValues), true, callback);
        }

        public static void AddToBank(System.Collections.Generic.IDictionary<string, long> changes, GameServerResponse<BankStorageResponse> callback)
        {
            SendRequest<BankStorageResponse>(new AddBankRequest(changes), true, callback);
        }

		public static void GetFriendBank(string userId, GameServerResponse<BankStorageResponse> callback)
        {
            SendRequest<BankStorageResponse>(new GetFriendBankRequest(userId), true, callback);
        }

        public static void GetExperience(GameServerResponse<ExperienceStorageResponse> callback)
        {
            SendRequest<ExperienceStorageResponse>(new GetExperienceRequest(), true, callback);
        }

		public static void SetExperience(System.Collections.Generic.IDictionary<string, long> newValues, GameServerResponse<ExperienceStorageResponse> callback)
        {
            SendRequest<ExperienceStorageResponse>(new SetExperienceRequest(newValues), true, callback);
        }

		public static void AddToExperience(System.Collections.Generic.IDictionary<string, long> changes, GameServerResponse<ExperienceStorageResponse> callback)
        {
            SendRequest<ExperienceStorageResponse>(new AddExperienceRequest(changes), true, callback);
        }

		public static void GetFriendExperience(string userId, GameServerResponse<ExperienceStorageResponse> callback)
        {
            SendRequest<ExperienceStorageResponse>(new GetFriendExperienceRequest(userId), true, callback);
        }

		public static void AddFacebookFriends(System.Collections.Generic.List<string> facebookIds, GameServerResponse<AddFacebookFriendsResponse> callback)
        {
            SendRequest<AddFacebookFriendsResponse>(new AddFacebookFriendsRequest(facebookIds), true, callback);
        }

		public static void GetFacebookFriends(GameServerResponse<GetFriendsResponse> callback)
        {
            SendRequest<GetFriendsResponse>(new GetFacebookFriendsRequest(), true, callback);
        }

		public static void GetFacebookFriendsIds(System.Collections.Generic.List<string> userIds, GameServerResponse<GetFacebookIdFromUserIdResponse> callback)
        {
            SendRequest<GetFacebookIdFromUserIdResponse>(new GetFacebookIdFromUserIdRequest(userIds, null), true, callback);
        }

		/// <summary>
		/// Only sends the request; it does not call SetServerTime, so the cached server time
		/// changes only when a caller passes the result to SetServerTime.
		/// </summary>
		public static void GetServerTime(GameServerResponse<ServerTimeResponse> callback)
		{
			SendRequest<ServerTimeResponse>(new ServerTimeRequest(), true, callback);
		}


		/// <summary>
		/// Returns the raw value stored by SetServerTime, without the elapsed device time that
		/// GetServerTime adds.
		/// </summary>
		public static long GetLastBaseServerTime()
		{
			return _SERVER_TIME;
		}

		/// <summary>
		/// Estimates the current server time as the stored server time plus the device time elapsed
		/// since SetServerTime, in whatever unit DateTimeEx.ToUTCUnixTimestamp returns. For
		/// example, SetServerTime(1000) called at device time 500 and then this call at device time
		/// 530 gives 1030. Before any SetServerTime both fields are zero, so it returns the device
		/// timestamp itself.
		/// </summary>
		public static long GetServerTime()
        {
            return _SERVER_TIME + ((DateTimeEx.ToUTCUnixTimestamp(DateTime.Now) - _DEVICE_TIME));
        }

        /// <summary>
        /// Pairs the server time with the device timestamp of this call so GetServerTime can
        /// extrapolate from this point.
        /// </summary>
        public static void SetServerTime(long utcTime)
		{
            _SERVER_TIME = utcTime;
            _DEVICE_TIME = DateTimeEx.ToUTCUnixTimestamp(DateTime.Now);
		}

		public static void GetConnectedUsersForFacebookAccount(string accessToken, GameServerResponse<ConnectedAccountsFacebookResponse> callback)
        {
            SendRequest<ConnectedAccountsFacebookResponse>(new ConnectedAccountsFacebookRequest(accessToken), true, callback);
        }

		/// <summary>
		/// Builds the full header set for one attempt. It is called when a request starts and again
		/// after failed attempts, so MCS-TIMESTAMP reflects send time rather than enqueue time. It
		/// reads _CONFIG, so Initialize must have run.
		/// </summary>
		private static System.Collections.Generic.Dictionary<string, string> ConstructHeaders(System.Collections.Generic.IDictionary<string, object> postData)
        {
			System.Collections.Generic.Dictionary<string, string> headers = new System.Collections.Generic.Dictionary<string, string>();


            headers.Add(HEADER_APP_NAME, Application.productName);
            headers.Add(HEADER_APP_VERSION, VersionInfo.VersionString);
            headers.Add(HEADER_APP_BUILD_VERSION, VersionInfo.BuildNumber);
            headers.Add(HEADER_DEVICE_PLATFORM, Application.platform.ToString());
            headers.Add(HEADER_DEVICE_MODEL, SystemInfo.deviceModel);
            headers.Add(HEADER_DEVICE_OS, SystemInfo.operatingSystem);


            // Add required headers
            headers.Add(HEADER_BUILD_ID, _CONFIG.buildId);
            headers.Add(HEADER_INSTALL_ID, _INSTALL_ID);
            headers.Add(HEADER_TIMESTAMP, DateTimeEx.ToUTCUnixTimestamp(DateTime.Now).ToString());
            headers.Add(HEADER_KEY, _CONFIG.gameKey);

            // Signatures
			if (postData != null) {
                // With a body, the signature covers timestamp, nonce and body: for timestamp 12345
                // and nonce abc the hashed text is 12345abc followed by the JSON dump of postData.
                // Without a body, only the timestamp is signed and no nonce header is added.
                headers.Add(HEADER_NONCE, _NONCE);

                // The timestamp is read back from the headers so the signature and the
                // MCS-TIMESTAMP header use the same string.
                headers.Add(HEADER_SIGNATURE, GenerateSignatureHash(headers[HEADER_TIMESTAMP] + _NONCE, postData));
            }
            else {
                headers.Add(HEADER_SIGNATURE, GenerateSignatureHash(headers[HEADER_TIMESTAMP], null));
            }

            return headers;
		}

        /// <summary>
        /// Convenience overload that never adds user_id and user_token to the body.
        /// </summary>
        public static void SendRequest<TResponse>(AbstractGameServerRequest request, GameServerResponse<TResponse> callback) where TResponse : AbstractGameServerResponse, new()
        {
            SendRequest<TResponse>(request, false, callback);
        }

        public static void SendRequest<TResponse>(AbstractGameServerRequest request, bool includeUserData, GameServerResponse<TResponse> callback) where TResponse : AbstractGameServerResponse, new()
        {
            // Without Initialize there is no config or hasher, so the call fails locally with code
            // -1 and nothing is queued.
            if (!_IS_INSTANTIATED)
            {
                LogError("Call Initialize before attempting any game server calls.");
                HandleLocalFailure<TResponse>(-1, "service not initialized", callback);
                return;
            }

            // POSTs need a session unless the request is itself a login; GETs are queued without
            // that check.
            if (request.requestType == RequestType.POST)
            {
                // Ensure we are logged in if post
                if (IsLoggedIn() || request is AbstractLoginRequest)
                {
                    // Construct headers
					System.Collections.Generic.Dictionary<string, object> data = PostProcessPostData(request.postData, includeUserData);
                    // Body and URL are fixed here at enqueue time, using the user data and
                    // {user_id} of the session current now; only the headers are rebuilt later,
                    // when the request starts.
                    AbstractHttpRequest mcsRequest = HttpRequestFactory.CreatePostRequest(PostProcessAndBuildUrl(request.serverEndpoint),
                                                                                          data,
                                                                                          _CONFIG.retriesPerRequest,
                                                                                          _CONFIG.timeoutPerRequest,
                                                                                          true,
                                                                                          delegate (WWW httpRequest, System.Collections.Generic.Dictionary<string, string> headers)
                                                                                            {
                                                                                               // The handler receives the raw body text; turning it
                                                                                               // into a typed result is left to the response type's
                                                                                               // OnResponse.
                                                                                               HandleSuccessResponse<TResponse>(httpRequest.text, headers, callback);
                                                                                            },
                                                                                          delegate (short httpErrorCode, string errorMessage, System.Collections.Generic.Dictionary<string, string> headers)
                                                                                            {
                                                                                                HandleFailedResponse<TResponse>(httpErrorCode, errorMessage, headers, callback);
                                                                                            },
                                                                                          delegate (short httpErrorCode, string errorMessage, System.Collections.Generic.Dictionary<string, string> headers)
                                                                                          {
                                                                                              // Attempt-failure callback: if the reply carried a
                                                                                              // nonce, it is stored and the headers of
                                                                                              // _currentRequest, the request SendNextHttpRequest
                                                                                              // started, are rebuilt so its next attempt is signed
                                                                                              // with the new nonce and a fresh timestamp. Without
                                                                                              // a nonce header, the old headers stay.
                                                                                              if (headers != null && headers.ContainsKey(GameServerService.HEADER_NONCE))
                                                                                              {
                                                                                                      _NONCE = headers[GameServerService.HEADER_NONCE];

                                                                                                      //update headers to reflect new nonce
                                                                                                      _currentRequest.AddHeaders(ConstructHeaders(_currentRequest.GetPostData()));
                                                                                                      return;
                                                                                              }
                                                                                          });
                    // Queueing and then calling SendNextHttpRequest starts this request at once
                    // only if nothing else is in flight; otherwise it waits until the earlier
                    // requests' handlers have run.
                    httpRequestQueue.Enqueue(mcsRequest);

                    SendNextHttpRequest();
                }
                else
                {
                    LogError("You must login before making any post requests");
                    // Reported to the caller with code -1; the queue is not touched.
                    HandleLocalFailure<TResponse>(-1, "user not logged in", callback);
                }
            }
            else
            {
                AbstractHttpRequest mcsRequest = HttpRequestFactory.CreateGetRequest(PostProcessAndBuildUrl(request.serverEndpoint),
                                        _CONFIG.retriesPerRequest,
                                        _CONFIG.timeoutPerRequest,
                                        true,
                                        delegate (WWW httpRequest, System.Collections.Generic.Dictionary<string, string> headers)
                                        {
                                            HandleSuccessResponse<TResponse>(httpRequest.text, headers, callback);
                                        },
                                        delegate (short httpErrorCode, string errorMessage, System.Collections.Generic.Dictionary<string, string> headers)
                                        {
                                            HandleFailedResponse<TResponse>(httpErrorCode, errorMessage, headers, callback);
                                        },
                                        delegate (short httpErrorCode, string errorMessage, System.Collections.Generic.Dictionary<string, string> headers)
                                        {
                                            // For GETs only the nonce header is added; the
                                            // signature and timestamp headers stay as they were
                                            // first built.
                                            if (headers != null)
                                            {
                                                if (headers.ContainsKey(GameServerService.HEADER_NONCE))
                                                {
                                                    _NONCE = headers[GameServerService.HEADER_NONCE];
                                                    _currentRequest.AddHeaders(new System.Collections.Generic.Dictionary<string, string>() { { GameServerService.HEADER_NONCE, _NONCE } });
                                                    return;
                                                }
                                            }
                                        });
                httpRequestQueue.Enqueue(mcsRequest);

                SendNextHttpRequest();
            }
        }

        /// <summary>
        /// Starts the head of the queue when idle. Headers are built at this point, so each request
        /// is signed with the nonce the previous reply left in _NONCE.
        /// </summary>
        private static void SendNextHttpRequest()
        {
            if (!_REQUEST_IN_PROGRESS && httpRequestQueue.Count > 0)
            {
                _REQUEST_IN_PROGRESS = true;

                //Grab the next request, but do not dequeue it yet. Wait until we have a successful or failed response
                _currentRequest = httpRequestQueue.Peek();
                System.Collections.Generic.Dictionary<string, object> postData = _currentRequest.GetPostData();
                _currentRequest.AddHeaders(ConstructHeaders(postData));
                _currentRequest.StartRequest();
            }
        }

        private static void HandleSuccessResponse<TResponse>(string responseData, System.Collections.Generic.Dictionary<string, string> headers, GameServerResponse<TResponse> callback) where TResponse : AbstractGameServerResponse, new()
        {
            // The nonce is stored before the callback, so any request the callback queues is
            // signed with it.
            if (headers.ContainsKey(HEADER_NONCE))
            {
                _NONCE = headers[HEADER_NONCE];
            }

            TResponse response = new TResponse();
            response.OnResponse(true, responseData, 0, string.Empty, headers);

            // The callback runs while this request is still queued and _REQUEST_IN_PROGRESS is
            // still true, so a request it sends is only enqueued; it starts after the dequeue
            // below.
            callback(response);

            // Removes the finished head; the Count check keeps Dequeue from throwing on an empty
            // queue.
            if (httpRequestQueue.Count > 0) {
                httpRequestQueue.Dequeue();
            }

            _REQUEST_IN_PROGRESS = false;
            SendNextHttpRequest();
        }

		private static void HandleFailedResponse<TResponse>(short httpErrorCode, string errorMessage, System.Collections.Generic.Dictionary<string, string> headers, GameServerResponse<TResponse> callback) where TResponse : AbstractGameServerResponse, new()
        {
            if (headers != null && headers.ContainsKey(HEADER_NONCE))
            {
                _NONCE = headers[HEADER_NONCE];
            }

            // Unlike the success path, the failed request is dequeued before the callback runs.
            if (httpRequestQueue.Count > 0) {
                httpRequestQueue.Dequeue();
            }

            TResponse response = new TResponse();
            response.OnResponse(false, string.Empty, httpErrorCode, errorMessage, headers);

            callback(response);
            // A terminal code cancels every request still waiting, not just the one that failed.
            if (GameServerService.GetTerminalErrorCodes().Contains(httpErrorCode))
            {
                //cancel all remaining queue.
                // Cancel reports each request failed through HandleFailedResponse, which dequeues
                // it, so Peek always finds the next one.
                int count = httpRequestQueue.Count;
                // The count is taken before the loop because each Cancel shrinks the queue while
                // it runs.
                for (int i = 0; i < count; i++)
                {
                    AbstractHttpRequest request = httpRequestQueue.Peek();
                    request.Cancel();
                }

            }

            _REQUEST_IN_PROGRESS = false;
            // When this response carries the CANCELLED code, nothing further is started, and the
            // queue stays idle until the next SendRequest.
            if (response.httpErrorCode != GameServerError.CANCELLED)
            {
                SendNextHttpRequest();
            }
        }

        /// <summary>
        /// Reports a request refused before it was queued, leaving the queue untouched.
        /// </summary>
        private static void HandleLocalFailure<TResponse>(short httpErrorCode, string errorMessage, GameServerResponse<TResponse> callback) where TResponse : AbstractGameServerResponse, new()
        {
            TResponse response = new TResponse();
            // No HTTP exchange happened, so the response is built with null headers.
            response.OnResponse(false, string.Empty, httpErrorCode, errorMessage, null);
            callback(response);
        }

        /// <summary>
        /// Builds a new list on every call, so a caller's changes to it do not persist.
        /// </summary>
        public static System.Collections.Generic.List<short> GetTerminalErrorCodes()
        {
            System.Collections.Generic.List<short> errors = new System.Collections.Generic.List<short>();
            errors.Add(GameServerError.UNDEFINED);
            errors.Add(GameServerError.TIMEOUT);
            errors.Add(GameServerError.AUTHENTICATION_FAILED);

            return errors;
        }

		/// <summary>
		/// Adds user_id and user_token into the request's own dictionary only when a session exists
		/// and includeUserData is true, then returns a copy; that copy is what gets passed to the
		/// POST request.
		/// </summary>
		private static System.Collections.Generic.Dictionary<string,object> PostProcessPostData(System.Collections.Generic.IDictionary<string, object> postData, bool includeUserData)
        {
            if (IsLoggedIn() && includeUserData)
            {
                postData.Add("user_id", _SESSION.userId);
                postData.Add("user_token", _SESSION.userToken);
            }

            return new System.Collections.Generic.Dictionary<string,object>(postData);
        }

		/// <summary>
		/// Joins the base URL and the endpoint, then fills {user_id} only when logged in; otherwise
		/// the placeholder stays in the URL.
		/// </summary>
		private static string PostProcessAndBuildUrl(string serverCallEndpoint)
        {
            string url = _CONFIG.baseUrl + serverCallEndpoint;
            if (IsLoggedIn())
            {
                url = url.Replace("{user_id}", _SESSION.userId);
            }

            return url;
        }

		/// <summary>
		/// HMAC-SHA256 keyed with gameSecret over the ASCII bytes of prependData, followed by the
		/// TinyJSON dump of postData when one is given. Characters outside ASCII are encoded as '?'
		/// before hashing. The hasher exists only after Initialize.
		/// </summary>
		public static string GenerateSignatureHash(string prependData, System.Collections.Generic.IDictionary<string, object> postData)
        {
            byte[] hash;
            if (postData != null) {
                hash = _HASHER.ComputeHash(_ENCODER.GetBytes(prependData + JSON.Dump(postData)));
            }
            else {
                hash = _HASHER.ComputeHash(_ENCODER.GetBytes(prependData));
            }

            // Lowercase hex of the 32-byte MAC, giving 64 characters.
            return BytesToHex(hash, false);
        }

        /// <summary>
        /// Writes two padded digits per byte: 0x0A becomes 0a, or 0A when upperCase is true.
        /// </summary>
        private static string BytesToHex(byte[] bytes, bool upperCase)
        {
            StringBuilder result = new StringBuilder(bytes.Length * 2);

            for (int i = 0, length = bytes.Length; i < length; i++)
            {
                result.Append(bytes[i].ToString(upperCase ? "X2" : "x2"));
            }

            return result.ToString();
        }

        /// <summary>
        /// Either delegate may be null, which silences that level.
        /// </summary>
        public static void SetLogDelegates(LogDelegate logMessage, LogDelegate logError)
        {
            _LOG = logMessage;
            _LOG_ERROR = logError;
        }

        private static void LogMessage(string message)
        {
            if (_LOG != null)
            {
                _LOG(message);
            }
        }

        private static void LogError(string error)
        {
            if (_LOG_ERROR != null)
            {
                _LOG_ERROR(error);
            }
        }

		public static void SendMessage(string messageType, System.Collections.Generic.List<string> recipients, object data, string action, GameServerResponse<SendMessageResponse> callback)
        {
            SendRequest<SendMessageResponse>(new SendMessageRequest(messageType, recipients, data, action), true, callback);
        }

        /// <summary>
        /// Same request as GetMessagesRefresh with since_timestamp 0.
        /// </summary>
        public static void GetMessages(string messageType, GameServerResponse<GetMessagesResponse> callback)
        {
            SendRequest<GetMessagesResponse>(new GetMessagesRequest(messageType, 0), true, callback);
        }

        public static void GetMessagesRefresh(string messageType, long since_timestamp, GameServerResponse<GetMessagesResponse> callback)
        {
            SendRequest<GetMessagesResponse>(new GetMessagesRequest(messageType, since_timestamp), true, callback);
        }

        public static void DeleteMessage(string messageType, string messageId, GameServerResponse<DeleteMessageResponse> callback)
        {
            SendRequest<DeleteMessageResponse>(new DeleteMessageRequest(messageType, messageId), true, callback);
        }
	}
}
