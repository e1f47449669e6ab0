/*
 * Console command that posts one personal-goal update for a tournament with a chosen streak. A
 * positive count is treated as a win and anything else as a non-win, and the streak entry of the
 * manager-built update is replaced by the count. When the post succeeds and the update raised the
 * tier, that tier's reward is awarded.
 */
using System;
using System.Collections.Generic;

using Jalnodor.Squash.Game;

namespace Jalnodor.UnfuddleSystem.Commands
{
    class SetPgwCommand : UnfuddleCommand
    {
        private bool _didGoUpPersonalGoalTier;
        private string _tournamentId = string.Empty;
        public SetPgwCommand() : base() { }
        public override void Execute(string[] args)
        {
            if (args.Length != 2)
            {
                return;
            }

            _tournamentId = args[0];
            int count = 0;
            bool success = Int32.TryParse(args[1], out count);
            // A count of 5 gives a win with streaks 5. A count of 0 or -1 gives a non-win update,
            // whose streak, if present, becomes 0 or -1.
            bool isWin = count > 0;
            if (!success)
            {
                return;
            }

            TournamentModel tournamentData = AppHub.tournamentManager.GetTournamentInfo(_tournamentId);

            if (tournamentData == null)
            {
                return;
            }

            Dictionary<string, int> toBeSent = new Dictionary<string, int>();
            _didGoUpPersonalGoalTier = AppHub.tournamentManager.ComputePersonalGoalUpdate(_tournamentId, isWin, toBeSent);

            // The streak is only overwritten when the manager put a streaks entry in the update;
            // otherwise the count is not sent.
            if (toBeSent.ContainsKey("streaks"))
            {
                toBeSent["streaks"] = count;
            }
            

            AppHub.tournamentManager.SetLeaderboardScore(_tournamentId, toBeSent, TournamentScoreUpdateComplete);
         }

        private void TournamentScoreUpdateComplete(TournamentManager.TournamentResponse response)
        {
            if (response == TournamentManager.TournamentResponse.SUCCESS)
            {
                // The tier is read back from the manager after the post, and its reward goes out
                // through AWARD_REWARD_ITEMS with the personal-goal reason.
                if (_didGoUpPersonalGoalTier)
                {
                    TournamentModel toUpdate = AppHub.tournamentManager.GetTournamentInfo(_tournamentId);
                    int which = AppHub.tournamentManager.GetPersonalGoalTier(_tournamentId);
                    toUpdate.tiers[which].Reward.displayLocation = "none";

                    AwardRewardItemsCommandData commandData = new AwardRewardItemsCommandData(
                            toUpdate.personalGoals.tiers[which].reward
                            , AppHub.analyticsManager.INVENTORY_REASON_PERSONAL_GOAL
                            , string.Empty
                            , null);
                    AppHub.eventDispatcher.Dispatch(GameEvents.AWARD_REWARD_ITEMS, commandData);
                }
            }
        }

        public override string HelpInfo()
        {
            return "resets personal goal progress to the specified tier Only call from main menu.";
        }
    }
}
