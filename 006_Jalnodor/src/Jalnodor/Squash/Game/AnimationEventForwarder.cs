using UnityEngine;

namespace Jalnodor.Squash.Game{
	/// <summary>
	/// Receives the event name string set on the animation event.
	/// </summary>
	public delegate void AnimationEventHandler (string eventName);

	// Use this for forwarding events from an animation to an action
	internal class AnimationEventForwarder : MonoBehaviour {

		/// <summary>
		/// Called by an animation event; does nothing when no handler is subscribed.
		/// </summary>
		public void ANIM_OnAnimationEvent(string eventName) {

			if (( onEvent != null ))
				onEvent(eventName);
		}

		// EVENT
		public event AnimationEventHandler onEvent;
	}
}
