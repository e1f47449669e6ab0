/*
 * Wraps downloaded text, taking it from the HTTP response on success or from a cached string.
 */
using UnityEngine;

namespace Jalnodor.Download.Responses
{
	public class TextDownloadResponse : AbstractDownloadResponse
	{	
		public string text { get; private set; }

		public TextDownloadResponse() {}
		
		public override void OnResponse(bool succ, WWW httpResponse, short httpErrCode, string errMessage)
		{
			base.OnResponse(succ, httpResponse, httpErrCode, errMessage);
			
			if(success)
			{
				text = httpResponse.text;
			}
		}
		/// <summary>
		/// Cached data must be a string or the cast throws. The error fields keep their defaults.
		/// </summary>
		public override void SetDataFromCache(object data)
		{
			text = (string)data;
			success = true;
		}
		public override object GetData ()
		{
			return text;
		}
	}
}
