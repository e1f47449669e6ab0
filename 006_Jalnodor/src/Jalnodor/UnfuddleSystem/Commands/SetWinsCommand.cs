/*
 * Writes the wins tally used for the rate-me prompt straight into PlayerPrefs under
 * PlayerPrefKeys.RATE_ME_WINS_TALLY.
 */
using UnityEngine;

namespace Jalnodor.UnfuddleSystem.Commands
{
    class SetWinsCommand : UnfuddleCommand
    {
        #region Public Functions

        public SetWinsCommand()
        {
        }

        public override void Execute(string[] args)
        {
            // Any argument count other than one leaves the stored tally untouched.
            if (args.Length != 1)
            {
                return;
            }

            int val = 0;
            // A non-numeric argument stores 0.
            int.TryParse(args[0], out val);
            // PlayerPrefs persists, so the value outlasts the current session.
            PlayerPrefs.SetInt(PlayerPrefKeys.RATE_ME_WINS_TALLY,val);
        }

        public override string HelpInfo()
        {
            const string help = "Sets the wins tally for this version. Use by Set Wins.[numberofwins]";
            return help;
        }

        public override string[] ParseArgs(string argsStr)
        {
            var stringSep = new[] {'.'};
            // For example, "set wins.5" leaves ["5"] once the dot splits it.
            return argsStr.Split(stringSep, System.StringSplitOptions.RemoveEmptyEntries);
        }

        #endregion
    }
}
