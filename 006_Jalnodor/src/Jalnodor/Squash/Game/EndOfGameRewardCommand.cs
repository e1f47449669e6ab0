/*
 * Awards an end-of-game reward through the AwardRewardItemsCommand steps, then syncs the stores it
 * touched. The reason is fixed to end-of-game, and the unique identifier is the current match ID
 * from MatchManager.
 */
using Jalnodor.Libraries.StoreFront;
using Jalnodor.Squash.Configurations;
using Jalnodor.Squash.Services.Analytics;
using Jalnodor.Squash.Services.ViewManager;
using Facebook.Unity;
using Jalnodor;
using Jalnodor.EventSystem;
using Jalnodor.Facebook;

namespace Jalnodor.Squash.Game
{
    /// <summary>
    /// Unlike AwardRewardItemsCommandData, this constructor stores sReward as given. Omitting it
    /// therefore replaces the initializer's instance with null.
    /// </summary>
    public class EndOfGameRewardCommandData
    {
        public RewardConfig rewardConfig;
        public ShareReward shareReward = new ShareReward();

        public EndOfGameRewardCommandData(RewardConfig rc, ShareReward sReward = null)
        {
            this.rewardConfig = rc;
            this.shareReward = sReward;
        }
    }

    public class EndOfGameRewardCommand : AwardRewardItemsCommand
    {
        public EndOfGameRewardCommand()
        {

        }

        public override void Execute(object param)
        {
            EndOfGameRewardCommandData commandParam = param as EndOfGameRewardCommandData;
            AwardReward(commandParam.rewardConfig, AppHub.analyticsManager.INVENTORY_REASON_END_OF_GAME, MatchManager.Instance.currentGameModel.matchID, commandParam.shareReward);
            SyncWithServer();
        }
    }
}
