/*
 * Turns the HiveManager library's loading state into asset bundle download events. If the
 * manager's queue has already finished, Execute dispatches full progress and success at once.
 * Otherwise it subscribes to the manager's initialization and progress events and calls Delay.
 * LibraryInitComplete later removes both subscriptions, dispatches success and calls Complete.
 */
using Jalnodor.EventSystem;
using Nucleus.Hive;
using UnityEngine;

namespace Jalnodor.Squash.Game
{
    public class BELTEZABundleDownloadCommand : Command
    {
        public override void Execute(object param)
        {
            if(HiveManager.instance.queueComplete)
            {
                AppHub.eventDispatcher.Dispatch(LoadingEvents.BELTEZA_ASSET_BUNDLE_DOWNLOADS_PROGRESS_UPDATE, 1.0f);
                AppHub.eventDispatcher.Dispatch(LoadingEvents.BELTEZA_ASSET_BUNDLE_DOWNLOADS_SUCCESS, this);
            } else
            {
                HiveManager.instance.onInitializationComplete += this.LibraryInitComplete;
                HiveManager.instance.onProcessProgressUpdated += this.LibraryProcessUpdated;
                this.Delay();
            }
        }

        private void LibraryInitComplete()
        {
            // Both handlers come off before success is dispatched, so a later manager event cannot
            // reach this command again.
            HiveManager.instance.onInitializationComplete -= this.LibraryInitComplete;
            HiveManager.instance.onProcessProgressUpdated -= this.LibraryProcessUpdated;

            AppHub.eventDispatcher.Dispatch(LoadingEvents.BELTEZA_ASSET_BUNDLE_DOWNLOADS_SUCCESS, this);
            Complete();
        }

        private void LibraryProcessUpdated(float progress)
        {
            AppHub.eventDispatcher.Dispatch(LoadingEvents.BELTEZA_ASSET_BUNDLE_DOWNLOADS_PROGRESS_UPDATE, progress);
        }
    }
}
