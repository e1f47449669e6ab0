/*
 * Console command that sets the ads-off purchase flag on the player profile's data to false;
 * arguments are ignored.
 */
using Jalnodor.Squash.Services.ViewManager;
using Jalnodor.Squash.Game;

namespace Jalnodor.UnfuddleSystem.Commands
{
    class RemoveNoAdsCommand : UnfuddleCommand
    {
        public RemoveNoAdsCommand() : base() { }

        public override void Execute(string[] args)
        {
            AppHub.playerStorage.Profile.data.diableAdsPurchased = false;
        }

        public override string HelpInfo()
        {
            return "Will remove the local flag that turns off ads.";
        }
    }
}
