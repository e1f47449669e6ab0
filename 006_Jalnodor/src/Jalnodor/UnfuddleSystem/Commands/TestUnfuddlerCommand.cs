/*
 * Console command whose Execute performs no action with its arguments; only HelpInfo returns text.
 */
using UnityEngine;

namespace Jalnodor.UnfuddleSystem.Commands
{
    class TestUnfuddlerCommand : UnfuddleCommand
    {
        public TestUnfuddlerCommand()
        { }

        public override void Execute(string[] args)
        {
        }

        public override string HelpInfo()
        {
            return ("Test command which generates a basic message of each type.");
        }
    }

}
