/*
 * Builds a POST to the user's xp/add endpoint, sending the given name-to-amount map under the key
 * "changes".
 */
using System.Collections.Generic;
using Jalnodor.GameServer.Enums;

namespace Jalnodor.GameServer.Requests
{
 public class AddExperienceRequest : AbstractGameServerRequest
 {

  public AddExperienceRequest(IDictionary<string, long> changes)
   : base ("/users/{user_id}/xp/add", RequestType.POST)
  {
   AddPostData("changes", changes);
  }
 }
}
