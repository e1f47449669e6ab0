/*
 * Wraps a downloaded Texture2D, taking it from the HTTP response on success or from a cached
 * object.
 */
using UnityEngine;

namespace Jalnodor.Download.Responses
{
	public class ImageDownloadResponse : AbstractDownloadResponse
	{
		public Texture2D image { get; private set; }
		
		public ImageDownloadResponse() {}
		
		public override void OnResponse(bool succ, WWW httpResponse, short httpErrCode, string errMessage)
		{
			base.OnResponse(succ, httpResponse, httpErrCode, errMessage);
			
			if(success)
			{
				image = httpResponse.texture;
			}
		}
		/// <summary>
		/// Cached data must be a Texture2D or the cast throws. Success becomes true even for a null
		/// entry.
		/// </summary>
		public override void SetDataFromCache(object data)
		{
			image = (Texture2D)data;
			success = true;
		}
		public override object GetData ()
		{
			return image;
		}
	}
}
