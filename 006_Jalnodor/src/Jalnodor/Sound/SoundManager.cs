/*
 * Plays sounds from the SoundBank by attaching one AudioSourceController component per sound to
 * this persistent GameObject. CreateSound looks up the id, loads the clip from Resources, and sets
 * up the controller with the combined volume and the current mute state. An id or clip that does
 * not resolve yields a NullAudioSourceController instead. KillAllSounds and MuteAllSounds act on
 * every IAudioSourceController on the object, and the stored mute flag carries over to sounds
 * created later.
 */
using UnityEngine;
using System;
using Unfuddle = Jalnodor.UnfuddleSystem.Unfuddle;

namespace Jalnodor.Sound
{
	public class SoundManager : BaseSoundManager
	{
        #region LogFunctions
        /// <summary>
        /// Static, so delegates set through any instance apply to all instances. Until
        /// SetLogDelegates is called, both are null and messages are dropped.
        /// </summary>
        private static LogDelegate _LOG = null;
        private static LogDelegate _LOG_ERROR = null;

        public override void SetLogDelegates(LogDelegate logMessage, LogDelegate logError)
        {
            _LOG = logMessage;
            _LOG_ERROR = logError;
        }

        private void LogMessage(string message)
        {
            if (_LOG != null)
                _LOG(message, "SoundManager");
        }

        private void LogError(string error)
        {
            if (_LOG_ERROR != null)
                _LOG_ERROR(error, "SoundManager");
        }

        #endregion

        bool _isMuted = false;

        private void Awake()
		{
			// Keeps the manager, and the controllers added to it, alive across scene loads.
			DontDestroyOnLoad (this);
		}

		private float GetVolume(SoundObject soundObject)
		{
			// Example: a master volume of 0.5 times a sound volume of 0.8 gives 0.4.
			return SoundBank.instance.GetMasterVolume() * soundObject.GetVolume();
		}

        public override IAudioSourceController CreateSound(string id, bool disposeOnComplete = true)
        {
            IAudioSourceController ctrl;
            AudioClip clip = null;
            // An unknown id gives null here, so GetAudioFilePath below throws, the catch logs it,
            // and clip stays null.
            SoundObject soundObj = SoundBank.instance.GetSoundObject(id.GetHashCode());

            try
            {
                clip = Resources.Load<AudioClip>(soundObj.GetAudioFilePath());
            }
            catch(System.Exception e)
            {
                LogError(string.Format("Sound id {0} is malformed or does not exist", id));
            }

            if(clip != null)
            {
                ctrl = gameObject.AddComponent<AudioSourceController>();
                ctrl.SetDisposeOnComplete(disposeOnComplete);
                ctrl.SetAudioClip(clip);
                ctrl.SetVolume(GetVolume(soundObj));
                ctrl.SetMute(_isMuted);
            }
            else
            {
                // Used when the id or the clip path did not resolve, so this method never returns
                // null.
                ctrl = new NullAudioSourceController();
            }
            return ctrl;
        }

        public override void KillAllSounds()
		{
            IAudioSourceController[] sources = GetComponents<IAudioSourceController>();

            if (sources != null && sources.Length > 0)
            {
                for (int i = 0; i < sources.Length; i++)
                {
                    sources[i].Dispose();
                }
            }
		}

        public override void MuteAllSounds(bool mute)
        {
            _isMuted = mute;
            // Finds controllers by interface, which covers every controller added by CreateSound
            // that is still attached.
            IAudioSourceController[] sources = GetComponents<IAudioSourceController>();

            if (sources != null && sources.Length > 0)
            {
                for (int i = 0; i < sources.Length; i++)
                {
                    sources[i].SetMute(_isMuted);
                }
            }
        }
    }
}
