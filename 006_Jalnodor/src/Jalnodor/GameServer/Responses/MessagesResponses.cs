/*
 * Responses for sending, fetching and deleting messages. Send and delete keep nothing beyond the
 * base fields, so callers read only success and the error details. Fetch maps the "messages" array
 * into MessageData entries.
 */
using System.Collections.Generic;
using TinyJSON;

namespace Jalnodor.GameServer.Responses
{
 public class SendMessageResponse : AbstractGameServerResponse
 {
  public SendMessageResponse() : base() {}

  public override void OnResponse(bool succ, 
   string json, 
   short httpErrCode, 
   string errMessage, 
   IDictionary<string,string> heads)
  {
   base.OnResponse(succ, json, httpErrCode, errMessage, heads);

   if(success)
   {
   }
  }
 }

 public class GetMessagesResponse : AbstractGameServerResponse
 {
  /// <summary>
  /// Starts empty, so callers can iterate it even after a failed fetch.
  /// </summary>
  public List<MessageData> messages = new List<MessageData>();

  public GetMessagesResponse() : base() {}

  public override void OnResponse(bool succ, 
   string json, 
   short httpErrCode, 
   string errMessage, 
   IDictionary<string,string> heads)
  {
   base.OnResponse(succ, json, httpErrCode, errMessage, heads);

   if(success)
   {
    messages = jsonData["messages"].Make<List<MessageData>>();
   }
  }

  /// <summary>
  /// The field names match the JSON keys. data holds the free-form payload that SendMessageRequest
  /// posts, and timestamp is kept as text.
  /// </summary>
  public class MessageData
  {
   public string user_id;
   public string timestamp;
   public string id;
   public object data;
   public string action;
  }
 }

 public class DeleteMessageResponse : AbstractGameServerResponse
 {
  public DeleteMessageResponse() : base() {}

  public override void OnResponse(bool succ, 
   string json, 
   short httpErrCode, 
   string errMessage, 
   IDictionary<string,string> heads)
  {
   base.OnResponse(succ, json, httpErrCode, errMessage, heads);

   if(success)
   {
   }
  }
 }
}
