/*
 * Shows the MoreFun screen after a 0.1-second coroutine delay. Delay is called first, and Complete
 * runs only after the screen is shown.
 */
using UnityEngine;
using System.Collections;
using Jalnodor.EventSystem;
using Jalnodor.Squash.Services.ViewManager;

namespace Jalnodor.Squash.Game
{
	public class ShowMoreFunActionCommand : MutuallyExclusiveAction
	{
		public ShowMoreFunActionCommand() {}
		
		protected override void PerformAction (object param)
		{
			Delay();
			Jalnodor.Http.Utils.CoroutineRunner.StartCoroutine(ShowMoreFunAfterSmallDelay());
		}
		
		private IEnumerator ShowMoreFunAfterSmallDelay()
		{
			yield return new WaitForSeconds(0.1f);
			
			MoreFun.ShowUserInvoked();
			Complete();
		}
	}
}
