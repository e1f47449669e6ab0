/*
 * Runs only with exactly one argument; a group name that rewardAssets does not contain, or any
 * other argument count, prints nothing.
 */
using Jalnodor.Squash.Configurations;

namespace Jalnodor.UnfuddleSystem.Commands
{
    /// <summary>
    /// Logs the reward assets' keys under one key such as avatars or frames, each with its index.
    /// </summary>
    class PrtRewardKeysCommand : UnfuddleCommand
    {
        #region Public Functions

        public PrtRewardKeysCommand()
        {
        }

        public override void Execute(string[] args)
        {
            if (args.Length == 1)
            {
                if (SquashManifest.Instance.rewardAssets.ContainsKey(args[0]))
                {
                    // The index follows the dictionary's enumeration order, which is the same walk
                    // SetFrameCommand and SetPhotoCommand use. A printed "2: key" therefore points
                    // to the entry those commands select with index 2.
                    var c = 0;
                    foreach (var pair in SquashManifest.Instance.rewardAssets[args[0]])
                    {
                        // Each line is written through Unfuddle.LogNote as "index: key".
                        Unfuddle.LogNote(c + ": " + pair.Key);
                        c++;
                    }
                }
            }
        }

        public override string HelpInfo()
        {
            const string help = "PrtFrameKeysCommand - will print out all the frame keys for the passed in param - inventory, avatar, frame. eg Prt Reward Keys.[param]";
            return help;
        }

        #endregion
    }
}
