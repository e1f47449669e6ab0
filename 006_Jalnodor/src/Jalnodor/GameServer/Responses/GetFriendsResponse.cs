/*
 * Parses a friends list together with the per-friend data sent with it. TinyJSON decodes each
 * entry into FriendData and its batch part into FriendServerData. That class's AfterDecode hook
 * then splits the nested users map into details, bank and xp. Once decoding is done, entries that
 * are null or fail IsValidUserId are dropped.
 */
using System.Collections.Generic;
using TinyJSON;

namespace Jalnodor.GameServer.Responses
{
 public partial class GetFriendsResponse : AbstractGameServerResponse
 {
  public GetFriendsResponse() : base() {}

  public List<FriendData> friends { get; private set; }

  public override void OnResponse(bool succ, 
   string json, 
   short httpErrCode, 
   string errMessage, 
   IDictionary<string,string> heads)
  {
   base.OnResponse(succ, json, httpErrCode, errMessage, heads);

   if(success)
   {
    friends = jsonData["friends"].Make<List<FriendData>>();

    // i advances only when an entry is kept, because RemoveAt shifts the next entry into slot i.
    // For [a, null, b], a is checked, null is removed, then b is checked at index 1.
    int i = 0;
    while(i < friends.Count)
    {
     if(friends[i] != null && IsValidUserId(friends[i].user_id))
     {
      ++i;
     }
     else
     {
      friends.RemoveAt(i);
     }
    }
   }
  }
 }

 public class FriendData
 {
  public string user_id  = string.Empty;
  public FriendServerData batch;
 }

 public class FriendServerData
 {
  /// <summary>
  /// Include makes TinyJSON fill this private field, which serves only as the source for the three
  /// public maps.
  /// </summary>
  [Include]
  private Dictionary<string, Dictionary<string, string>> users;
  public IDictionary<string,string> details;
  public IDictionary<string,string> bank;
  public IDictionary<string,string> xp;

  [AfterDecode]
  private void OnLoadComplete()
  {
   // Each section is copied only if present, so an absent section leaves its field null.
   if(users.ContainsKey("details"))
    details = users["details"];

   if(users.ContainsKey("bank"))
    bank = users["bank"];

   if(users.ContainsKey("xp"))
    xp = users["xp"];
  }

 }

 public class FriendIdData
 {
  public string user_id = string.Empty;
  public string facebook_id = string.Empty;
 }
}
