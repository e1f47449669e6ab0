/*
 * Controls one audio source: clip, volume, loop, mute, play, stop, pause and resume, with a
 * completion event and a flag to dispose on completion; it is disposable.
 */
using System;
using UnityEngine;

namespace Jalnodor.Sound
{
	public interface IAudioSourceController : IDisposable
	{
		event SoundCompleteHandler soundCompleteHandler;
		void SetDisposeOnComplete(bool disposeOnComplete);
		void SetAudioClip(AudioClip clip);
		void SetVolume(float volume);
		void SetLoop(bool loop);
		void SetMute(bool mute);
		void Play(bool loop = false);
		void Stop();
		void Pause();
		void Resume();
	}
}
