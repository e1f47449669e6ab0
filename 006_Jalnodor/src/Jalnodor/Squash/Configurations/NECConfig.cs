using Jalnodor.IAP;
using Jalnodor.Squash.Game;


namespace Jalnodor.Squash.Configurations
{
	public class NECConfig
	{
		/// <summary>
		/// Returns the first entry in manifest order whose lock is STATE_AVAILABLE, or null if none
		/// is; later available entries are ignored.
		/// </summary>
		public static NECConfig GetActiveNEC()
		{
			foreach (NECConfig nec in 	SquashManifest.Instance.nec)
			{
				if (nec.lockNEC.GetLockState() == LockState.STATE_AVAILABLE)
				{
					return nec;
				}

			}
			return null;
		}

		public LockModel lockNEC = new LockModel();

		public bool nec_coin_pack_active = false;
		public CoinStoreItem nec_coin_pack = new CoinStoreItem();

		public bool nec_facebook_active = false;
		public int nec_facebook_reward = 0;//How much coins given for claiming FB rewards

		public bool nec_watch_ad_active;
		public RewardConfig nec_ad_reward = new RewardConfig();
	}
}
