/*
 * Holds matchmaking tuning values. The three WeightTrackingData blocks are null by default, while
 * SkillConfig is created eagerly so it is not null by default.
 */
using UnityEngine;

namespace Jalnodor.Squash.Game
{
    public class MatchmakingConfig
    {
        public WeightTrackingData weightDataCategoryList = null;
        public WeightTrackingData weightDataOpponents = null;
        public WeightTrackingData weightDataLetters = null;
        public SkillConfig skill = new SkillConfig();
    }

	public class SkillConfig
	{
		public bool shouldTrack = true;
		
		// Match balancing
		public float defaultVolatility = 0.06f;
		public float defaultTau = 0.75f;
		public float minimumDeviation = 100.0f;
	}

	public class WeightTrackingData
	{
		public bool shouldTrack = true;
		public int incrementValue = 10;
		public int maxTracked = 5;
	}
}
