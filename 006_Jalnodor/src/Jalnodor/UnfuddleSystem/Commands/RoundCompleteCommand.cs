/*
 * Sets a static flag for the versus block's Round Complete display from one "on" or "off"
 * argument.
 */
using Jalnodor.UnfuddleSystem.Helpers;

namespace Jalnodor.UnfuddleSystem.Commands
{
    class RoundCompleteCommand : UnfuddleCommand
    {

        /// <summary>
        /// Static and shared across instances; it starts on.
        /// </summary>
        public static bool roundComplete = true;

        public RoundCompleteCommand()
        {
        }

        public override void Execute(string[] args)
        {
            // Any argument count other than one leaves the flag as it is.
            if(args.Length != 1)
            {
                return;
            }

            // Tests "on" first and then "off" through UnfuddleHelpers.Contains; an argument that
            // matches neither changes nothing.
            if(UnfuddleHelpers.Contains(args[0], "on"))
            {
                roundComplete = true;
            }
            else if(UnfuddleHelpers.Contains(args[0], "off"))
            {
                roundComplete = false;
            }
        }

        public override string HelpInfo()
        {
            const string help = "turns the the Round Complete display of the versus block on/off. You must leave the screen to refresh. e.g.,  round complete.on";
            return help;
        }

    }
}
