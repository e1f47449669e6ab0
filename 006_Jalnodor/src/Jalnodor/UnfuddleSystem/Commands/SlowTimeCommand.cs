/*
 * Sets Unity's Time.timeScale to 0.1, so scaled time runs ten times slower until NormalTimeCommand
 * resets it to 1.
 */
using UnityEngine;

namespace Jalnodor.UnfuddleSystem.Commands
{
    class SlowTimeCommand : UnfuddleCommand
    {
        #region Public Functions

        public SlowTimeCommand()
        {
        }

        public override void Execute(string[] args)
        {
            Time.timeScale = 0.1f;
        }

        public override string HelpInfo()
        {
            const string help = "Sets Time.timeScale to .1f. use this to debug animations and other time-sensitive stuff.";
            return help;
        }

        #endregion
    }
}
