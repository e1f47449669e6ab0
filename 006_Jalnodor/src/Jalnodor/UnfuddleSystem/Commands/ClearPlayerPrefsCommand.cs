/*
 * Console command that deletes every key in Unity's PlayerPrefs and ignores any arguments it is
 * given.
 */
using UnityEngine;

namespace Jalnodor.UnfuddleSystem.Commands
{
    class ClearPlayerPrefsCommand : UnfuddleCommand
    {
        public ClearPlayerPrefsCommand()
        { }

        public override void Execute(string[] args)
        {
            PlayerPrefs.DeleteAll();
        }

        public override string HelpInfo()
        {
            return ("Clears local Unity PlayerPrefs.");
        }
    }

}
