/*
 * Prepares the welcome flow, then opens the challenge-friends view with the manifest's
 * "sendToFriends" button model, which must exist or the lookup throws.
 */
using Jalnodor.EventSystem;
using Jalnodor.Squash.Configurations;
using Jalnodor.Squash.Services.ViewManager;

namespace Jalnodor.Squash.Game
{
	public class SendToFriendsActionCommand : MutuallyExclusiveAction 
	{
		public SendToFriendsActionCommand () {}
		
		protected override void PerformAction (object param)
		{
			AppHub.eventDispatcher.Dispatch(PrepareWelcomeFlowEvents.PREPARE);
			ButtonModel buttonData = SquashManifest.Instance.buttonDictionary["sendToFriends"];
			AppHub.viewManager.AddView(View.ChallengeFriendsView, buttonData);
		}
	} 
}
