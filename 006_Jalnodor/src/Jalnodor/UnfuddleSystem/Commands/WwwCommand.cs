/*
 * Requires exactly one argument and does nothing otherwise; the argument is passed unchanged, with
 * no scheme or format check.
 */
using System.Collections.Generic;
using Jalnodor.EventSystem;
using Jalnodor.Squash.Game;

namespace Jalnodor.UnfuddleSystem.Commands
{
    /// <summary>
    /// Hands an action holding the url to the URL action command, which opens it.
    /// </summary>
    class WwwCommand : UnfuddleCommand
    {
        #region Public Functions

        public WwwCommand()
        {
        }

        public override void Execute(string[] args)
        {
            if (args.Length != 1)
            {
                return;
            }

            // actionName holds the full type name of the target command as a string, so it has to
            // keep matching that class.
            ActionData data = new ActionData
            {
                actionName = "Jalnodor.Squash.Game.URLActionCommand",
                body = new Dictionary<string, object>()
            };
            data.body.Add("url", args[0]);
            // Runs through the shared action constructor, the same path used by other actions.
            AppHub.actionConstructor.PerformAction(data);
        }

        public override string HelpInfo()
        {
            const string help = "Will trigger a base url in game.";
            return help;
        }

        #endregion
    }
}
