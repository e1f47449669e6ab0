/*
 * Awards the rewards carried by a tournament inbox message, waits for the matching sync, deletes
 * the message and then shows either the reward view or an error view. ShowTournamentRewardData
 * bundles the reward config, the message id and the share reward, and flags itself invalid when
 * any of them is null. The command keeps that data and two sync listeners in fields, so the
 * completion handlers, which run later from events, can reach them and remove the listeners. Delay
 * holds the action open until MessageDeleted calls Complete.
 */
using UnityEngine;

using System.Collections.Generic;

using Jalnodor;
using Jalnodor.EventSystem;
using Jalnodor.Squash.Configurations;
using Jalnodor.Squash.Game;
using Jalnodor.Squash.Services.Analytics;
using Jalnodor.Squash.Services.GameServer;
using Jalnodor.Squash.Services.ViewManager;
using AppHub = Jalnodor.AppHub;
using Jalnodor.Squash;

namespace Jalnodor.Squash.Game
{
    public class ShowTournamentRewardData
    {
        public RewardConfig rewardConfig = null;
        public string messageID = string.Empty;
        public ShareReward shareReward = new ShareReward();
        public bool validFormat = true;

        /// <summary>
        /// Each null argument leaves its field at the default value and sets validFormat to false;
        /// PerformAction then ignores the data.
        /// </summary>
        public ShowTournamentRewardData(RewardConfig rc, string mID, ShareReward sReward)
        {
            if(rc != null)
            {
                this.rewardConfig = rc;
            }
            else
            {
                this.validFormat = false;
            }

            if(mID != null)
            {
                this.messageID = mID;
            }
            else
            {
                this.validFormat = false;
            }

            if( sReward != null )
            {
                shareReward = sReward;
            }
            else
            {
                this.validFormat = false;
            }
        }
    }

    public class ShowTournamentRewardActionCommand : MutuallyExclusiveAction
    {
        public const string ACTION_BODY_KEY_TOURNAMENT_REWARD_DATA = "ShowTournamentRewardData";
        private ShowTournamentRewardData ShowRewardStructure = null;
        private EventDispatcher.EventHandlerDelegate _onSyncSuccess;
        private EventDispatcher.EventHandlerDelegate _onSyncError;

        public ShowTournamentRewardActionCommand() : base()
        {
        }

        protected override void PerformAction (object param)
        {
            // param is expected to be a Dictionary; any other type makes localParam null, and the
            // ContainsKey call then throws.
            Dictionary<string, object> localParam = param as Dictionary<string, object>;

            ShowTournamentRewardData data = null;
            if ( localParam.ContainsKey( ACTION_BODY_KEY_TOURNAMENT_REWARD_DATA ) )
            {
                data = localParam[ ACTION_BODY_KEY_TOURNAMENT_REWARD_DATA ] as ShowTournamentRewardData;
            }

            if ( data == null || !data.validFormat )
            {
                return;
            }

            // Overrides the display location on the passed config object itself.
            data.rewardConfig.displayLocation = "immediate";

            // Stored before the item loop because the unknown-type branch calls
            // OnCompleteAddingRewards, which reads messageID from this field.
            ShowRewardStructure = data;

			bool hasInventory = false;
			bool hasFrame = false;

			// Each item is sorted as inventory, frame or unknown. An unknown type finishes the
			// action at once as a failure, and nothing is awarded.
			foreach ( var tmpConfig in data.rewardConfig.items ) {
				if ( SquashManifest.Instance.rewardAssets [ "inventory" ].ContainsKey( tmpConfig.rewardType ) )
				{
					InventoryType inv = InventoryType.StringToType( tmpConfig.rewardType );
					// Only a known inventory type with a positive amount sets hasInventory; a zero
					// amount is still recognised but does not count as inventory.
					if ( inv != null && tmpConfig.amount > 0 )
					{
						hasInventory = true;
					}
				}
				else if ( SquashManifest.Instance.rewardAssets [ "frames" ].ContainsKey( tmpConfig.rewardType ) )
				{
					hasFrame = true;
				}
				else
				{
					OnCompleteAddingRewards( false );
					return;
				}
			}

			// With only frames, completion waits for the profile's syncComplete; with any
			// inventory item, it waits for the inventory sync success or error event instead.
			if ( hasFrame && !hasInventory )
			{
				AppHub.playerStorage.Profile.syncComplete += OnCompleteAddingRewardsSuccess;
			}
			else
			{
				_onSyncSuccess = delegate(object obj) {
					OnCompleteAddingRewards( true );
				};
				_onSyncError = delegate(object obj) {
					OnCompleteAddingRewards( false );
				};
				AppHub.eventDispatcher.AddListener( PlayerStorageEvents.SYNC_INVENTORY_SUCCESS, _onSyncSuccess );
				AppHub.eventDispatcher.AddListener( PlayerStorageEvents.SYNC_INVENTORY_ERROR, _onSyncError );
			}

            // Dispatched after the listeners are attached, so a sync that finishes during the
            // dispatch is still handled.
            AppHub.eventDispatcher.Dispatch( GameEvents.AWARD_REWARD_ITEMS,
				new AwardRewardItemsCommandData( data.rewardConfig, SquashAnalytics.INVENTORY_REASON_TOURNAMENT_COMPLETE, string.Empty, null ) );

            Delay();
        }

        private void OnCompleteAddingRewardsSuccess()
		{
			// Unsubscribes first so the handler runs only once per award.
			AppHub.playerStorage.Profile.syncComplete -= OnCompleteAddingRewardsSuccess;
			OnCompleteAddingRewards( true );
		}

        public void OnCompleteAddingRewards(bool success)
        {
            // The message is deleted whether or not the award succeeded.
            InboxModel.instance.Delete( ShowRewardStructure.messageID, MessageDeleted );

            // The null checks let this run on the frame-only path, where the delegates were never
            // created.
            if( _onSyncSuccess != null )
            {
                AppHub.eventDispatcher.RemoveListener( PlayerStorageEvents.SYNC_INVENTORY_SUCCESS, _onSyncSuccess );
                _onSyncSuccess = null;
            }
            if( _onSyncError != null )
            {
                AppHub.eventDispatcher.RemoveListener( PlayerStorageEvents.SYNC_INVENTORY_ERROR, _onSyncError );
                _onSyncError = null;
            }
        }

        public void MessageDeleted(InboxModel.Status status)
        {
            // Complete runs before any view is added, whatever the status.
            Complete();

            if(status == InboxModel.Status.SUCCESS)
            {
                // The reward view receives the config and the share reward, plus a callback that
                // adds the inbox view.
                ViewDisplayQueueItem viewData = new ViewDisplayQueueItem( ShowRewardStructure.rewardConfig,
                    delegate
                    {
                        AppHub.viewManager.AddView( View.InboxView );
                    },
                    ShowRewardStructure.shareReward
                );

                AppHub.viewManager.AddView( View.RewardView, viewData, false );
            }
            else if (status == InboxModel.Status.FAILED)
            {
                AppHub.viewManager.AddReturnableView( View.ErrorView, new ErrorViewDataModel( false ) );
            }
            else if( status == InboxModel.Status.FAILED_TERMINAL_ERROR )
            {
                AppHub.viewManager.AddReturnableView( View.ErrorView, new ErrorViewDataModel( true ) );
            }
        }
    }
}
