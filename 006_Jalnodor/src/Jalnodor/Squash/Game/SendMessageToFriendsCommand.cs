/*
 * Sends a localized Facebook challenge request to a list of game user ids. The message is
 * formatted with the player's name, and a game-server call maps the ids to Facebook ids. On
 * success the request goes to each user's first Facebook id. On failure GameServerEvents.ERROR is
 * dispatched with the response.
 */
using System;
using System.Collections.Generic;
using Jalnodor.EventSystem;
using Jalnodor.GameServer.Responses;
using Jalnodor.GameServer.Services;
using Jalnodor.Services.Localization;
using Jalnodor.Squash.Services.GameServer;


namespace Jalnodor.Squash.Game
{
	public class SendMessageToFriendsCommand : MutuallyExclusiveAction
	{
		public SendMessageToFriendsCommand()
		{
		}

		protected override void PerformAction(object param)
		{
			if (param == null) { return; }
			// This command expects a dictionary with a list of userIds as the value for the key "userIds"
			Dictionary<string, object> data = (param as Dictionary<string, object>);
			if (data == null) { return; }
			if (!data.ContainsKey("userIds")) { return; }
			// A value that is not a List<string> becomes null here.
			List<string> userIds = data["userIds"] as List<string>;

			string message = LocalizationManager.GetStringForKey (StringEnums.FACEBOOK_CHALLENGE_REQUEST_MESSAGE);
			//get the challenger's name for the message
			PlayerProfileData profile = AppHub.playerStorage.Profile.data;
			message = String.Format (message, profile.playerName);

			GameServerService.GetFacebookFriendsIds (userIds, delegate (GetFacebookIdFromUserIdResponse response) {
				if (response.success)
				{
					List<string> friendIdsForFB = new List<string>();
					foreach (string userId in userIds)
					{
						// Each user id must be in idsToFacebook with at least one entry, or
						// indexing throws.
						friendIdsForFB.Add(response.idsToFacebook[userId][0]);
					}
					AppHub.facebookService.SendRequestToFriend(message, friendIdsForFB);
				} 
				else
				{
					AppHub.eventDispatcher.Dispatch(GameServerEvents.ERROR, response);
				}
			});
		}
	}
}
