/*
 * Sets the static PreviewListView.DEBUG_forceAdView flag to true; this command only turns it on
 * and never off.
 */
using Jalnodor.Squash.Game;

namespace Jalnodor.UnfuddleSystem.Commands
{
    class ForceWatchAdCommand : UnfuddleCommand
    {
        #region Public Functions

        public ForceWatchAdCommand()
        {
        }

        public override void Execute(string[] args)
        {
            // Arguments are ignored.
            PreviewListView.DEBUG_forceAdView = true;
        }

        public override string HelpInfo()
        {
            const string help = "ViewScreenDummyAdCommand a helper function to force the ad section of the preview list screen. This is helpful until our ad networks are all hooked up in the future.";
            return help;
        }

        #endregion
    }
}
