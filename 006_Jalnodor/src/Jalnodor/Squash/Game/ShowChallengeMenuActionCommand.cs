/*
 * Opens the challenge-friends view as a returnable view and ignores the action parameter.
 */
using Jalnodor.EventSystem;
using Jalnodor.Squash.Services.ViewManager;

namespace Jalnodor.Squash.Game
{
	public class ShowChallengeMenuActionCommand : MutuallyExclusiveAction
	{
		public ShowChallengeMenuActionCommand() {}
		
		protected override void PerformAction (object param)
		{
			AppHub.viewManager.AddReturnableView(View.ChallengeFriendsView);
		}
	}
}
