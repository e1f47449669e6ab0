using System.Collections.Generic;
using Jalnodor.EventSystem;
using Jalnodor.Squash.Game;

namespace Jalnodor.UnfuddleSystem.Commands
{
    /// <summary>
    /// Builds an action holding the url for the WWW action command; the data is built here and goes
    /// nowhere else.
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

            ActionData data = new ActionData
            {
                actionName = "Jalnodor.Squash.Game.WWWActionCommand",
                body = new Dictionary<string, object>()
            };
            data.body.Add("url", args[0]);
        }

        public override string HelpInfo()
        {
            const string help = "Will trigger a base url in game.";
            return help;
        }

        #endregion
    }
}
