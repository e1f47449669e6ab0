/*
 * Grants the items of a reward configuration to the player and may queue a reward popup. Execute
 * unpacks an AwardRewardItemsCommandData and calls AwardReward, which passes the item list to
 * AwardRewardItems. That method sends each item either to the inventory or to a profile unlock,
 * and sets one of two instance flags for the store it touched. SyncWithServer must run after
 * awarding, because it reads those flags to decide whether to dispatch an inventory sync, save the
 * profile, do both or do neither.
 */
using Facebook.Unity;
using Jalnodor;
using Jalnodor.EventSystem;
using Jalnodor.Facebook;
using Jalnodor.Libraries.StoreFront;
using Jalnodor.Squash.Configurations;
using System.Collections.Generic;
using Jalnodor.Squash.Services.Analytics;
using Jalnodor.Squash.Services.ViewManager;

namespace Jalnodor.Squash.Game
{
    /// <summary>
    /// Parameter bundle for Execute. When sReward is null, the constructor stores a fresh
    /// ShareReward, so a caller that omits it still passes a non-null share reward to AwardReward.
    /// </summary>
    public class AwardRewardItemsCommandData
    {
        public RewardConfig rewardConfig;
        public string reason = string.Empty;
        public string uniqueIdentifier = string.Empty;
        public ShareReward shareReward = new ShareReward();

        public AwardRewardItemsCommandData(RewardConfig rc, string reason, string ui = "", ShareReward sReward = null)
        {
            this.reason = reason;
            this.uniqueIdentifier = ui;
            this.rewardConfig = rc;
            if (sReward == null)
            {
                shareReward = new ShareReward();
            }
            else
            {
                shareReward = sReward;
            }
        }
    }

    public class AwardRewardItemsCommand : Command
    {
        /// <summary>
        /// AwardRewardItems sets these to true as items land in each store, and only SyncWithServer
        /// reads them.
        /// </summary>
        protected bool syncInventory = false;
        protected bool syncProfile = false;

        public AwardRewardItemsCommand()
        {

        }

        /// <summary>
        /// The item category is the lowercased text before the first underscore, so "Frame_Gold"
        /// gives "frame". If that category is a key of rewardAssets, the method unlocks the item,
        /// reports the change together with the previously equipped item and returns true.
        /// Otherwise it changes nothing and returns false.
        /// </summary>
        protected bool SetProfileItemFromName(string name, string reason, string uniqueIdentifier = null)
        {
            // be careful, might not work for avatar_frame_x items!;
            string type = name.ToLower().Split('_')[0];
            if(SquashManifest.Instance.rewardAssets.ContainsKey(type))
            {
                // type exists as a valid setting in the Profile 
                string previousItemName = AppHub.playerStorage.Profile.data.GetCurrentItem(type);
                AppHub.playerStorage.Profile.data.UnlockInventoryAsset(type, name, true);
                AppHub.analyticsManager.VanityItemUpdate(reason, "received", name, previousItemName, "frame", AppHub.playerStorage.Profile.data.GetAvatarFrames().Count, uniqueIdentifier);
                return true;
            }
            return false;
        }

        protected void SyncWithServer()
        {
            if(syncInventory)
            {
                AppHub.eventDispatcher.Dispatch(PlayerStorageEvents.SYNC_INVENTORY);
            }
            if(syncProfile)
            {
                AppHub.playerStorage.Profile.SaveBulkStorage();
            }
        }

        /// <summary>
        /// Types listed under the "inventory" reward assets are added to the inventory, scaled by
        /// quantityMultiple: amount 5 with multiple 3 adds 15. Items whose amount is zero or
        /// negative are skipped. Any other type is tried as a profile item.
        /// </summary>
        protected void AwardRewardItems(List<RewardItem> rewards, string reason, string uniqueIdentifier = null, long quantityMultiple = 1)
        {
            foreach (RewardItem rewardItem in rewards)
            {
                if (SquashManifest.Instance.rewardAssets["inventory"].ContainsKey(rewardItem.rewardType))
                {
                    InventoryType iType = InventoryType.StringToType(rewardItem.rewardType);
                    if(iType != null && rewardItem.amount > 0)
                    {
                        syncInventory = true;
                        AppHub.playerStorage.Inventory.AddToItem(iType, rewardItem.amount * quantityMultiple, reason, uniqueIdentifier);
                    }
                }
                else
                {
                    // The call sits on the left of the || so it always runs. With syncProfile
                    // first, the unlock would be skipped once the flag was already true.
                    syncProfile = SetProfileItemFromName(rewardItem.rewardType, reason, uniqueIdentifier) || syncProfile;
                }
            }
        }

        /// <summary>
        /// Items are granted first, then displayLocation decides the popup. Only "mainMenuQueue"
        /// enqueues a RewardView. It carries shareReward for the level-up, personal-goal and
        /// end-of-game reasons and leaves it out for any other reason. "immediate", "none" and
        /// unknown values show nothing here.
        /// </summary>
        protected void AwardReward(RewardConfig reward, string reason, string uniqueIdentifier = null, ShareReward shareReward = null)
        {
            AwardRewardItems(reward.items, reason, uniqueIdentifier);

            if(reward.displayLocation == "immediate")
            {
            }
            else if(reward.displayLocation == "mainMenuQueue")
            {
                if(reason == new SquashAnalytics().INVENTORY_REASON_LEVEL_UP)
                {
                	AppHub.viewManager.EnqueuePreDisplayView(View.RewardView, reward, shareReward);
                }
                else if(reason == new SquashAnalytics().INVENTORY_REASON_PERSONAL_GOAL)
                {
                    AppHub.viewManager.EnqueuePreDisplayView(View.RewardView, reward, shareReward);
                }
                else if(reason == new SquashAnalytics().INVENTORY_REASON_END_OF_GAME)
                {
                    AppHub.viewManager.EnqueuePreDisplayView(View.RewardView, reward, shareReward);
                }
                else
                {
                    AppHub.viewManager.EnqueuePreDisplayView(View.RewardView, reward);
                }
            }
            else if(reward.displayLocation == "none")
            {
                //Because we don't want to send popups for achievements or unlocking a power up for the first time
            }
        }

        /// <summary>
        /// param must be an AwardRewardItemsCommandData. Any other type makes the as cast yield
        /// null, and reading its fields then throws a NullReferenceException.
        /// </summary>
        public override void Execute(object param)
        {
            AwardRewardItemsCommandData commandParam = param as AwardRewardItemsCommandData;
            AwardReward(commandParam.rewardConfig, commandParam.reason, commandParam.uniqueIdentifier, commandParam.shareReward);
            SyncWithServer();
        }
    }
}
