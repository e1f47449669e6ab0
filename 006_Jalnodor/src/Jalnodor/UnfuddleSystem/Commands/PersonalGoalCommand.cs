/*
 * Console command that fills up to three static test values from its arguments, in this order:
 * tier, initial wins and new wins.
 */
using System;

namespace Jalnodor.UnfuddleSystem.Commands
{
    class PersonalGoalCommand : UnfuddleCommand
    {
        public PersonalGoalCommand() : base() { }
        /// <summary>
        /// -1 means not set. A value stays until a later run supplies that position, since missing
        /// arguments leave earlier values untouched.
        /// </summary>
        public static int initialTier = -1;
        public static int initialWins = -1;
        public static int newWins = -1;
        public override void Execute(string[] args)
        {

            if (args.Length > 0)
            {
                initialTier = Convert.ToInt32(args[0]);
            }
            if (args.Length > 1)
            {
                initialWins = Convert.ToInt32(args[1]);
            }

            if (args.Length > 2)
            {
                newWins = Convert.ToInt32(args[2]);
            }
        }



        public override string HelpInfo()
        {
            return "personal goal.[tier] [intialWin] [newWin]";
        }





      
    }
}
