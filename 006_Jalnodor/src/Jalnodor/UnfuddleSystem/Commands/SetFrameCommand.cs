/*
 * Unlocks the avatar frame at a given position in the "frames" reward group and saves the profile.
 */
using Jalnodor.Squash.Configurations;
using UnityEngine;

namespace Jalnodor.UnfuddleSystem.Commands
{
    class SetFrameCommand : UnfuddleCommand
    {
        #region Public Functions

        public SetFrameCommand()
        {
        }

        public override void Execute(string[] args)
        {
            // Any argument count other than one does nothing.
            if (args.Length != 1)
            {
                return;
            }

            if (!string.IsNullOrEmpty(args[0]))
            {
                var frameIndex = 0;
                // A non-numeric argument parses to 0 and selects the first frame.
                int.TryParse(args[0], out frameIndex);

                var count = 0;
                // Counts entries in enumeration order until the count equals the index; for
                // example, index 2 takes the third frame. An index past the end, or a negative
                // one, matches nothing and saves nothing.
                foreach (var pair in SquashManifest.Instance.rewardAssets["frames"])
                {
                    if (count == frameIndex)
                    {
                        AppHub.playerStorage.Profile.data.UnlockAvatarFrame(pair.Value.image, true);
                        // Saves only after the unlock, so the new frame is persisted.
                        AppHub.playerStorage.Profile.SaveBulkStorage();
                        break;
                    }

                    count++;
                }
            }
        }

        public override string HelpInfo()
        {
            const string help = "Sets the fame to the index passe in.";
            return help;
        }

        #endregion
    }
}
