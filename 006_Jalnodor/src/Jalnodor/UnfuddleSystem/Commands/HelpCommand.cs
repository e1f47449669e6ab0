namespace Jalnodor.UnfuddleSystem.Commands
{
    /// <summary>
    /// Typed as "Help.(command name)"; logs that command's help.
    /// </summary>
    class HelpCommand : UnfuddleCommand
    {
        public HelpCommand()
        { }

        public override void Execute(string[] args)
        {
            Unfuddle.CommandHelp(string.Join(" ", args));
        }

        public override string HelpInfo()
        {
            return ("Logs the help of the command named in its arguments.");
        }
    }

}
