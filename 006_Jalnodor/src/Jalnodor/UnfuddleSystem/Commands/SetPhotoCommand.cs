/*
 * Unlocks the avatar image at a given position in the "avatars" reward group and saves the
 * profile.
 */
using Jalnodor.Squash.Configurations;
using UnityEngine;

namespace Jalnodor.UnfuddleSystem.Commands
{
    class SetPhotoCommand : UnfuddleCommand
    {
        #region Public Functions

        public SetPhotoCommand()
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
                int avatarIndex = 0;
                // The argument is an index, not a name; a non-numeric value parses to 0 and picks
                // the first avatar.
                int.TryParse(args[0], out avatarIndex);

                int count = 0;
                // An index out of range saves nothing.
                foreach (var pair in SquashManifest.Instance.rewardAssets["avatars"])
                {
                    // Counts in enumeration order, the same order PrtRewardKeysCommand prints for
                    // "avatars"; for example, index 1 is the second entry.
                    if(count == avatarIndex)
                    {
                        AppHub.playerStorage.Profile.data.UnlockAvatarImage(pair.Value.image, true);
                        // Saves only after the unlock, so the chosen image is persisted.
                        AppHub.playerStorage.Profile.SaveBulkStorage();
                        break;
                    }
                    count++;
                }
            }
        }

        public override string HelpInfo()
        {
            const string help = "SetPhotoCommand should have one string values that exactly matches the avatar name.";
            return help;
        }

        #endregion
    }
}
