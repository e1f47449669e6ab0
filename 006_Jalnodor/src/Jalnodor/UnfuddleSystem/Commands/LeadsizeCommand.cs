/*
 * Console command that stores its first argument, parsed as an integer, in PlayerPrefs under
 * LEADERBOARD_TEST_SIZE. Extra arguments are ignored, and a non-numeric one throws
 * FormatException.
 */
using System;
using UnityEngine;

namespace Jalnodor.UnfuddleSystem.Commands
{
    class LeadsizeCommand : UnfuddleCommand
    {
        public LeadsizeCommand() : base() { }

        public override void Execute(string[] args)
        {
            if (args.Length < 1)
            {
                return;
            }

       
            int count = Convert.ToInt32(args[0]);
            
            PlayerPrefs.SetInt("LEADERBOARD_TEST_SIZE", count);

        }

        public override string HelpInfo()
        {
            return "Sets how many elements will show in the leaderboard.";
        }
    }
}
