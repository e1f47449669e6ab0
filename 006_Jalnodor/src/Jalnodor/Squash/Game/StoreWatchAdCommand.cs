/*
 * Forwards the action parameter unchanged as the payload of FreemiumEvents.REWARD_WATCH_AD_BUTTON;
 * whatever listens for that event does the rest.
 */
using Jalnodor;
using Jalnodor.Squash.Configurations;
using Jalnodor.Squash.Game;
using Jalnodor.Squash.Services.Analytics;
using Jalnodor.Squash.Services.GameServer;
using Jalnodor.Squash.Services.ViewManager;
using AppHub = Jalnodor.AppHub;

namespace Jalnodor.Squash.Game
{
    public class StoreWatchAdCommand : MutuallyExclusiveAction
    {
        public StoreWatchAdCommand() : base()
        {
        }

        protected override void PerformAction(object param)
        {
            AppHub.eventDispatcher.Dispatch( FreemiumEvents.REWARD_WATCH_AD_BUTTON, param );
        }
    }
}
