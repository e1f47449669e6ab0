/*
 * HTTP request callbacks: failure gets a short error code, message and headers; success gets the
 * WWW request and headers; logging gets a message.
 */
using UnityEngine;

using System.Collections.Generic;

namespace Jalnodor.Http.Requests
{
	public delegate void HttpFailedResponse(short httpErrorCode, string errorMessage, Dictionary<string,string> headers);
	public delegate void HttpSuccessResponse(WWW httpRequest, Dictionary<string,string> headers);
	public delegate void LogDelegate(string message);
}
