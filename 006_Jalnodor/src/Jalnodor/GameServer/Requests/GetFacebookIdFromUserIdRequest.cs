/*
 * Builds a POST that looks up connected-account ids for a list of peer user ids.
 */
using System.Collections.Generic;
using Jalnodor.GameServer.Enums;

namespace Jalnodor.GameServer.Requests
{
 public class GetFacebookIdFromUserIdRequest : AbstractGameServerRequest
 {
  public GetFacebookIdFromUserIdRequest(List<string> userIds, string type = null)
   : base ("/users/{user_id}/connected_accounts/peers", RequestType.POST)
  {
   AddPostData("peer_ids", userIds);
   // A null type falls back to "facebook". Any other value, including an empty string, is sent as
   // given.
   if(type != null)
   {
    AddPostData("get_ids_for_third_party_type", type);
   }
   else
   {
    AddPostData("get_ids_for_third_party_type", "facebook");
   }
  }
 }
}
