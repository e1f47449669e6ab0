/*
 * Sets a static flag for the find players animation from one "on" or "off" argument.
 */
using Jalnodor.Squash.Game;
using Jalnodor.UnfuddleSystem.Helpers;

namespace Jalnodor.UnfuddleSystem.Commands
{
    class FindPlayersAnimCommand : UnfuddleCommand
    {

        /// <summary>
        /// Static, so its value is shared across command instances; it starts on.
        /// </summary>
        public static bool active = true;

        public FindPlayersAnimCommand()
        {
        }

        public override void Execute(string[] args)
        {
            // Any argument count other than one leaves the flag as it is.
            if(args.Length != 1)
            {
                return;
            }

            // Matching uses UnfuddleHelpers.Contains and tests "on" before "off"; an argument that
            // matches neither leaves the flag unchanged.
            if(UnfuddleHelpers.Contains(args[0], "on"))
            {
                active = true;
            }
            else if(UnfuddleHelpers.Contains(args[0], "off"))
            {
                active = false;
            }
        }

        public override string HelpInfo()
        {
            const string help = "Activates the Versus Screen find players animation. You must leave the screen to refresh. e.g.,  find players anim.on";
            return help;
        }

    }
}
