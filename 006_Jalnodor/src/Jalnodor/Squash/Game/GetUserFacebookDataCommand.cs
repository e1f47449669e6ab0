using Facebook.Unity;
using Jalnodor.EventSystem;
using Jalnodor.Facebook;
using Jalnodor.Squash.Configurations;
using Jalnodor.Squash.Services.Analytics;

namespace Jalnodor.Squash.Game
{
    //must properly initialize playerstorage and connect to gameserver before running this command
    class GetUserFacebookDataCommand : Command
    {
        public GetUserFacebookDataCommand()
        {
        }
        /// <summary>
        /// Guests get first and last name and then the picture, players using the Facebook portrait
        /// get only the picture, and everyone else finishes at once. Every path dispatches
        /// GET_FACEBOOK_INFO_COMPLETE before Complete.
        /// </summary>
        public override void Execute(object param)
        {
            Delay();

            //need to get user data if guest we have to use the graph to get first/last name. Other wise
            if (AppHub.playerStorage.Profile.data.isGuest)
            {
                string[] fields = { "first_name", "last_name" };
                AppHub.facebookService.GetUserDetails(OnUserDetailsResponse, fields);
            }
            //we can just get pic if not
            else if (AppHub.playerStorage.Profile.data.IsUsingFacebookPortrait())
            {
                //use the read permission to get a url to their pic
                 AppHub.facebookService.GetUserPicture(SquashManifest.Instance.gameSettings.facebookPictureWidth, SquashManifest.Instance.gameSettings.facebookPictureHeight, OnUserPictureResponse);
            }
            else
            {
                AppHub.eventDispatcher.Dispatch(FacebookEvents.GET_FACEBOOK_INFO_COMPLETE);
                //we are done, move to the next command in sequence
                Complete();
            }
        }

        //set player data and get his pic 
        public void OnUserDetailsResponse(UserAPIResponse response)
        {
            if (response.success)
            {
                AppHub.analyticsManager.UsernameUpdate(AppHub.playerStorage.Profile.data.playerName, response.GetFieldData<FirstNameField>().firstName + " " + response.GetFieldData<LastNameField>().lastName, "network name");
                // The stored name is the first name plus the last initial, or the first name alone
                // when the last name is empty.
                string lastName = response.GetFieldData<LastNameField>().lastName;
                AppHub.playerStorage.Profile.data.playerName = response.GetFieldData<FirstNameField>().firstName + (string.IsNullOrEmpty(lastName) ? "" : " " + lastName.Substring(0, 1) + ".");
                AppHub.facebookService.GetUserPicture(SquashManifest.Instance.gameSettings.facebookPictureWidth, SquashManifest.Instance.gameSettings.facebookPictureHeight, OnUserPictureResponse);
            }
            else
            {
                AppHub.eventDispatcher.Dispatch(FacebookEvents.GET_FACEBOOK_INFO_COMPLETE);
                Complete();
            }
        }

        //set pic and command is complete
        public void OnUserPictureResponse(ProfilePictureResponse response)
        {
            if (response.success)
            {
                AppHub.playerStorage.Profile.data.avatarUrl = response.pictureUrl;
                // The loader picks the Facebook picture by this asset name, so it must match the
                // name the loader uses.
                AppHub.playerStorage.Profile.data.avatarImageAsset = "FacebookPortrait"; //named assets need to be added here so not to confuse loader 
                AppHub.eventDispatcher.Dispatch(FacebookEvents.GET_FACEBOOK_INFO_COMPLETE);
                AppHub.eventDispatcher.Dispatch(PlayerStorageEvents.REFRESH_AVATARS);
            }
            else
            {
                AppHub.eventDispatcher.Dispatch(FacebookEvents.GET_FACEBOOK_INFO_COMPLETE);
            }
            Complete();
        }
    }
}
