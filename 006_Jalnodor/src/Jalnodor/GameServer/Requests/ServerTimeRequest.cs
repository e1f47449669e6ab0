/*
 * Builds a GET with no body for the server timestamp endpoint.
 */
using Jalnodor.GameServer.Enums;

namespace Jalnodor.GameServer.Requests
{
 public class ServerTimeRequest : AbstractGameServerRequest
 {
  public ServerTimeRequest() 
   : base ("/ts", RequestType.GET)
  {
  }
 }
}
