/*
 * Parses a logout reply, keeping the user id the server reports. It does so only when the body's
 * success flag is true.
 */
using System.Collections.Generic;
using TinyJSON;

namespace Jalnodor.GameServer.Responses
{
 public class LogoutResponse : AbstractGameServerResponse
 {
  public LogoutResponse() : base() {}

  public string userId { get; private set; }

  public override void OnResponse(bool succ, 
   string json, 
   short httpErrCode, 
   string errMessage, 
   IDictionary<string,string> heads)
  {
   base.OnResponse(succ, json, httpErrCode, errMessage, heads);

   if(success)
   {   
    userId = jsonData["user_id"];
   }
  }
 }
}
