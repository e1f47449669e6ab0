/*
 * Opens the Facebook friend invite and reports the result to analytics. The source label comes
 * from the view on the main layer. Analytics fire only for the main menu, challenge-friends and
 * inbox views.
 */
using UnityEngine;
using Jalnodor.Http.Utils;
using Jalnodor.EventSystem;
using Log = Jalnodor.Diagnostics.Logger;
using Jalnodor.Squash.Services.ViewManager;
using Jalnodor.Facebook;

namespace Jalnodor.Squash.Game
{
	public class InviteFriendsActionCommand : MutuallyExclusiveAction
	{
		public const string INVITE_SOURCE_KEY = "INVITE_SOURCE_KEY";
		
		public InviteFriendsActionCommand() {}
		protected override void PerformAction (object param)
		{

			string inviteSource = string.Empty;
			// Taken before the dialog opens, so analytics report the friend count as it was at
			// that moment.
			int friendCount = AppHub.userInfoManager.friends.Count;
			bool fireAnalytics = false;

			View topMostView = AppHub.viewManager.GetViewOnLayer(Layer.Main);
			switch(topMostView)
			{
			case View.MainMenu:
				inviteSource = "main menu";
				fireAnalytics = true;
				break;
			case View.ChallengeFriendsView:
				inviteSource = "challenge friend";
				fireAnalytics = true;
				break;
			case View.InboxView:
				inviteSource = "inbox";
				fireAnalytics = true;
				break;
			default:
				inviteSource = topMostView.ToString();
				break;
			}

			// A response that is neither cancelled nor successful is ignored.
			AppHub.facebookService.InviteFriends((AppInviteResponse response) => {
				if (response.cancelled) 
				{
					if(fireAnalytics)
					{
						AppHub.analyticsManager.InviteFriendUpdate(inviteSource, friendCount, false);
					}
				}
				else if (response.success) 
				{
					if(fireAnalytics)
					{
						AppHub.analyticsManager.InviteFriendUpdate(inviteSource, friendCount, true);
					}
				}
			});
		}
	}
}
