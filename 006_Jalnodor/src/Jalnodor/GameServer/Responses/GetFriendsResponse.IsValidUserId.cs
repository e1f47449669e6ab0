namespace Jalnodor.GameServer.Responses
{
 public partial class GetFriendsResponse
 {
  /// <summary>
  /// A friend entry is kept only when it carries a user id.
  /// </summary>
  private static bool IsValidUserId(string userId)
  {
   return !string.IsNullOrEmpty(userId);
  }
 }
}
