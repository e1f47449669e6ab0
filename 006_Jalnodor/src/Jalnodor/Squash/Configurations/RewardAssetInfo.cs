/*
 * A title and an image name, both empty unless set.
 */
namespace Jalnodor.Squash.Configurations
{
	public class RewardAssetInfo
	{
		public string title = string.Empty;
		public string image = string.Empty;
	}
}
