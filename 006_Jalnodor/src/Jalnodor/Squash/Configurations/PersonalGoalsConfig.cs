/*
 * Describes a tiered goal track, by default in winStreak mode, where each tier has colours, three
 * icon names, a win count and a reward.
 */
using System.Collections.Generic;
using UnityEngine;
namespace Jalnodor.Squash.Configurations
{
	public class PersonalGoalsTierConfig
	{
		public string tierColourOne = "#770061";
		public string tierColourTwo = "#770061";
		public string textBubbleColour = "#770061";
		public string inactiveIcon = string.Empty;
		public string activeIcon = string.Empty;
		public string rewardedIcon = string.Empty;
		public int wins = 1;
		public RewardConfig reward = new RewardConfig();
	}

	public class PersonalGoalsConfig
	{
		public string mode = "winStreak";
		public List<PersonalGoalsTierConfig> tiers = new List<PersonalGoalsTierConfig>();

		/// <summary>
		/// Returns -1 when tiers is empty, so check before using it as an index.
		/// </summary>
		public int GetLastTierIndex()
		{
			return this.tiers.Count - 1;
		}
	}
}
