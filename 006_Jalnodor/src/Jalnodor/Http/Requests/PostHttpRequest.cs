/*
 * Each attempt encodes the stored post data again as UTF-8 JSON and sends it with a JSON content
 * type; the base class handles retries and timeouts.
 */
using UnityEngine;

using System.Collections.Generic;

using TinyJSON;

namespace Jalnodor.Http.Requests
{
	/// <summary>
	/// A POST whose body is the post data as JSON, written by JSON.Dump as GameServerService signs
	/// it.
	/// </summary>
	public class PostHttpRequest : AbstractHttpRequest
	{
		private Dictionary<string, object> _postData;

		public PostHttpRequest(string url, Dictionary<string, object> postData, int numberOfRetries, float timeoutLength, bool noCache, HttpSuccessResponse successCallback, HttpFailedResponse failedCallback, HttpFailedResponse failedAttemptCallback)
			: base(url, numberOfRetries, timeoutLength, noCache, successCallback, failedCallback, failedAttemptCallback)
		{
			_postData = postData;
		}

		public override Dictionary<string, object> GetPostData()
		{
			return _postData;
		}

		protected override WWW CreateWWW(string url, Dictionary<string, string> headers)
		{
			byte[] body = System.Text.Encoding.UTF8.GetBytes(JSON.Dump(_postData));
			// This is written into the per-attempt copy of the headers that the base class passes
			// in, so it overrides any Content-Type added through AddHeaders without changing the
			// kept headers.
			headers["Content-Type"] = "application/json";

			return new WWW(url, body, headers);
		}
	}
}
