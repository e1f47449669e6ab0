/*
 * Parses the reply to adding friends. On success, the "friends" array is mapped into FriendIdData
 * entries, each pairing a game-server user id with a Facebook id.
 */
using System.Collections.Generic;
using TinyJSON;
using UnityEngine;


namespace Jalnodor.GameServer.Responses
{
 public class AddFacebookFriendsResponse : AbstractGameServerResponse
 {
  public AddFacebookFriendsResponse() : base() {}

  public List<FriendIdData> friendGameServerIds { get; private set; }

  public override void OnResponse(bool succ, 
   string json, 
   short httpErrCode, 
   string errMessage, 
   IDictionary<string,string> heads)
  {
   base.OnResponse(succ, json, httpErrCode, errMessage, heads);

   if(success)
   {
    friendGameServerIds = jsonData["friends"].Make<List<FriendIdData>>();
   }
  }
 }
}
