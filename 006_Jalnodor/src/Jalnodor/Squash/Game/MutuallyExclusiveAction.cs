/*
 * Lets only one button-driven action run at a time, using a shared static slot. While the slot is
 * taken, Execute raises ActionEvent.Failed. Otherwise it runs PerformAction. If the subclass left
 * the command waiting, Execute claims the slot and starts a 3-second timeout.
 */
using System.Collections.Generic;
using UnityEngine;
using Jalnodor.Http.Utils;
using Jalnodor.EventSystem;
using System.Collections;

namespace Jalnodor.Squash.Game
{
	public abstract class MutuallyExclusiveAction : Command
	{
		public static MutuallyExclusiveAction mutuallyExclusiveActionInstance = null;
		
		public enum ActionEvent
		{
			Failed,
		}
		
		protected abstract void PerformAction(object param);
		
		private Coroutine delayingEnumerator;
		
		public override void Execute (object param)
		{
			// Ignored actions raise the Failed event and return.
			if (mutuallyExclusiveActionInstance != null)
			{
				AppHub.eventDispatcher.Dispatch(ActionEvent.Failed, this);
				return;
			}
			PerformAction(param);
			if (! isWaiting)
			{
				mutuallyExclusiveActionInstance = null;
			}
			else
			{
				delayingEnumerator = CoroutineRunner.StartCoroutine(DelayThenReturnControl());
				mutuallyExclusiveActionInstance = this;
				// ActionDidComplete stops the timeout. If the timeout fires first, its Complete
				// call reaches the same cleanup and frees the slot.
				completeDelegate += ActionDidComplete;
			}
		}
		
		private void ActionDidComplete()
		{
			CoroutineRunner.StopCoroutine(delayingEnumerator);
			mutuallyExclusiveActionInstance = null;
		}
		
		private IEnumerator DelayThenReturnControl()
		{
			yield return new WaitForSeconds(3);
			if (mutuallyExclusiveActionInstance != null)
			{
				Debug.LogError("Exclusivity on button-based action timed out. Returning control.");
				Complete();
			}
		}
	}
}
