/*
 * Routes each typed download through one generic path. An empty URL fails at once, and a cached
 * URL is answered synchronously from a static dictionary shared by all callers. Any other URL
 * becomes an HTTP GET, and its outcome is wrapped in a new response object. Successful results are
 * stored under the exact URL string when caching is on, and they stay until ClearDownloadCache
 * runs. Logging goes only through delegates set by SetLogDelegates; without them it is silent.
 */
using System.Collections.Generic;
using Jalnodor.Download.Responses;
using System.Collections;
using Jalnodor.Http.Factory;
using Jalnodor.Http.Requests;

namespace Jalnodor.Download.Services
{
	public class Downloader
	{	
		/// <summary>
		/// Created lazily by CacheDownload, so it stays null until the first cached success. Keys
		/// match by exact string, so "a.png" and "A.png" are cached separately.
		/// </summary>
		private static IDictionary<string, object> _downloadCache;
		
		private static LogDelegate _LOG;
		private static LogDelegate _LOG_ERROR;
		
		public static void DownloadImage(string url, int numberOfRetries, float timeoutLength, WebDownloadResponse<ImageDownloadResponse> callback, bool cache = true)
		{
			Download<ImageDownloadResponse>(url, numberOfRetries, timeoutLength, callback, cache);
		}
		
		public static void DownloadText(string url, int numberOfRetries, float timeoutLength, WebDownloadResponse<TextDownloadResponse> callback, bool cache = true)
		{
			Download<TextDownloadResponse>(url, numberOfRetries, timeoutLength, callback, cache);
		}
		
		public static void DownloadAudioFile(string url, int numberOfRetries, float timeoutLength, WebDownloadResponse<AudioFileDownloadResponse> callback, bool cache = true)
		{
			Download<AudioFileDownloadResponse>(url, numberOfRetries, timeoutLength, callback, cache);
		}
		
		public static void DownloadAssetBundle(string url, int numberOfRetries, float timeoutLength, WebDownloadResponse<AssetBundleDownloadResponse> callback, bool cache = true)
		{
			Download<AssetBundleDownloadResponse>(url, numberOfRetries, timeoutLength, callback, cache);
		}
		
		/// <summary>
		/// The callback runs synchronously for an empty URL or a cache hit, and later from the HTTP
		/// callbacks otherwise. A null callback is allowed on every path.
		/// </summary>
		private static void Download<TResponse>(string url, int numberOfRetries, float timeoutLength, WebDownloadResponse<TResponse> callback, bool cache) where TResponse : AbstractDownloadResponse, new()
		{
			if(string.IsNullOrEmpty(url)){

				TResponse failedResponse = new TResponse();
				// Error code -1 marks a local failure that never reached the network.
				failedResponse.OnResponse(false, null, -1, "url is empty/blank");
				
				if(callback != null){ callback(failedResponse); }

			}else if(cache && _downloadCache != null && _downloadCache.Count > 0 && _downloadCache.ContainsKey(url))
			{
				TResponse cachedResponse = new TResponse();
				cachedResponse.SetDataFromCache(_downloadCache[url]);
				LogMessage(string.Format("Loading data from cache {0}", url));
				
				if(callback != null){ callback(cachedResponse); }
				
			}else
			{
				// Two overlapping requests for one uncached URL both reach the network. The second
				// success then overwrites the first entry in CacheDownload.
				HttpRequestFactory.CreateGetRequest(
								url, numberOfRetries, timeoutLength, !cache,
								new HttpSuccessResponse( (httpRequest, headers) => {
										TResponse response = new TResponse();
										response.OnResponse(true, httpRequest, 0, string.Empty);
										LogMessage(string.Format("Download complete {0}", url));

										// What GetData returns is stored as-is, so later cache
										// hits hand back that same object rather than a fresh
										// download.
										if(cache){ CacheDownload(url, response.GetData()); }

										if(callback != null){ callback(response); }
										}),

								new HttpFailedResponse( (httpErrorCode, errorMessage, headers) => {
										TResponse response = new TResponse();
										// No HTTP response is passed on failure, so subclasses
										// must not read their payload unless success is true.
										response.OnResponse(false, null, httpErrorCode, errorMessage);

										if(callback != null){ callback(response); }
										}),
								null
							).StartRequest();
			}
		}
		
		/// <summary>
		/// Removes the entries but keeps the dictionary, and logs even when nothing was cached.
		/// </summary>
		public static void ClearDownloadCache()
		{
			if(_downloadCache != null){
				_downloadCache.Clear();
			}
			LogMessage("Downloader cache cleared");
		}
		
		private static void CacheDownload(string url, object data)
		{
			if(_downloadCache == null)
			{
				_downloadCache = new Dictionary<string, object>();
			}
			
			if(_downloadCache.ContainsKey(url))
			{
				LogMessage(string.Format("Refreshing cached download. Possibly multiple fetches of {0} were started at the same time.", url));	
				_downloadCache[url] = data;
			}else
			{
				LogMessage(string.Format("Caching download {0}", url));
				_downloadCache.Add(url, data);
			}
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
