/*
 * Builds a POST with no body to the logout endpoint.
 */
using Jalnodor.GameServer.Enums;

namespace Jalnodor.GameServer.Requests
{
 public class LogoutRequest : AbstractGameServerRequest
 {
  public LogoutRequest()	
   : base ("/users/logout", RequestType.POST)
  {
  }
 }
}
