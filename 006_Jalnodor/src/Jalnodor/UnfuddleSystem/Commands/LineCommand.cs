/*
 * Flips the static GameResultsAnswerElement.TEMP_LINE_TEST flag on each run, so running it twice
 * restores the earlier state; arguments are ignored.
 */
using Jalnodor.Squash.Game;

namespace Jalnodor.UnfuddleSystem.Commands
{
    class LineCommand : UnfuddleCommand
    {
        #region Public Functions

        public LineCommand()
        {

        }

        public override void Execute(string[] args)
        {
            GameResultsAnswerElement.TEMP_LINE_TEST = !GameResultsAnswerElement.TEMP_LINE_TEST;
        }

        public override string HelpInfo()
        {
            const string help = "Temporary command for testing the cross out lines.";

            return help;
        }
        #endregion

    }
}
