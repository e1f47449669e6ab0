/*
 * Adds the UnloadingScreen view through the view manager, which the help text links to forcing
 * assets to unload and reload; arguments are ignored.
 */
using Jalnodor.Squash.Services.ViewManager;

namespace Jalnodor.UnfuddleSystem.Commands
{
    class UnloadReloadCommand : UnfuddleCommand
    {
        #region Public Functions

        public UnloadReloadCommand()
        {
        }

        public override void Execute(string[] args)
        {
            AppHub.viewManager.AddView(View.UnloadingScreen);
        }

        public override string HelpInfo()
        {
            const string help = "Force unload and reload of assets";
            return help;
        }

        #endregion
    }
}
