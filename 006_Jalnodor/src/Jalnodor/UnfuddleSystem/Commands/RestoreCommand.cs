/*
 * Dispatches IAPEvents.RESTORE_PURCHASES with no payload for the purchase service's listener;
 * arguments are ignored.
 */
using global::Squash.Services.IAP;

namespace Jalnodor.UnfuddleSystem.Commands
{
    class RestoreCommand : UnfuddleCommand
    {
        #region Public Functions

        public RestoreCommand()
        {
        }

        public override void Execute(string[] args)
        {
            AppHub.eventDispatcher.Dispatch(IAPEvents.RESTORE_PURCHASES);
        }

        public override string HelpInfo()
        {
            const string help = "Will attempt to restore the users purchases.";
            return help;
        }

        #endregion
    }
}
