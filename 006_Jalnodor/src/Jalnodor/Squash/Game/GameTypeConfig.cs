/*
 * Plain configuration classes for a game mode: entry costs and rewards, game-type settings,
 * matchmaking filters, power-up prices, page flow and welcome-screen rating settings. Most of the
 * logic is in how entry cost is chosen. RegularMatchConfig.GetMatchCost picks a cost tier from the
 * player count, and within a tier a non-empty sale list replaces the standard one.
 * MatchCost.GetFirstCostInfo applies the same sale-first rule to a single entry.
 * WelcomeScreenConfig keeps two static flags that every instance shares.
 */
namespace Jalnodor.Squash.Game
{
	using System.Collections.Generic;
	using EventSystem;

	public class RegularMatchConfig
	{
		public GameTypeConfig gameTypeConfig = new GameTypeConfig();
		public MatchCost costToEnter = new MatchCost();
		/// <summary>
		/// Optional tier: while null, GetMatchCost falls through to the next lower tier.
		/// </summary>
		public MatchCost costToEnterTwoOpponents;
		public MatchCost costToEnterThreeOpponents;
		public MatchCost rematchCost = new MatchCost();
		public List<ItemInfo> rewards = new List<ItemInfo>();
		public Configurations.BackgroundConfig backgroundConfig;
		public ButtonModel menuButtonVisuals = new ButtonModel();
		public string summaryScreenBottomButton = string.Empty;

		public List<Configurations.RewardConfig> rewardsForPosition = new List<Configurations.RewardConfig>();

		/// <summary>
		/// Picks a tier by threshold on numPlayers, highest first. For example, with numPlayers 3,
		/// a null three-opponent cost and a set two-opponent cost, the two-opponent tier is used.
		/// With numPlayers 1, or with both optional tiers null, costToEnter is used. The list field
		/// itself is returned, so changing the result changes this config.
		/// </summary>
		public List<ItemInfo> GetMatchCost(int numPlayers)
		{
			if (numPlayers >= 3 && this.costToEnterThreeOpponents != null)
			{
				// A sale list with any entries replaces the standard list entirely rather than
				// merging with it.
				return this.costToEnterThreeOpponents.sale.Count > 0 ? this.costToEnterThreeOpponents.sale : this.costToEnterThreeOpponents.standard;
			}
			if (numPlayers >= 2 && this.costToEnterTwoOpponents != null)
			{
				return this.costToEnterTwoOpponents.sale.Count > 0 ? this.costToEnterTwoOpponents.sale : this.costToEnterTwoOpponents.standard;
			}
			return this.costToEnter.sale.Count > 0 ? this.costToEnter.sale : this.costToEnter.standard;
		}
	}

	public class GameTypeConfig
	{
		public string gameMode = string.Empty;
		public string gameType = string.Empty;
		public bool isChallenge;
		public string challengeName = string.Empty;
		public MatchmakingData matchmakingData = new MatchmakingData();
		public ScoreMatrixModel scoringMatrix = new ScoreMatrixModel();
		public FlowData flowData = new FlowData();
		public List<int> multiplayerRankXp = new List<int>();
		public Configurations.SinglePlayerRank singlePlayerRankXp = new Configurations.SinglePlayerRank();
		public string gameModeDescription = string.Empty;
		public string gameModeDescriptionTitle = string.Empty;
		public string gameModeDescriptionImage = string.Empty;
		public string gameModeBottomImage = string.Empty;
		public PowerupConfig powerupConfig = new PowerupConfig();
		public float chanceToChangeList;
		public bool canDispute = true;
		public float chanceToSeeBonusRound;
		public Alt alt;
		public string tournamentId = string.Empty;
		public EndConditions endConditions = new EndConditions();
		public EndConditions endConditionsBonusRound = new EndConditions();
		public bool isEvent;
		public bool isUnique;
		public bool tournamentPersonalGoalOnly;
		public bool shuffleList;
	}

	public class PowerupConfig
	{
		public float timeBonus = 10;
		public int powerupCostTime = 10;
		public int powerupCostDoubleTime = 20;
		public int powerupCostHint = 10;
		public int powerupCostIdea = 10;
		public int powerupCostHelp = 10;
		/// <summary>
		/// Starts empty, so no entry exists for any power-up until one is added.
		/// </summary>
		public List<bool> activePowerups = new List<bool>();
	}

	public class SkillRestrictions
	{
		public bool matchSkill = true;
		public bool recordSkill = true;
		public float deviations = 1.0f;
		/// <summary>
		/// The float extremes leave the skill range unbounded until the limits are set.
		/// </summary>
		public float minSkill = float.MinValue;
		public float maxSkill = float.MaxValue;
	}

	public class MatchmakingData
	{
		public MatchFilters matchFilters = new MatchFilters();
		public bool useCategoryListWeights = true;
		public bool useOpponentWeights = true;
		public bool useLetterWeights = true;
		public SkillRestrictions skill = new SkillRestrictions();
		public MatchBiasConfig matchBiasConfig = new MatchBiasConfig();
	}

	public class MatchBiasConfig
	{
		public string biasType = string.Empty;
		/// <summary>
		/// Used as the default amount when no other value is assigned.
		/// </summary>
		public int biasAmount = 100;
	}

	public class SkillFilters
	{
		public float minSkill;
		public float maxSkill;
	}

	public class MatchFilters
	{
		public int matchesRequested = 1;
		public bool playerEliminationEnabled;
		public int opponentsRequested = 1;
		public int roundsCount = 1;
		public int tournamentTier;
		public bool powerUpsEnabled = true;
		public bool forceNewMatch;
		public EndConditions  endConditions = new EndConditions();
		public int answersPerCategory = 1;
		/// <summary>
		/// Unlike the other reference fields, this one starts null, and Copy shares the same
		/// instance.
		/// </summary>
		public SkillFilters skill;

		public List<string> listIDRestrictions = new List<string>();
		public List<string> letterListRestrictions = new List<string>();
		public List<string> opponentInclude = new List<string>();
		public bool bonusRoundRestriction = true;
		public List<string> opponentExclude = new List<string>();
		public Dictionary<string, int> listIDWeights = new Dictionary<string, int>();
		public Dictionary<string, int> letterListWeights = new Dictionary<string, int>();
		public Dictionary<string, int> opponentIDWeights = new Dictionary<string, int>();

		/// <summary>
		/// A member-wise copy: lists, dictionaries and the skill filter stay shared with this one,
		/// so a caller that needs its own list assigns a new one to the copy.
		/// </summary>
		public MatchFilters Copy()
		{
			return (MatchFilters)MemberwiseClone();
		}
	}

	public class FlowData
	{
		public string showListPage = null;
		public string showDescriptionPage = null;
		/// <summary>
		/// Defaults to zero, unlike the page fields above, which default to null.
		/// </summary>
		public float changeList = 0f;
		public string starsPage = null;
		public string vsPlayerPage = null;
		public string experiencePage = null;
		public string resultsPage = null;
		public string coinsPage = null;
	}

	public class MatchCost
	{
		public List<ItemInfo> standard = new List<ItemInfo>();
		public List<ItemInfo> sale = new List<ItemInfo>();

		public ItemInfo GetFirstCostInfo()
		{
			// With both lists empty, a new ItemInfo is returned on each call, with an empty type
			// and quantity 0, so callers get no null.
			if (this.sale.Count == 0)
			{
				if (this.standard.Count > 0)
				{
					return this.standard[0];
				}
				return new ItemInfo();
			}
			// A non-empty sale list wins, as GetMatchCost charges the sale list. For example, sale 0
			// and standard 50 returns the sale entry of 0.
			return this.sale[0];
		}
	}

	public class ItemInfo
	{
		public string type = string.Empty;
		public long quantity;
	}

	public class Alt
	{
		public Dictionary<string, string> titles = new Dictionary<string, string>();
		public Dictionary<string, string> categories = new Dictionary<string, string>();
		public Dictionary<string, GradientButtonVisualData> colours = new Dictionary<string, GradientButtonVisualData>();
	}

	public class WelcomeScreenConfig
	{
		/// <summary>
		/// Static, so the value is shared by all instances and lasts for the whole process rather
		/// than belonging to one config.
		/// </summary>
		public static bool RATE_ME_OPENED_THIS_SESSION = false;
		public static bool necFlowActivated = false;
		public int rateDialogMinLevel = 0;
		public int rateDialogMinWins = 0;
		public ActionData rateDialogButtonAction = null;
		public ActionData enjoyDialogButtonAction = null;
	}
}
