/*
 * Requests for the user's messages of a given type, with the type name spliced into each endpoint
 * path. Sending posts the recipients, a free-form data object and an action. Fetching is a GET
 * with an optional since filter. Deleting posts a single message id.
 */
using System.Collections.Generic;
using Jalnodor.GameServer.Enums;

namespace Jalnodor.GameServer.Requests
{
 public class SendMessageRequest : AbstractGameServerRequest
 {
  public SendMessageRequest(string messageType, List<string> recipients, object data, string action)  
   : base ("/users/{user_id}/messages/" + messageType + "/send", RequestType.POST)
  {
   AddPostData("recipient_user_ids", recipients);
   AddPostData("data", data);
   AddPostData("action", action);
  }
 }

 public class GetMessagesRequest : AbstractGameServerRequest
 {
  public GetMessagesRequest(string messageType, long since_timestamp = 0)  
   : base ("/users/{user_id}/messages/" + messageType + "{PARAMS}", RequestType.GET)
  {
   // A timestamp of zero or less drops the query, so the default 0 sends the bare path, while 1500
   // yields "?since_timestamp=1500". Either way the placeholder is always replaced and never left
   // in the path.
   if(since_timestamp > 0)
    ReplaceInEndPoint("{PARAMS}", "?since_timestamp=" + since_timestamp);
   else
    ReplaceInEndPoint("{PARAMS}", string.Empty);
  }
 }

 public class DeleteMessageRequest : AbstractGameServerRequest
 {
  public DeleteMessageRequest(string messageType, string messageId)  
   : base ("/users/{user_id}/messages/" + messageType + "/delete", RequestType.POST)
  {
   AddPostData("message_id", messageId);
  }
 }
}
