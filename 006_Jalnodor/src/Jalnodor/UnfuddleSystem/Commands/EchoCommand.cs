using UnityEngine;

namespace Jalnodor.UnfuddleSystem.Commands
{
    /// <summary>
    /// Typed as "Echo"; logs its arguments, separated by spaces.
    /// </summary>
    class EchoCommand : UnfuddleCommand
    {
        public EchoCommand()
        { }

        public override void Execute(string[] args)
        {
            Unfuddle.LogNote(string.Join(" ", args));
        }

        public override string HelpInfo()
        {
            return ("Test command which will output to as a log message all arguments provided to it.");
        }
    }

}
