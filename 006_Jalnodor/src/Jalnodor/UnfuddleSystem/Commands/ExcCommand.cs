/*
 * Leaves a crash-reporting breadcrumb through CrittercismIOS, then throws a plain System.Exception
 * that nothing here catches.
 */
namespace Jalnodor.UnfuddleSystem.Commands
{
    class ExcCommand : UnfuddleCommand
    {
        #region Public Functions

        public ExcCommand()
        {
        }

        public override void Execute(string[] args)
        {
            // The breadcrumb is recorded before the throw, so it comes ahead of the exception.
            CrittercismIOS.LeaveBreadcrumb("ExcCommand - throwing an unhandled exception.");
            throw new System.Exception();
        }

        public override string HelpInfo()
        {
            const string help = "Throws an unhandled expeption, meant to test Crittercism can likely be removed once tested..";
            return help;
        }

        #endregion
    }
}
