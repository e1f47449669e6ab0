/*
 * Builds a GET with no body for the user's friends, with the third-party id type fixed in the
 * query string.
 */
using Jalnodor.GameServer.Enums;

namespace Jalnodor.GameServer.Requests
{
 public class GetFacebookFriendsRequest : AbstractGameServerRequest
 {
  public GetFacebookFriendsRequest() 
   : base ("/users/{user_id}/friends?get_ids_for_third_party_type=facebook", RequestType.GET)
  {
  }
 }
}
