/*
 * Console command that posts a number of personal-goal wins to a tournament, one at a time. Each
 * round fetches the leaderboard, asks the tournament manager to build the next score update, and
 * posts it. The post's success callback counts the win off, awards the tier reward when the update
 * raised the tier, and starts the next round while wins remain. A failed post ends the chain, and
 * the remaining wins are not sent.
 */
using System;
using System.Collections.Generic;

using Jalnodor.Squash.Game;

namespace Jalnodor.UnfuddleSystem.Commands
{
    class PgwCommand : UnfuddleCommand
    {
        private bool _didGoUpPersonalGoalTier;
        /// <summary>
        /// This counts down once per successful post, and LeaderboardFetchComplete reads it to
        /// choose between a win and a non-win update.
        /// </summary>
        private int _numberOfWinsLeftToSend;
        private string _tournamentId = string.Empty;
        public PgwCommand() : base() { }
        public override void Execute(string[] args)
        {
            if (args.Length != 2)
            {
                return;
            }

            _tournamentId = args[0];
            int count = 0;
            bool success = Int32.TryParse(args[1], out count);
            
            if (!success)
            {
                return;
            }

            TournamentModel tournamentData = AppHub.tournamentManager.GetTournamentInfo(_tournamentId);


            if (tournamentData == null)
            {
                return;
            }
            // A count of 2 posts a win, drops to 1, posts a second win, drops to 0 and stops. A
            // count of 0 or below still runs one round, posting a non-win update.
            _numberOfWinsLeftToSend = count;
            FetchLeaderboardThenCreateWin();
        }

        private void FetchLeaderboardThenCreateWin()
        {
                AppHub.tournamentManager.FetchLeaderboard(_tournamentId, LeaderboardFetchComplete);
        }

        private void LeaderboardFetchComplete(TournamentManager.TournamentResponse response)
        {
             if (_numberOfWinsLeftToSend > 0)
             {
                 Dictionary<string, int> toBeSent = new Dictionary<string, int>();
                 // The manager fills toBeSent and returns whether this update moves the player up
                 // a personal-goal tier; that flag is kept for the success callback.
                 _didGoUpPersonalGoalTier = AppHub.tournamentManager.ComputePersonalGoalUpdate(_tournamentId, true, toBeSent);

                 AppHub.tournamentManager.SetLeaderboardScore(_tournamentId, toBeSent, TournamentScoreUpdateComplete);

             }
             else
             {
                 Dictionary<string, int> toBeSent = new Dictionary<string, int>();
                 _didGoUpPersonalGoalTier = AppHub.tournamentManager.ComputePersonalGoalUpdate(_tournamentId, false, toBeSent);

                 AppHub.tournamentManager.SetLeaderboardScore(_tournamentId, toBeSent, TournamentScoreUpdateComplete);
             }
        }

        private void TournamentScoreUpdateComplete(TournamentManager.TournamentResponse response)
        {
            if (response == TournamentManager.TournamentResponse.SUCCESS)
            {
                _numberOfWinsLeftToSend--;
                // The floor at 0 covers the non-win round started with a count of 0 or below.
                if (_numberOfWinsLeftToSend < 0)
                {
                    _numberOfWinsLeftToSend = 0;
                }
                if (_didGoUpPersonalGoalTier)
                {
                    TournamentModel toUpdate = AppHub.tournamentManager.GetTournamentInfo(_tournamentId);
                    // The reward comes from the tier the manager reports after the update. Its
                    // display location is set to "none", and it is then awarded through
                    // AWARD_REWARD_ITEMS with the personal-goal reason.
                    int which = AppHub.tournamentManager.GetPersonalGoalTier(_tournamentId);
                    toUpdate.personalGoals.tiers[which].reward.displayLocation = "none";
                        
                    AwardRewardItemsCommandData commandData = new AwardRewardItemsCommandData(
                            toUpdate.personalGoals.tiers[which].reward
                            , AppHub.analyticsManager.INVENTORY_REASON_PERSONAL_GOAL
                            , string.Empty
                            , null);
                    commandData.shareReward.rewardReason = ShareReason.PERSONAL_GOAL;
                    AppHub.eventDispatcher.Dispatch(GameEvents.AWARD_REWARD_ITEMS, commandData);
                }

                if (_numberOfWinsLeftToSend > 0)
                {
                    FetchLeaderboardThenCreateWin();
                }
            }
        }

        private void SendMessageComplete(Jalnodor.GameServer.Responses.SendMessageResponse response)
        {
            if (response.success)
            {
                
            }
        }

        public override string HelpInfo()
        {
            return "Sets the streak of the specified tournament to the specified streak. ONLY CALL THIS FROM THE MAIN MENU TO AVOID ANY NON-ISSUES. If you set a number higher than the streak requirement, it's capped off to the limit.";
        }
    }
}
