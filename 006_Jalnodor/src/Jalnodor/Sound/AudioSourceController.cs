using UnityEngine;

namespace Jalnodor.Sound {
	/// <summary>
	/// Plays one clip through its own AudioSource on the GameObject it is added to. When the clip
	/// ends on its own, soundCompleteHandler runs, and with dispose-on-complete the controller then
	/// removes itself and its AudioSource.
	/// </summary>
	public class AudioSourceController : MonoBehaviour, IAudioSourceController {
		public event SoundCompleteHandler soundCompleteHandler;

		private AudioSource _audioSource;
		private bool _disposeOnComplete = true;
		private bool _isPlaying = false;
		private bool _isPaused = false;

		private AudioSource audioSource {
			get {
				if (_audioSource == null) {
					_audioSource = gameObject.AddComponent<AudioSource>();
				}
				return _audioSource;
			}
		}

		public void SetDisposeOnComplete (bool disposeOnComplete) {
			_disposeOnComplete = disposeOnComplete;
		}

		public void SetAudioClip (AudioClip clip) {
			audioSource.clip = clip;
		}

		public void SetVolume (float volume) {
			audioSource.volume = volume;
		}

		public void SetLoop (bool loop) {
			audioSource.loop = loop;
		}

		public void SetMute (bool mute) {
			audioSource.mute = mute;
		}

		public void Play (bool loop = false) {
			audioSource.loop = loop;
			audioSource.Play();
			_isPlaying = true;
			_isPaused = false;
		}

		/// <summary>
		/// A stopped sound does not report completion.
		/// </summary>
		public void Stop () {
			audioSource.Stop();
			_isPlaying = false;
			_isPaused = false;
		}

		public void Pause () {
			if (_isPlaying) {
				audioSource.Pause();
				_isPaused = true;
			}
		}

		public void Resume () {
			if (_isPaused) {
				audioSource.UnPause();
				_isPaused = false;
			}
		}

		private void Update () {
			// A looping clip keeps playing, so only a clip that has run out completes.
			if (_isPlaying && !_isPaused && !audioSource.isPlaying) {
				_isPlaying = false;

				if (soundCompleteHandler != null) {
					soundCompleteHandler(this);
				}

				if (_disposeOnComplete) {
					Dispose();
				}
			}
		}

		public void Dispose () {
			_isPlaying = false;

			if (_audioSource != null) {
				_audioSource.Stop();
				Destroy(_audioSource);
				_audioSource = null;
			}
			Destroy(this);
		}
	}
}
