/*
 * Abstract contract for sound managers: create a controller per sound id, stop or mute every
 * sound, and accept logging delegates. RequireComponent adds an AudioListener to the same
 * GameObject.
 */
using UnityEngine;

namespace Jalnodor.Sound {
	[RequireComponent(typeof(AudioListener))]
	public abstract class BaseSoundManager : MonoBehaviour {
		public delegate void LogDelegate(string message, string systemName = "");

		public abstract IAudioSourceController CreateSound(string id, bool disposeOnComplete = true);
		public abstract void KillAllSounds();
		public abstract void MuteAllSounds(bool mute);
		public abstract void SetLogDelegates(LogDelegate logMessage, LogDelegate logError);
	}
}
