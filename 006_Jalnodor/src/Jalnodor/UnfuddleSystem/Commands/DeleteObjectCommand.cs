/*
 * Console command that destroys an active GameObject whose name matches its single argument. With
 * no match, or with any other number of arguments, it does nothing.
 */
using UnityEngine;

namespace Jalnodor.UnfuddleSystem.Commands
{
    class DeleteObjectCommand : UnfuddleCommand
    {
        public DeleteObjectCommand()
        { }

        public override void Execute(string[] args)
        {
            if (args.Length == 1)
            {
                GameObject go = GameObject.Find(args[0]);

                if (go != null)
                {
                    GameObject.Destroy(go);
                }
                else
                { }
            }
        }

        public override string HelpInfo()
        {
            return ("Locates the object matching the name provided and deletes it from the scene.");
        }
    }

}
