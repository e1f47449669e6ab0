/*
 * Console command that calls ClearUserData(true) on the shared user data model and ignores any
 * arguments.
 */
using Jalnodor.Player;

namespace Jalnodor.UnfuddleSystem.Commands
{
    class ClrUserDataCommand : UnfuddleCommand
    {
        #region Public Functions

        public ClrUserDataCommand()
        {
        }

        public override void Execute(string[] args)
        {
            UserDataModel.instance.ClearUserData(true);
        }

        public override string HelpInfo()
        {
            const string help = "Clears the UserData which has the Install ID and Facebook Data";
            return help;
        }

        #endregion
    }
}
