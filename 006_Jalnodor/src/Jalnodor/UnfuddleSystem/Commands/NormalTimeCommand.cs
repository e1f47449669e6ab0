/*
 * Resets Unity's Time.timeScale to 1, undoing the 0.1 set by SlowTimeCommand or any other scale;
 * arguments are ignored.
 */
using UnityEngine;

namespace Jalnodor.UnfuddleSystem.Commands
{
    class NormalTimeCommand : UnfuddleCommand
    {
        #region Public Functions

        public NormalTimeCommand()
        {
        }

        public override void Execute(string[] args)
        {
            Time.timeScale = 1;
        }

        public override string HelpInfo()
        {
            const string help = "Sets Time.timeScale back to the normal value of 1.";
            return help;
        }

        #endregion
    }
}
