/*
 * Dispatches a purchase attempt for one product key, stored in a dictionary under the key named by
 * AttemptPurchaseCommand.productID.
 */
using System.Collections.Generic;
using global::Squash.Services.IAP;

namespace Jalnodor.UnfuddleSystem.Commands
{
    class BuyCommand : UnfuddleCommand
    {
        #region Public Functions

        public BuyCommand()
        {
        }

        public override void Execute(string[] args)
        {
            // Any argument count other than one does nothing.
            if (args.Length == 1)
            {
                // The product key is passed through unchanged, with no check against known
                // products.
                AppHub.eventDispatcher.Dispatch(IAPEvents.ATTEMPT_PURCHASE, new Dictionary<string, object> { { AttemptPurchaseCommand.productID, args[0] } });
            }
        }

        public override string HelpInfo()
        {
            const string help = "Will attempt a purchase the argument passed in. The argument is the product key eg \"coin_pack_1\"";
            return help;
        }

        #endregion
    }
}
