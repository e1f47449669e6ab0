/*
 * Starts a rematch through a StartGameActionCommand. Its body holds the first "challenge" match's
 * index, an optional rematchCost copied from the incoming body, and the opponents' user ids.
 */
using System.Collections.Generic;
using UnityEngine;
using Jalnodor.EventSystem;
using Jalnodor.Player;

namespace Jalnodor.Squash.Game
{
	public class PlayAgainActionCommand : MutuallyExclusiveAction
	{
		public PlayAgainActionCommand() {}
		protected override void PerformAction (object param)
		{
			Dictionary<string, object> data = param as Dictionary<string, object>;

			GameMatchModel rematchData = MatchManager.Instance.GetFirstMatchDataForConfigurationKey("challenge");
			
			ActionData actionData = new ActionData();
			actionData.actionName = "Jalnodor.Squash.Game.StartGameActionCommand";
			actionData.body = new Dictionary<string, object>();

			actionData.body.Add("matchIndex", rematchData.matchShell.matchIndex);
			if(data.ContainsKey("rematchCost"))
			{
				actionData.body.Add("rematchCost", data["rematchCost"]);
			}
			List<RecordingDataModel.RecordingData> opponentRecordings = MatchManager.Instance.currentGameModel._gameConfigurationData.opponentRecordings;
			List<string> opponentIDs = new List<string>();
			// Recordings that carry the local user's id are skipped, so only other players are
			// listed. Duplicate ids are kept.
			for (int i = 0; i < opponentRecordings.Count; i++)
			{
				if (UserDataModel.instance.userId == opponentRecordings[i].userID)
				{
					continue;
				}
				opponentIDs.Add(opponentRecordings[i].userID);
			}
			actionData.body.Add("opponentID", opponentIDs);

			AppHub.actionConstructor.PerformAction(actionData, null);
		}
	}
}
