/*
 * Sends a GET attempt for AbstractHttpRequest, which handles retries and timeouts; each attempt
 * builds a WWW with no body, so only the URL and the copied headers go out.
 */
using UnityEngine;

using System.Collections.Generic;

namespace Jalnodor.Http.Requests
{
	/// <summary>
	/// A GET: the request headers are its only payload.
	/// </summary>
	public class GetHttpRequest : AbstractHttpRequest
	{
		public GetHttpRequest(string url, int numberOfRetries, float timeoutLength, bool noCache, HttpSuccessResponse successCallback, HttpFailedResponse failedCallback, HttpFailedResponse failedAttemptCallback)
			: base(url, numberOfRetries, timeoutLength, noCache, successCallback, failedCallback, failedAttemptCallback)
		{
		}

		protected override WWW CreateWWW(string url, Dictionary<string, string> headers)
		{
			// A null body makes WWW send a GET rather than a POST.
			return new WWW(url, null, headers);
		}
	}
}
