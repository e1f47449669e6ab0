/*
 * Blocks the next main-menu interstitial by dispatching MAIN_MENU_BLOCK with true, which
 * SquashAdManager stores in its block flag, then queues the NotEnoughCurrency view to show before
 * the next display.
 */
using UnityEngine;


using Jalnodor;
using Jalnodor.Squash.Configurations;
using Jalnodor.Squash.Game;
using Jalnodor.Squash.Services.Analytics;
using Jalnodor.Squash.Services.GameServer;
using Jalnodor.Squash.Services.ViewManager;
using AppHub = Jalnodor.AppHub;
using Jalnodor.Squash;

namespace Jalnodor.Squash.Game
{
    public class ShowNECActionCommand : MutuallyExclusiveAction
    {
        public ShowNECActionCommand()
            : base()
        {

        }

        protected override void PerformAction(object param)
        {
            AppHub.eventDispatcher.Dispatch(SquashAdEvents.MAIN_MENU_BLOCK, true);

            AppHub.viewManager.EnqueuePreDisplayView(View.NotEnoughCurrency);
        }
    }
}
