/*
 * Parses the reply to a connected-accounts lookup, keeping the linked game user id.
 */
using System.Collections.Generic;
using TinyJSON;

namespace Jalnodor.GameServer.Responses
{
 public class ConnectedAccountsFacebookResponse : AbstractGameServerResponse
 {
  public ConnectedAccountsFacebookResponse() : base() {}

  public string connectedUserId    { get; private set; }

  public override void OnResponse(bool succ, 
   string json, 
   short httpErrCode, 
   string errMessage, 
   IDictionary<string,string> heads)
  {
   base.OnResponse(succ, json, httpErrCode, errMessage, heads);

   if(success)
   {
    // The cast requires the body to be a JSON object. A missing user_id yields an empty string
    // instead of an exception.
    ProxyObject jsonResults = (ProxyObject)jsonData;
    connectedUserId = jsonResults.ContainsKey("user_id") ? jsonResults["user_id"] : string.Empty;
   }
  }
 }
}
