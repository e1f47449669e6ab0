using Jalnodor.Squash.Game;

namespace Jalnodor.Squash.Configurations
{
	public class BackgroundConfig
	{
		/// <summary>
		/// The first background in manifest order whose lock is STATE_AVAILABLE wins; returns null
		/// when none is.
		/// </summary>
		public static BackgroundConfig GetActiveBackground()
		{
			foreach (BackgroundConfig bg in SquashManifest.Instance.background)
			{
				if (bg.lockBackground.GetLockState() == LockState.STATE_AVAILABLE)
				{
					return bg;
				}
				
			}
			return null;
		}


		public LockModel lockBackground = new LockModel();
		public string gradientColourOne = "#6E002E";
		public string gradientColourTwo = "#000000";
		public string overrideImage = string.Empty;
		

	}
}
