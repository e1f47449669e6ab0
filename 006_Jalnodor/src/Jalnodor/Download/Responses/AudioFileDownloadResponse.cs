/*
 * Wraps a downloaded AudioClip, taking it from the HTTP response on success or from a cached
 * object.
 */
using UnityEngine;

namespace Jalnodor.Download.Responses
{
	public class AudioFileDownloadResponse : AbstractDownloadResponse
	{	
		public AudioClip audio { get; private set; }

		public AudioFileDownloadResponse() {}
		
		public override void OnResponse(bool succ, WWW httpResponse, short httpErrCode, string errMessage)
		{
			base.OnResponse(succ, httpResponse, httpErrCode, errMessage);
			
			if(success)
			{
				audio = httpResponse.audioClip;
			}
		}
		/// <summary>
		/// Cached data must be an AudioClip or the cast throws. Success becomes true even if the
		/// cached entry is null.
		/// </summary>
		public override void SetDataFromCache(object data)
		{
			audio = (AudioClip)data;
			success = true;
		}
		public override object GetData ()
		{
			return audio;
		}
	}
}
