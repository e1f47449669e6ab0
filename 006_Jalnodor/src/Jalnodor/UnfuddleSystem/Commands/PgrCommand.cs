/*
 * Console command that resets a tournament's personal-goal progress. Given a tournament id and a
 * tier, it posts that tier with a zero streak to the leaderboard. When the post succeeds, it
 * resets the tournament view's personal goals.
 */
using System;
using System.Collections.Generic;

using Jalnodor.Squash.Game;

namespace Jalnodor.UnfuddleSystem.Commands
{
    class PgrCommand : UnfuddleCommand
    {
        /// <summary>
        /// The id is kept in a field because the completion callback needs the same id.
        /// </summary>
        private string _tournamentId = string.Empty;
        public PgrCommand() : base() { }
        public override void Execute(string[] args)
        {
            if (args.Length != 2)
            {
                return;
            }

            _tournamentId = args[0];
            int tier = 0;
            bool success = Int32.TryParse(args[1], out tier);

            if (!success)
            {
                return;
            }
            TournamentModel tournamentData = AppHub.tournamentManager.GetTournamentInfo(_tournamentId);
            if (tournamentData == null)
            { return; }

            // The tier must index an existing entry: with three tiers, 0 to 2 go through and 3 or
            // more stop here.
            if (tournamentData.personalGoals.tiers.Count <= 0)
            { return; }

            if (tier >= tournamentData.personalGoals.tiers.Count)
            { return; }

            Dictionary<string, int> toBeSent = new Dictionary<string, int>();
            toBeSent.Add("personalgoaltiers", tier);
            toBeSent.Add("streaks", 0);

            AppHub.tournamentManager.SetLeaderboardScore(_tournamentId, toBeSent, TournamentScoreUpdateComplete);
        }

        private void TournamentScoreUpdateComplete(TournamentManager.TournamentResponse response)
        {
            if (response == TournamentManager.TournamentResponse.SUCCESS)
            {
                TournamentView.ResetPersonalGoals(_tournamentId);
               
            }
        }

        public override string HelpInfo()
        {
            return "resets personal goal progress to the specified tier Only call from main menu.";
        }

    }
}
