/*
 * Parses a login reply: the install id comes from a response header, and the user token and user
 * id come from the body.
 */
using System.Collections.Generic;
using TinyJSON;

namespace Jalnodor.GameServer.Responses
{
 public class LoginResponse : AbstractGameServerResponse
 {
  public LoginResponse() : base() {}

  public string installId { get; private set; }
  public string userToken { get; private set; }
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
    // This header lookup throws if a successful reply arrives without the header.
    installId = heads["MCS-INSTALL-ID"];
    userToken = jsonData["user_token"];
    userId = jsonData["user_id"];
   }
  }
 }
}
