/*
 * Lists per-level experience thresholds with their rewards, and defines SinglePlayerRank holding
 * two integers that default to 1 and 100.
 */
using System.Collections.Generic;

namespace Jalnodor.Squash.Configurations
{
	public class SinglePlayerRank
	{
		public int a = 1;
		public int b = 100;
	}

	public class LevelConfig
	{
		public List<LevelInfo> levelInfos;

		public LevelConfig()
		{
			levelInfos = new List<LevelInfo>();
		}
	}

	public class LevelInfo
	{
		public int expNeeded;
		public RewardConfig reward = new RewardConfig();
	}
}
