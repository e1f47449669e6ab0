/*
 * Base for typed download results. It records the success flag, HTTP error code and message, and
 * subclasses supply the payload from an HTTP response or from the cache.
 */
using UnityEngine;

namespace Jalnodor.Download.Responses
{
	public abstract class AbstractDownloadResponse
	{
		public abstract void SetDataFromCache(object data);
		public abstract object GetData();
		
		public bool success { get; protected set; }
		public short httpErrorCode { get; private set; }
		public string errorMessage { get; private set; }

		protected AbstractDownloadResponse() { }

		/// <summary>
		/// Each subclass calls this first, then reads its payload only when success is true.
		/// </summary>
		public virtual void OnResponse(bool succ, WWW httpResponse, short httpErrCode, string errMessage)
		{
			success = succ;
			httpErrorCode = httpErrCode;
			errorMessage = errMessage;
		}
	}
}
