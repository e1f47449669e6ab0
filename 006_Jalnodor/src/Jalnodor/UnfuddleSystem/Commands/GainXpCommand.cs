/*
 * Dispatches an event that carries an XP amount, which the help text links to the gained-XP
 * animation.
 */
namespace Jalnodor.UnfuddleSystem.Commands
{
    class GainXpCommand : UnfuddleCommand
    {
        #region Public Functions

        /// <summary>
        /// Public and static so that listeners can subscribe with the same string.
        /// </summary>
        public static string ANIMATE_GAINED_XP_EVENT = "animate_gained_xp_event";

        public GainXpCommand()
        {
        }

        public override void Execute(string[] args)
        {
            if (args.Length != 1)
            {
                return;
            }

            // TryParse always assigns its out value, so a non-numeric argument sends 0, not 100.
            int xpGained = 100;
            int.TryParse(args[0], out xpGained);
            AppHub.eventDispatcher.Dispatch(ANIMATE_GAINED_XP_EVENT, xpGained);
        }

        public override string HelpInfo()
        {
            const string help = "Sets the gained XP, and triggers xp Animation";
            return help;
        }

        #endregion
    }
}
