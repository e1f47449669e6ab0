/*
 * Console command that sets a tournament leaderboard value. It registers the user for the given
 * tournament id, then, once registration succeeds, posts the score under "scores", or under
 * "streaks" when the third argument is "str".
 */
using System;

using Jalnodor.GameServer.Services;
using Jalnodor.Squash.Services.GameServer;
using Jalnodor.Squash.Game;
using Jalnodor.Player;

namespace Jalnodor.UnfuddleSystem.Commands
{
    class SlsCommand : UnfuddleCommand
    {
        /// <summary>
        /// Execute stores the id, key and score here because the registration callback builds the
        /// score request from them.
        /// </summary>
        private string id = string.Empty;
        private long score;
        private string key = string.Empty;

        public SlsCommand() : base() { }

        public override void Execute(string[] args)
        {
            if (args.Length < 2)
            {
                return;
            }

            id = args[0];
            // A non-numeric score throws FormatException before any request is sent.
            score = Convert.ToInt64(args[1]);
            key = "scores";

            // The flag is read only when there are exactly three arguments, and any other flag
            // value keeps "scores".
            if(args.Length == 3)
            {
                string flag = args[2];
                if (flag == "str")
                {
                    key = "streaks";
                }
            }
            
            
               GameServerService.SendRequest<RegisterForTournamentResponse>(new RegisterForTournamentRequest(id), true, OnRegisteredForTournament);
           
        }

        private void OnRegisteredForTournament(RegisterForTournamentResponse response)
        {
            if (response.success)
            {
               GameServerService.SendRequest<PostTournamentScoreResponse>(new PostTournamentScoreRequest(id, key, score), true, OnTournamentScorePosted);
            }
            else
            {
            }
        }

        private void OnTournamentScorePosted(PostTournamentScoreResponse resp)
        {
            if (resp.success)
            {
            }
        }

        public override string HelpInfo()
        {
            return "Sets your leaderboard score for the specified leaderboard.";
        }
    }
}
