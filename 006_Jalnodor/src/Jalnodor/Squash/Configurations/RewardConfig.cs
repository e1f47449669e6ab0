/*
 * Describes one reward: where it shows, name and description fields, an image, a share flag and
 * the items it grants.
 */
using System.Collections.Generic;

using Jalnodor.Libraries.StoreFront;

namespace Jalnodor.Squash.Configurations
{
	public class RewardConfig
	{
		public int nameNum = 0;
		public int descriptionNum = 0;
		public string displayLocation = "mainMenuQueue";
		public string name = string.Empty;
		public string description = string.Empty;
		public string image = string.Empty;
		public bool shareable = true;
		public List<RewardItem> items = new List<RewardItem>();

		/// <summary>
		/// Replaces items with a single Coin item of the given amount and sets image and
		/// description; name and the other fields keep their values.
		/// </summary>
		public void GenerateDummyData(int rewardAmount)
		{
			this.items = new List<RewardItem>();
			RewardItem coin = new RewardItem();
			coin.amount = rewardAmount;
			coin.rewardType = "Coin";
			this.items.Add(coin);
			
			this.image = "Generic_Coin";
			this.description = "A lot of moneyz";
		}
	}
}
