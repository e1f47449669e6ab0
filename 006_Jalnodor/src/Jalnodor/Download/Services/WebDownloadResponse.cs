/*
 * Generic callback that hands back a download response, limited to AbstractDownloadResponse
 * subtypes.
 */
using Jalnodor.Download.Responses;

namespace Jalnodor.Download.Services
{
	public delegate void WebDownloadResponse<TResponse>(TResponse response)
		where TResponse : AbstractDownloadResponse;
}
