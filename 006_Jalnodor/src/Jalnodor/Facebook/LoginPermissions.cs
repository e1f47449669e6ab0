/*
 * Facebook permission names kept as constants, so callers share one spelling of each.
 */
namespace Jalnodor.Facebook
{
	public static class LoginPermissions
	{
		public const string PUBLIC_PROFILE = "public_profile";
		public const string USER_FRIENDS = "user_friends";
		public const string EMAIL = "email";
		public const string PUBLISH_ACTIONS = "publish_actions";
	}
}
