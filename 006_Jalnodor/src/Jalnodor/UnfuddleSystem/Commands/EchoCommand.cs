using UnityEngine;

namespace Jalnodor.UnfuddleSystem.Commands
{
    /// <summary>
    /// Typed as "Echo", and Execute does nothing here, so no arguments are echoed.
    /// </summary>
    class EchoCommand : UnfuddleCommand
    {
        public EchoCommand()
        { }

        public override void Execute(string[] args)
        {
        }

        public override string HelpInfo()
        {
            return ("Test command which will output to as a log message all arguments provided to it.");
        }
    }

}
