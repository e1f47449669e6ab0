/*
 * Grants the configured reward for each level crossed in one level-up, queues each reward for the
 * main menu, and then syncs with the server once.
 */
using Jalnodor.Squash.Configurations;

//Jalnodor/Downloads/RewardsForLevelUpsCommand.cs
namespace Jalnodor.Squash.Game
{
	public class RewardsForLevelUpsCommand : AwardRewardItemsCommand
	{
		public override void Execute(object param)
		{
			WelcomeScreenConfig.necFlowActivated = false;

			LevelGainedEventData eventData = param as LevelGainedEventData;
			// Covers indices oldLevel to newLevel - 1. Going from 3 to 5 uses levelInfos[3] and
			// [4] with reward ids "5" and "6", and both share texts name level 6.
			for (var i = eventData.oldLevel; i < eventData.newLevel; i++)
			{
                RewardConfig rewardConfig = Jalnodor.Squash.Configurations.SquashManifest.Instance.levels.levelInfos[i].reward;

                string rewardID = string.Empty + (i + 2);

				rewardConfig.displayLocation = "mainMenuQueue";

                ShareReward reward = new ShareReward();
                reward.rewardReason = ShareReason.LEVEL_UP;
				reward.firstParameter = (eventData.newLevel + 1).ToString();

				AwardReward(rewardConfig, 
                			AppHub.analyticsManager.INVENTORY_REASON_LEVEL_UP, 
                			rewardID, reward);
			}

            SyncWithServer();
		}
	}
}
