/*
 * Named error codes: 401 matches the HTTP Unauthorized status, and the others are negative or
 * zero.
 */
namespace Jalnodor.GameServer.Services
{
 public class GameServerError
 {
  public const int CANCELLED = -2;
  public const int UNDEFINED = -1;
  public const int TIMEOUT = 0;
  public const int AUTHENTICATION_FAILED = 401;
 }
}
