/*
 * Turns tournament reward input into a reward display. The command reads an
 * ExecuteShowTournamentRewardData from the action body and requests tournament details from the
 * game server. In the callback it picks the tier whose range holds the rank, builds a ShareReward
 * and ShowTournamentRewardData, and passes them on through AppHub.actionConstructor. Failed
 * requests show the error view instead.
 */
using UnityEngine;
using System.Collections.Generic;
using Jalnodor.GameServer.Requests;
using Jalnodor.GameServer.Services;
using Jalnodor.Squash.Services.ViewManager;
using Jalnodor.EventSystem;
using Jalnodor.Squash.Services.GameServer;
using Jalnodor.Services.Localization;

namespace Jalnodor.Squash.Game
{
	public class ExecuteShowTournamentRewardData
	{
		public List<string> tournamentID = new List<string>();
		public string messageID = string.Empty;
		public long rank;
		//If the inputs were passed in correctly. In case the keys or format are wrong.
		public bool validFormat = true;

		/// <summary>
		/// A null id list or message id keeps the empty default and clears validFormat. The rank is
		/// stored as given.
		/// </summary>
		public ExecuteShowTournamentRewardData(List<string> tID, string mID, long r)
		{
			if (tID != null)
			{
				tournamentID = tID;
			}
			else
			{
				validFormat = false;
			}
			if (mID != null)
			{
				messageID = mID;
			}
			else
			{
				validFormat = false;
			}
			rank = r;
		}
	}

	public class ExecuteShowTournamentRewardActionCommand : Command
	{
		public const string ACTION_BODY_KEY_TOURNAMENT_REWARD_DATA = "ExecuteShowTournamentRewardData";
		
		/// <summary>
		/// Set in Execute and read in FetchTournamentDataComplete, so it must still hold the data
		/// of the request whose callback is running.
		/// </summary>
		private ExecuteShowTournamentRewardData globalData;

		public ExecuteShowTournamentRewardActionCommand () {}
		
		public override void Execute (object param)
		{
			Dictionary<string, object> data = param as Dictionary<string, object>;
			ExecuteShowTournamentRewardData inConversionObj = null;
			// A body without this key leaves inConversionObj null, and the check below then
			// returns before any request is sent.
			if (data.ContainsKey(ACTION_BODY_KEY_TOURNAMENT_REWARD_DATA))
			{
				inConversionObj = data[ACTION_BODY_KEY_TOURNAMENT_REWARD_DATA] as ExecuteShowTournamentRewardData;
				globalData = inConversionObj;
			}
			
			//If there is a problem with the data then, just return.
			if (inConversionObj == null || !inConversionObj.validFormat)
			{
				return;
			}

			GameServerService.SendRequest<Squash.Services.GameServer.GetTournamentsDetailsResponse>(new GetTournamentsDetailsRequest(inConversionObj.tournamentID), FetchTournamentDataComplete);
		}

		private void FetchTournamentDataComplete(Squash.Services.GameServer.GetTournamentsDetailsResponse response)
		{
			if(response.success)
			{
				// get correct tier based on rank
				TournamentModel currentTournament = new TournamentModel();
				// Only the first tournament id is used. If the response lacks that id, an empty
				// TournamentModel stands in.
				if (response.responseModel.tournaments.ContainsKey(globalData.tournamentID[0]))
				{
					currentTournament = response.responseModel.tournaments[globalData.tournamentID[0]];
				}

				// Both range ends are inclusive. Example: with tiers [1,1], [2,10] and [11,50],
				// rank 7 gives tierNumber 1. A rank that fits no tier falls back to tier 0.
				int tierNumber = 0;
				for (int i = 0; i < currentTournament.tiers.Count; ++i)
				{
					// if i is in range, this is the correct tier
					if (globalData.rank >= currentTournament.tiers[i].range[0] && globalData.rank <= currentTournament.tiers[i].range[1])
					{
						tierNumber = i;
						break;
					} 
				}
				 
				// modify and use share reward model
				ShareReward shareReward = new ShareReward();
				shareReward.rewardReason = ShareReason.WON_A_TOURNAMENT;
				shareReward.firstParameter = currentTournament.tournamentName;
				// Example: id "t42" with tier 1 gives "../open_graph/t42_leaderboardTier_1.html".
				shareReward.secondParameter = "../open_graph/" + globalData.tournamentID[0] + "_leaderboardTier_" + tierNumber + ".html";
				
				ActionData data = new ActionData();
				// The follow-up command is chosen by its full type name, and its body key must
				// match the string used below.
				data.actionName = "Jalnodor.Squash.Game.ShowTournamentRewardActionCommand";
				
				ShowTournamentRewardData passingData = new ShowTournamentRewardData(currentTournament.tiers[tierNumber].reward, globalData.messageID, shareReward);
				data.body = new Dictionary<string, object>();
				data.body.Add("ShowTournamentRewardData", passingData);
				AppHub.actionConstructor.PerformAction(data, null);
			}
			else if(GameServerService.GetTerminalErrorCodes().Contains(response.httpErrorCode))
			{
				AppHub.viewManager.AddReturnableView(View.ErrorView, new ErrorViewDataModel(true));
			}
			else
			{
				AppHub.viewManager.AddReturnableView(View.ErrorView, new ErrorViewDataModel(false));
			}
		}
	}
}
