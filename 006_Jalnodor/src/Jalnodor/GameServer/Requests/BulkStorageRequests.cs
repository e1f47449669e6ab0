/*
 * Storage requests append a storage name to "/users/{user_id}/storage/". For example, "inventory"
 * gives "/users/{user_id}/storage/inventory". GET reads it, the friend variant fills in a user id,
 * and POST sends the data under "storage_data".
 */
using Jalnodor.GameServer.Enums;

namespace Jalnodor.GameServer.Requests
{
	public abstract class AbstractBulkStorageRequest : AbstractGameServerRequest
	{
		/// <summary>
		/// The name is concatenated without escaping, so a slash inside it adds path segments.
		/// </summary>
		public AbstractBulkStorageRequest(string storageName, RequestType type) : base(string.Concat("/users/{user_id}/storage/", storageName), type){}
	}
	
	public class GetBulkStorageRequest : AbstractBulkStorageRequest
	{
		public GetBulkStorageRequest(string storageName) : base(storageName, RequestType.GET){}
	}
	
	public class GetFriendBulkStorageRequest : GetBulkStorageRequest
	{
		public GetFriendBulkStorageRequest(string storageName, string userId) : base(storageName)
		{
			ReplaceInEndPoint("{user_id}", userId);
		}
	}
	
	public class PostBulkStorageRequest : AbstractBulkStorageRequest
	{
		public PostBulkStorageRequest(string storageName, object data) : base(storageName, RequestType.POST)
		{
			AddPostData("storage_data", data);
		}
	}
}
