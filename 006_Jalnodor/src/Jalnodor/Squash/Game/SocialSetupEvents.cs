namespace Jalnodor.Squash.Game
{
	public enum SocialSetupEvents
	{
		/// <summary>
		/// NULL_PROVIDER is 0, so a default value names no setup event.
		/// </summary>
		NULL_PROVIDER,
		FACEBOOK_SETUP_EVENT,
		FACEBOOK_STATE_CHANGE
	}
}
