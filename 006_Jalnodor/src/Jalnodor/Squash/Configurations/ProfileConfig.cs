/*
 * Two profile display flags: skill hidden and UDID shown by default.
 */
namespace Jalnodor.Squash.Configurations
{
	public class ProfileConfig
	{
		public bool showSkill = false;
		public bool showUDID = true;
		

	}
}
