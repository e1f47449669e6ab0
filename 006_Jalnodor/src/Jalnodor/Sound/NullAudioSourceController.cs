/*
 * Audio controller that does nothing: setters, Stop, Pause and Dispose ignore their input. Play
 * and Resume raise soundCompleteHandler at once with the controller itself, so code waiting for a
 * sound to finish continues immediately.
 */
using UnityEngine;
using System;

namespace Jalnodor.Sound {
	public class NullAudioSourceController : IDisposable, IAudioSourceController {
		public event SoundCompleteHandler soundCompleteHandler;

		public void SetDisposeOnComplete (bool disposeOnComplete) {}

		public void SetAudioClip (AudioClip clip) {}

		public void SetVolume (float volume) {}
		
		public void SetLoop (bool loop) {}
		
		public void SetMute (bool mute) {}
		
		public void Play (bool loop) {
			if (soundCompleteHandler != null) {
				soundCompleteHandler(this);
			}
		}
		
		public void Stop () {}

		public void Pause () {}
		
		public void Resume () {
			if (soundCompleteHandler != null) {
				soundCompleteHandler(this);
			}
		}

		public void Dispose () {}

	}
}
