/*
 * Creates GET and POST request objects from a URL, an optional body, a retry count, a timeout, a
 * no-cache flag and the success, failure and optional failed-attempt callbacks, passing every
 * argument straight to the constructors.
 */
using Jalnodor.Http.Requests;

namespace Jalnodor.Http.Factory
{
	public static class HttpRequestFactory
    {
        public static GetHttpRequest CreateGetRequest(string url, int numberOfRetries, float timeoutLength, bool noCache, HttpSuccessResponse successCallback, HttpFailedResponse failedCallback, HttpFailedResponse failedAttemptCallback = null)
        {
            return new GetHttpRequest(url, numberOfRetries, timeoutLength, noCache, successCallback, failedCallback, failedAttemptCallback);
        }

		public static PostHttpRequest CreatePostRequest(string url, System.Collections.Generic.Dictionary<string, object> postData, int numberOfRetries, float timeoutLength, bool noCache, HttpSuccessResponse successCallback, HttpFailedResponse failedCallback, HttpFailedResponse failedAttemptCallback = null)
        {
            return new PostHttpRequest(url, postData, numberOfRetries, timeoutLength, noCache, successCallback, failedCallback, failedAttemptCallback);
        }

        /// <summary>
        /// Sets the log sinks through the static AbstractHttpRequest.SetLogDelegates.
        /// </summary>
        public static void SetLogDelegates(LogDelegate logMessage, LogDelegate logError)
        {
            AbstractHttpRequest.SetLogDelegates(logMessage, logError);
        }
	}
}
