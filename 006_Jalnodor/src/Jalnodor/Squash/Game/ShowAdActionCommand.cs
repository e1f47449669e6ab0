using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using Jalnodor.EventSystem;
using Jalnodor.Libraries.Magic.MoreFunAdAPI;
using Jalnodor.Squash.Configurations;
using Jalnodor.Squash.Services.ViewManager;
using Jalnodor.Http.Utils;

namespace Jalnodor.Squash.Game
{
	public class ShowAdActionCommand : Command, IMoreFunAdAPIListener
	{
		private const string ACTION_BODY_AD_TYPE = "adType";
		private const string ACTION_BODY_REWARD = "adReward";

		private bool _isIncentivized;
		private bool _isShowingAd;
		private bool _adDidReward;
		private RewardConfig _rewardConfig;

		public ShowAdActionCommand() {}
		
		public override void Execute (object param)
		{
			// Delay holds the command open until an ad callback calls Complete.
			Delay();
			Dictionary<string, object> data = param as Dictionary<string, object>;
			string type = "interstitial";
			// With no type given an interstitial is shown; any value other than "incentivized"
			// also counts as interstitial.
			if(data.ContainsKey(ACTION_BODY_AD_TYPE))
			{
				type = data[ACTION_BODY_AD_TYPE] as string;
				if(type == "incentivized")
				{
					_isIncentivized = true;
				}
			}
			if(data.ContainsKey(ACTION_BODY_REWARD))
			{
				var rewardData = data[ACTION_BODY_REWARD] as Dictionary<string, object>;
				// Round-trips the reward through JSON to turn the loose dictionary into a typed
				// RewardConfig.
				TinyJSON.JSON.MakeInto(TinyJSON.JSON.Load(TinyJSON.JSON.Dump(rewardData)), out _rewardConfig);
			}

			_isShowingAd = true;
			// Registers this command as the ad listener, so the callbacks below refer to this
			// instance.
			MoreFunAdAPI.listener = this;
			if(_isIncentivized)
			{
				MoreFunAdAPI.ShowRewardedVideoAd(AdPlacementKeys.REWARD_VIDEO_ADS);
			}
			else
			{
				MoreFunAdAPI.ShowAd(AdPlacementKeys.INTERSTITIAL_ADS);
				AppHub.eventDispatcher.Dispatch(SquashAdEvents.MAIN_MENU_RESET);
			}
			AppHub.analyticsManager.StartWatchAd(type, AppHub.viewManager.GetViewOnLayer(Layer.Main));
		}

		#region Interstitial
		
		//listener for when an ad has preloaded into memory
		public void OnAdLoaded()
		{}
		
		//listener for when an ad has failed to preload into memory
		public void OnAdFailedToLoad()
		{
			Complete();
		}
		
		//listener for when an ad has been shown on console
		public void OnAdShown()
		{}
		
		//listener for when an ad has been dismissed
		public void OnAdDismissed()
		{
			Complete();
		}
		
		//listener for when an ad has been clicked
		public void OnAdClicked()
		{}
		
		#endregion
		
		#region Incentivized

		//listener for when an rewarded ad has preloaded into memory
		public void OnRewardedVideoAdLoaded()
		{}
		
		//listener for when an rewarded ad has failed to preload into memory
		public void OnRewardedVideoAdFailedToLoad()
		{
			Complete();
			_isShowingAd = false;
			AppHub.analyticsManager.FinishWatchAd("incentivized", "no ad", null, null);
		}
		
		//listener for when an rewarded ad has failed to play
		public void OnRewardedVideoAdFailedToPlay()
		{
			Complete();
			_isShowingAd = false;
			AppHub.analyticsManager.FinishWatchAd("incentivized", "no ad", null, null);
		}
		
		//listener for when an rewarded ad has been shown on console
		public void OnRewardedVideoAdShown()
		{}
		
		//listener for when an rewarded ad has been dismissed
		public void OnRewardedVideoAdDismissed()
		{
			// Completion comes first; the reward is judged later because the reward callback may
			// arrive after dismissal.
			Complete();
			CoroutineRunner.StartCoroutine(WaitABitAndThenCheckForRewards());
		}

		private IEnumerator WaitABitAndThenCheckForRewards()
		{
			// Waits the manifest's adWaitForRewardedTime so that a late reward callback can still
			// set _adDidReward.
			yield return new WaitForSeconds(SquashManifest.Instance.gameSettings.adWaitForRewardedTime);
			_isShowingAd = false;
			if(_adDidReward)
			{
				if(_rewardConfig != null)
				{
					// The reward is granted with its display location set to "none"; the reward
					// view is then queued and returns to the main menu.
					_rewardConfig.displayLocation = "none";
					AppHub.eventDispatcher.Dispatch(GameEvents.AWARD_REWARD_ITEMS, new AwardRewardItemsCommandData(_rewardConfig, AppHub.analyticsManager.INVENTORY_REASON_ADS));
					ViewDisplayQueueItem rewardViewConfiguration = new ViewDisplayQueueItem(_rewardConfig,()=> {AppHub.viewManager.AddView(View.MainMenu);});
					AppHub.viewManager.AddView(View.RewardView, rewardViewConfiguration);
					AppHub.eventDispatcher.Dispatch(FreemiumEvents.SET_STATE, FreemiumBarState.OFF_SCREEN);
				}
				AppHub.analyticsManager.FinishWatchAd("incentivized", "watched", "generic", null);
			}
			else
			{
				AppHub.analyticsManager.FinishWatchAd("incentivized", "closed", null, null);
			}
		}
		
		//listener for when an rewarded ad has been clicked
		public void OnRewardedVideoAdClicked()
		{}
		
		//listener for when an rewarded ad has been left the app
		public void OnRewardedVideoAdWillLeaveApplication()
		{}
		
		//listener for when an rewarded ad says its is rewarded
		public void OnRewardedVideoAdShouldReward()
		{
			_adDidReward = true;
		}

		#endregion

		public void OnAdSkipped(MoreFunAdAPISkipReason reason)
		{
			_isShowingAd = false;
			Complete();
		}

		public void OnRewardedVideoAdSkipped(MoreFunAdAPISkipReason reason)
		{
			_isShowingAd = false;
			Complete();
		}
	}
}
