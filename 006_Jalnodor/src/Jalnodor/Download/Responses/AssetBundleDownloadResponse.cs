/*
 * Wraps a downloaded AssetBundle, taking it from the HTTP response on success or from a cached
 * object.
 */
using UnityEngine;

namespace Jalnodor.Download.Responses
{
	public class AssetBundleDownloadResponse : AbstractDownloadResponse
	{	
		public AssetBundle bundle { get; private set; }

		public AssetBundleDownloadResponse() {}
		
		public override void OnResponse(bool succ, WWW httpResponse, short httpErrCode, string errMessage)
		{
			base.OnResponse(succ, httpResponse, httpErrCode, errMessage);
			
			if(success)
			{
				bundle = httpResponse.assetBundle;
			}
		}
		/// <summary>
		/// Cached data must be an AssetBundle or the cast throws. A null entry gives a null bundle
		/// while success is still set to true.
		/// </summary>
		public override void SetDataFromCache(object data)
		{
			bundle = (AssetBundle)data;
			success = true;
		}
		public override object GetData ()
		{
			return bundle;
		}
	}
}
