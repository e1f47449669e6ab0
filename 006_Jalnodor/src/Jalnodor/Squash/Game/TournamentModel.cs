/*
 * Holds the data for one tournament: its time window, rank tiers, personal goals, leaderboard
 * colours and asset names. A rank is turned into a tier index by GetTierOfRank, and that index is
 * then used to read a tier's asset strings through the TournamentKeys constants. Each tier keeps
 * its rank range as a two-entry list and its assets in a string dictionary. A key that is missing
 * from that dictionary, or a tier index that is out of range, makes the getters throw rather than
 * return a default. GenerateDummyData fills a tier with fixed values built from its arguments.
 */
using Jalnodor.Libraries.Magic.MoreFunAdAPI;
using Jalnodor.Player;
using Jalnodor.Squash.Configurations;
using Jalnodor.Utilities;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Purchasing;
using DG.Tweening;
using BELTEZA;
using Jalnodor.EventSystem;
using System.Linq;

namespace Jalnodor.Squash.Game
{
    public class ScoreModel
    {
        /// <summary>
        /// Nullable, but starts at 0 rather than null.
        /// </summary>
        public long? score = 0;
        public string user_id = string.Empty;
        public string tournament_id = string.Empty;
        public string leaderboard_id = string.Empty;
    }

    public class LeaderboardButtonColour
    {
        public string circleColour = string.Empty;
        public string outsideColour = string.Empty;
        public string startGradient = string.Empty;
        public string endGradient = string.Empty;
    }

    public class TournamentModel
    {
        public long startTime;
        public long endTime;
        public List<TournamentTiersModel> tiers = new List<TournamentTiersModel>();
        public PersonalGoalsConfig personalGoals = new PersonalGoalsConfig();

        public LeaderboardButtonColour playerColour = new LeaderboardButtonColour();
        public LeaderboardButtonColour opponentColour = new LeaderboardButtonColour();

        public string unrankedImageName = string.Empty;
        public string assetBundle = string.Empty;
        public string playButtonId = string.Empty;
        public string tournamentName = string.Empty;
        public string leaderboardName = string.Empty;

        /// <summary>
        /// Upper bound on how many leaderboard rows the tournament view builds around the player.
        /// Defaults to a single row.
        /// </summary>
        public int maxLeaderboardView = 1; 

        LeaderboardModel leaderboard;
        public LeaderboardModel LeaderBoard
        {
            get
            {
                return leaderboard;
            }
            set
            {
                leaderboard = value;
            }
        }


        /// <summary>
        /// Scans the tiers in list order and returns the first tier whose inclusive start..end
        /// range holds the rank, so overlapping ranges resolve to the earlier tier. A rank outside
        /// every range falls back to the last tier. For example, with tiers [1,1], [2,10] and
        /// [11,50], rank 5 gives 1 and rank 80 gives 2. With no tiers at all it returns -1, which
        /// the asset getters below cannot index.
        /// </summary>
        public int GetTierOfRank(int rank)
        {
            for (int i = 0; i < tiers.Count; i++)
            {
                TournamentTiersModel tier = tiers[i];

                int tierStart;
                int tierEnd;

                tierEnd = tier.endIndex;
                tierStart = tier.startIndex;

                if (rank >= tierStart && rank <= tierEnd)
                {
                    return i;
                }
            }

            return tiers.Count - 1;
        }

        /// <summary>
        /// Each getter indexes tiers directly and reads one key from that tier's assets. An
        /// out-of-range tier throws ArgumentOutOfRangeException, and an absent key throws
        /// KeyNotFoundException.
        /// </summary>
        public string GetLeaderboardName(int tier)
        {
            return tiers[tier].Assets[TournamentKeys.LEADERBOARD_NAME_KEY];
        }

        public string GetTierImageForLeaderboard(int tier)
        {
            return tiers[tier].Assets[TournamentKeys.TIER_ICON];
        }

        public string GetTierImageForTierReward(int tier)
        {
            return tiers[tier].Assets[TournamentKeys.TIER_REWARD_ICON];
        }

        public string GetStringForTierReward(int tier)
        {
            return tiers[tier].Assets[TournamentKeys.TIER_REWARD_STRING_KEY];
        }
    }

    public class TournamentKeys
    {

        //leaderboard data keys
        public const string TIER_ICON = "tier_icon";
        public const string TIER_REWARD_ICON = "reward_icon";
        public const string TIER_REWARD_STRING_KEY = "reward_string_key";
        public const string LEADERBOARD_NAME_KEY = "leaderboard_title";

        //leaderboard key names
        public const string LEADERBOARD_SCORE_NAME = "scores";
        public const string LEADERBOARD_STREAK_NAME = "streaks";
        public const string LEADERBOARD_PERSONALGOALTIER_NAME = "personalgoaltiers";

        //personal goal data keys
        public const string PERSONAL_GOAL_STREAK_NAME = "winStreak";
        public const string PERSONAL_GOAL_WINS_NAME = "winTotal";
    }

    public class TournamentTiersModel
    {
        /// <summary>
        /// Entry 0 is the first rank of the tier and entry 1 is the last, both inclusive.
        /// </summary>
        public List<int> range = new List<int>();
        public RewardConfig reward = new RewardConfig();
        /// <summary>
        /// Private, but exposed by reference through Assets. GenerateDummyData replaces the whole
        /// dictionary.
        /// </summary>
        Dictionary<string, string> assets = new Dictionary<string, string>();

        /// <summary>
        /// Replaces range, assets and reward outright. The reward icon is always the fixed coin
        /// name. The reward string is the amount as text, for example 500 gives "500", or empty
        /// when the amount is 0 or less.
        /// </summary>
        public void GenerateDummyData(int start, int end, string leaderboardIcon, int rewardAmount)
        {
            range = new List<int>();
            range.Add(start);
            range.Add(end);

            assets = new Dictionary<string, string>();
            assets.Add(TournamentKeys.TIER_ICON, leaderboardIcon);
            assets.Add(TournamentKeys.TIER_REWARD_ICON, "Generic_Coin");

            if (rewardAmount > 0)
            {
                assets.Add(TournamentKeys.TIER_REWARD_STRING_KEY, rewardAmount.ToString());
            }
            else
            {
                assets.Add(TournamentKeys.TIER_REWARD_STRING_KEY, string.Empty);
            }

            reward = new RewardConfig();
            reward.GenerateDummyData(rewardAmount);
        }

        /// <summary>
        /// Returns -1 when the range is empty, and endIndex does the same when it has fewer than
        /// two entries. A tier with an incomplete range therefore matches no rank of 1 or more in
        /// GetTierOfRank.
        /// </summary>
        public int startIndex
        {
            get
            {
                if (range.Count < 1)
                {
                    return -1;
                }

                return range[0];
            }
        }

        public int endIndex
        {
            get
            {
                if (range.Count < 2)
                {
                    return -1;
                }

                return range[1];
            }
        }

        public RewardConfig Reward
        {
            get
            {
                return reward;
            }
        }

        public Dictionary<string, string> Assets
        {
            get
            {
                return assets;
            }
        }
    }
}
