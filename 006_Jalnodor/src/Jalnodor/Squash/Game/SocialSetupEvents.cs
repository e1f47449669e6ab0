namespace Jalnodor.Squash.Game
{
	public enum SocialSetupEvents
	{
		/// <summary>
		/// NONE is 0, so a default value names no setup event.
		/// </summary>
		NONE,
		FACEBOOK_SETUP_EVENT,
		FACEBOOK_STATE_CHANGE
	}
}
