/*
 * Groups reward definitions: store ad rewards keyed by string, plus single rewards for restored
 * purchases and accepted disputes.
 */
using System.Collections.Generic;

using Jalnodor.Libraries.StoreFront;


namespace Jalnodor.Squash.Configurations
{
	public class GenericRewardsConfig
	{
		public Dictionary<string, RewardConfig> store_ad_reward = new Dictionary<string, RewardConfig>();
		public RewardConfig restore_purchase_reward = new RewardConfig();
		public RewardConfig dispute_accepted_reward = new RewardConfig();
	}
}
