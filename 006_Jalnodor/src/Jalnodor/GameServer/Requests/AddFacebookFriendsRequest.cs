/*
 * Builds a POST to the user's friends/add endpoint. The id list goes under "friend_ids", and
 * "third_party_type" is always "facebook".
 */
using System.Collections.Generic;
using Jalnodor.GameServer.Enums;

namespace Jalnodor.GameServer.Requests
{
 public class AddFacebookFriendsRequest : AbstractGameServerRequest
 {

  public AddFacebookFriendsRequest(List<string> facebookIds)
   : base ("/users/{user_id}/friends/add", RequestType.POST)
  {
   AddPostData("friend_ids", facebookIds);
   AddPostData("third_party_type", "facebook");
  }
 }
}
