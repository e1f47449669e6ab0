/*
 * Parses a peer-id lookup into a map from each user id to its list of third-party ids. It logs the
 * raw body on success and the error text on failure.
 */
using System.Collections.Generic;
using TinyJSON;
using UnityEngine;

namespace Jalnodor.GameServer.Responses
{
 public class GetFacebookIdFromUserIdResponse : AbstractGameServerResponse
 {
  /// <summary>
  /// Initialised empty, so after a failed response it stays an empty map rather than null.
  /// </summary>
  public Dictionary<string, List<string>> idsToFacebook = new Dictionary<string, List<string>>();

  public GetFacebookIdFromUserIdResponse() : base() {}

  public override void OnResponse(bool succ, 
   string json, 
   short httpErrCode, 
   string errMessage, 
   IDictionary<string,string> heads)
  {
   base.OnResponse(succ, json, httpErrCode, errMessage, heads);

   if(success)
   {
    Debug.Log("GetFacebookIdFromUserIdResponse: success - " + json);
    idsToFacebook = jsonData["peers"].Make<Dictionary<string, List<string>>>();
   }
   else
   {
    Debug.LogError("GetFacebookIdFromUserIdResponse: fail - " + errMessage);
   }
  }
 }
}
