/*
 * Decides where to go after leaving a match or the error screen. It goes to the main menu when
 * there is no current game configuration, when that configuration has no tournament id, or when
 * the tournament is inactive. For an active tournament it opens the tournament screen for the
 * first match of the current configuration key. If no match exists, it sets
 * MenuView.forceTournyMatchConfigGameInsteadOfMainMenu, and the main menu's load then redirects to
 * that tournament.
 */
using UnityEngine;

using Jalnodor;
using Jalnodor.EventSystem;
using Jalnodor.Squash.Services.ViewManager;

namespace Jalnodor.Squash.Game
{
	public class ReturnToMainMenuOrTournamentScreenCommand : Command
	{
		public override void Execute (object param)
		{
			// If currentGameConfiguration is null we came here from the error menu after a connection error
			if(MatchManager.Instance.currentGameConfiguration == null)
			{
				AppHub.viewManager.AddView(View.MainMenu);
			}
			else
			{
				string tournamentID = MatchManager.Instance.currentGameConfiguration.gameTypeConfig.tournamentId;
				
				if(string.IsNullOrEmpty(tournamentID) || !AppHub.tournamentManager.IsTournamentActive(tournamentID))
				{
					AppHub.viewManager.AddView(View.MainMenu);
				}
				else
				{
					GameMatchModel model = MatchManager.Instance.GetFirstMatchDataForConfigurationKey(MatchManager.Instance.currentGameConfigurationKey);
					
					if(model != null)
					{
						MatchManager.Instance.ShowTournamentScreen(model.matchShell.matchIndex);
					}
					else
					{
						// MenuView reads this once its match caching has finished and opens the
						// tournament screen itself.
						MenuView.forceTournyMatchConfigGameInsteadOfMainMenu = MatchManager.Instance.currentGameConfigurationKey;
						AppHub.viewManager.AddView(View.MainMenu);
					}
				}
			}
		}
	}
}
