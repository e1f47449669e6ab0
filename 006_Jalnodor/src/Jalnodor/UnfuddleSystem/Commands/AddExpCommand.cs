/*
 * Console command that adds an amount to one experience entry, then dispatches the experience sync
 * event.
 */
using System;
using Jalnodor.Squash.Game;

namespace Jalnodor.UnfuddleSystem.Commands
{
    class AddExpCommand : UnfuddleCommand
    {
        #region Public Functions

        public AddExpCommand()
        {
        }

        public override void Execute(string[] args)
        {
            // Needs at least two non-empty arguments; any after the second are ignored.
            if (args.Length > 1 && !string.IsNullOrEmpty(args[0]) && !string.IsNullOrEmpty(args[1]))
            {
                var type = ExperienceType.StringToType(args[0]);
                // Convert.ToInt32 throws on a non-numeric amount, so the sync event is not
                // dispatched in that case.
                AppHub.playerStorage.Experience.AddToItem(type, Convert.ToInt32(args[1]));
                AppHub.eventDispatcher.Dispatch(PlayerStorageEvents.SYNC_EXPERIENCE);
            }
        }

        public override string HelpInfo()
        {
            const string help = "AddExp sets the value of an experience element. Add Exp.[name_of_exp].[amount]";
            return help;
        }

        public override string[] ParseArgs(string argsStr)
        {
            var stringSep = new[] {'.'};
            // For example "a.25" gives ["a", "25"]; empty pieces from repeated dots are dropped.
            return argsStr.Split(stringSep, StringSplitOptions.RemoveEmptyEntries);
        }

        #endregion
    }
}
