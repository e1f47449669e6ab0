/*
 * Runs only when a current game model exists, then takes one of two branches: if the
 * welcome-screen flag is set, it clears the flag and requests the named show action. Otherwise,
 * when the winner index is 0, it adds a win to player stats, bumps a persisted PlayerPrefs tally
 * and requests the rate-me action.
 */
using MagicCore;

using Jalnodor.EventSystem;
using System.Collections.Generic;
using UnityEngine;

namespace Jalnodor.Squash.Game
{
	public class PrepareWelcomeFlowCommand : Command
	{
		public PrepareWelcomeFlowCommand() {}

		public override void Execute(object obj)
		{
			GameModel gameModel = MatchManager.Instance.currentGameModel;
			if( gameModel == null )
			{
				return;
			}

			if ( WelcomeScreenConfig.necFlowActivated )
			{
				// The flag is cleared before dispatching, so this branch fires once per activation
				// and skips the win bookkeeping for that call.
				WelcomeScreenConfig.necFlowActivated = false;
				ActionData showNECFlowActionData = new ActionData();
				showNECFlowActionData.actionName = "Jalnodor.Squash.Game.ShowNECActionCommand";
				showNECFlowActionData.body = new Dictionary<string, object>();
				AppHub.actionConstructor.PerformAction(showNECFlowActionData, null);
			} 
			else if (gameModel.GetIndexOfWinnerForGame() == 0) 
			{
				AppHub.playerStorage.Stats.AddToItem(StatsType.WINS, 1);

				// Starting at 1 stores 1 when the key is missing; a saved tally of 3 becomes 4.
				int winsTally = 1;

				if (PlayerPrefs.HasKey(PlayerPrefKeys.RATE_ME_WINS_TALLY))
				{
					winsTally += PlayerPrefs.GetInt(PlayerPrefKeys.RATE_ME_WINS_TALLY);
				}

				PlayerPrefs.SetInt(PlayerPrefKeys.RATE_ME_WINS_TALLY, winsTally);

				ActionData rateMeActionData = new ActionData();
				rateMeActionData.actionName = "Jalnodor.Squash.Game.ShowRateMeActionCommand";
				rateMeActionData.body = new Dictionary<string, object>();
				AppHub.actionConstructor.PerformAction(rateMeActionData, null);
			}
		}
	}
}
