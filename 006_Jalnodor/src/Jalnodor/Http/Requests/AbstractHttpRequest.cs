using UnityEngine;

using System.Collections;
using System.Collections.Generic;

using Jalnodor.Http.Utils;

namespace Jalnodor.Http.Requests
{
	/// <summary>
	/// One HTTP request sent with WWW on the CoroutineRunner. A failed attempt is retried up to
	/// numberOfRetries times; the failed-attempt callback runs before each retry, and the failed
	/// callback only once the last attempt has failed. Each attempt may take timeoutLength seconds
	/// (none when zero or less). Exactly one of the success and failed callbacks runs per request.
	/// </summary>
	public abstract class AbstractHttpRequest
	{
		/// <summary>
		/// Error codes given to the failed callbacks when there is no HTTP status: -2 when the
		/// request is cancelled, -1 when no response arrived, 0 when an attempt timed out.
		/// </summary>
		private const short ERROR_CODE_CANCELLED = -2;
		private const short ERROR_CODE_UNDEFINED = -1;
		private const short ERROR_CODE_TIMEOUT = 0;

		private static LogDelegate _LOG;
		private static LogDelegate _LOG_ERROR;

		private string _url;
		private int _numberOfRetries;
		private float _timeoutLength;
		private HttpSuccessResponse _successCallback;
		private HttpFailedResponse _failedCallback;
		private HttpFailedResponse _failedAttemptCallback;
		private Dictionary<string, string> _headers = new Dictionary<string, string>();

		private Coroutine _routine;
		private bool _isFinished = false;

		protected AbstractHttpRequest(string url, int numberOfRetries, float timeoutLength, bool noCache, HttpSuccessResponse successCallback, HttpFailedResponse failedCallback, HttpFailedResponse failedAttemptCallback)
		{
			_url = url;
			_numberOfRetries = numberOfRetries;
			_timeoutLength = timeoutLength;
			_successCallback = successCallback;
			_failedCallback = failedCallback;
			_failedAttemptCallback = failedAttemptCallback;

			// No-cache asks every cache on the way for a fresh copy.
			if(noCache)
			{
				_headers["Cache-Control"] = "no-cache";
				_headers["Pragma"] = "no-cache";
			}
		}

		/// <summary>
		/// The data a POST sends; null for a request that sends none.
		/// </summary>
		public virtual Dictionary<string, object> GetPostData()
		{
			return null;
		}

		/// <summary>
		/// Adds the headers, replacing any of the same name. They are sent from the next attempt
		/// on.
		/// </summary>
		public void AddHeaders(Dictionary<string, string> headers)
		{
			foreach(KeyValuePair<string, string> header in headers)
			{
				_headers[header.Key] = header.Value;
			}
		}

		public void StartRequest()
		{
			if(!_isFinished && _routine == null)
			{
				_routine = CoroutineRunner.StartCoroutine(SendRequest());
			}
		}

		/// <summary>
		/// Stops the request, started or not, and reports it failed with code -2. A request that has
		/// already finished is left as it is.
		/// </summary>
		public void Cancel()
		{
			if(!_isFinished)
			{
				_isFinished = true;

				if(_routine != null)
				{
					CoroutineRunner.StopCoroutine(_routine);
					_routine = null;
				}

				LogMessage(string.Format("Request cancelled {0}", _url));

				if(_failedCallback != null)
				{
					_failedCallback(ERROR_CODE_CANCELLED, "request cancelled", null);
				}
			}
		}

		/// <summary>
		/// Creates the WWW that sends one attempt.
		/// </summary>
		protected abstract WWW CreateWWW(string url, Dictionary<string, string> headers);

		private IEnumerator SendRequest()
		{
			int attempt = 0;

			while(true)
			{
				LogMessage(string.Format("Sending request {0}", _url));

				WWW www = CreateWWW(_url, new Dictionary<string, string>(_headers));
				float startTime = Time.realtimeSinceStartup;
				bool timedOut = false;

				while(!www.isDone)
				{
					if(_timeoutLength > 0f && Time.realtimeSinceStartup - startTime >= _timeoutLength)
					{
						timedOut = true;
						break;
					}
					yield return null;
				}

				short errorCode;
				string errorMessage;
				Dictionary<string, string> responseHeaders;

				if(timedOut)
				{
					www.Dispose();
					errorCode = ERROR_CODE_TIMEOUT;
					errorMessage = "request timed out";
					responseHeaders = null;
				}
				else if(string.IsNullOrEmpty(www.error))
				{
					_isFinished = true;
					_routine = null;
					LogMessage(string.Format("Request complete {0}", _url));

					if(_successCallback != null)
					{
						_successCallback(www, www.responseHeaders);
					}
					yield break;
				}
				else
				{
					errorCode = GetStatusCode(www.responseHeaders);
					errorMessage = www.error;
					responseHeaders = www.responseHeaders;
				}

				if(attempt < _numberOfRetries)
				{
					++attempt;
					LogError(string.Format("Request attempt failed {0} ({1} {2}), retry {3} of {4}", _url, errorCode, errorMessage, attempt, _numberOfRetries));

					if(_failedAttemptCallback != null)
					{
						_failedAttemptCallback(errorCode, errorMessage, responseHeaders);
					}
				}
				else
				{
					_isFinished = true;
					_routine = null;
					LogError(string.Format("Request failed {0} ({1} {2})", _url, errorCode, errorMessage));

					if(_failedCallback != null)
					{
						_failedCallback(errorCode, errorMessage, responseHeaders);
					}
					yield break;
				}
			}
		}

		/// <summary>
		/// The HTTP status code from the "STATUS" response header ("HTTP/1.1 404 Not Found" gives
		/// 404), or -1 when no status arrived.
		/// </summary>
		private static short GetStatusCode(Dictionary<string, string> responseHeaders)
		{
			string status;
			if(responseHeaders != null && responseHeaders.TryGetValue("STATUS", out status) && status != null)
			{
				string[] parts = status.Split(' ');
				short code;
				if(parts.Length > 1 && short.TryParse(parts[1], out code))
				{
					return code;
				}
			}

			return ERROR_CODE_UNDEFINED;
		}

		public static void SetLogDelegates(LogDelegate logMessage, LogDelegate logError)
		{
			_LOG = logMessage;
			_LOG_ERROR = logError;
		}

		private static void LogMessage(string message)
		{
			if(_LOG != null)
			{
				_LOG(message);
			}
		}

		private static void LogError(string error)
		{
			if(_LOG_ERROR != null)
			{
				_LOG_ERROR(error);
			}
		}
	}
}
