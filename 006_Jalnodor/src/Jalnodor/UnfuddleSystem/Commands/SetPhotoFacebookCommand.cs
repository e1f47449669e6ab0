/*
 * Sets the profile's avatar image to PlayerProfile.FACEBOOK_PORTRAIT_KEY instead of an asset name,
 * then saves the profile; arguments are ignored.
 */
using Jalnodor.Squash.Game;

namespace Jalnodor.UnfuddleSystem.Commands
{
    class SetPhotoFacebookCommand : UnfuddleCommand
    {
        #region Public Functions

        public SetPhotoFacebookCommand()
        {
        }

        public override void Execute(string[] args)
        {
            AppHub.playerStorage.Profile.data.avatarImageAsset = PlayerProfile.FACEBOOK_PORTRAIT_KEY;
            AppHub.playerStorage.Profile.SaveBulkStorage();
        }

        public override string HelpInfo()
        {
            const string help = "SetPhotoFacebookCommand saves the user.";
            return help;
        }

        #endregion
    }
}
