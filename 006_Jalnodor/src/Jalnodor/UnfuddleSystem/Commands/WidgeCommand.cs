/*
 * Finds the scene object named AccordianWidget and asks its AccordianWidget component to print its
 * block information; any missing piece ends the command quietly.
 */
using System;
using Jalnodor.Accordian;
using UnityEngine;

namespace Jalnodor.UnfuddleSystem.Commands
{
    class WidgeCommand : UnfuddleCommand
    {
        #region Public Functions

        public WidgeCommand()
        {
        }

        public override string[] ParseArgs(string argsStr)
        {
            var stringSep = new[] {'.'};
            // Splitting drops empty pieces, so an empty or all-dots input yields no arguments.
            return argsStr.Split(stringSep, StringSplitOptions.RemoveEmptyEntries);
        }

        public override void Execute(string[] args)
        {
            // Runs only when no arguments remain after splitting.
            if(args.Length != 0)
            {
                return;
            }

            // GameObject.Find returns only active objects, so an inactive widget also ends the
            // command here.
            var findResult = GameObject.Find("AccordianWidget");
            if(findResult == null)
            {
                return;
            }

            var widget = findResult.GetComponent<AccordianWidget>();
            // An object with that name but no AccordianWidget component ends the command.
            if(widget == null)
            {
                return;
            }

            widget.PrintBlocksInfo();
        }

        public override string HelpInfo()
        {
            const string help = "print information about current accordain widget state.";
            return help;
        }
        #endregion
    }
}
