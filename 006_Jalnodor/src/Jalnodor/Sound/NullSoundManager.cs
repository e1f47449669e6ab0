/*
 * Silent sound manager: every CreateSound returns a new NullAudioSourceController, and the other
 * overrides do nothing.
 */
namespace Jalnodor.Sound {
	public class NullSoundManager : BaseSoundManager {
		public override IAudioSourceController CreateSound (string id, bool disposeOnComplete = true) {
			return new NullAudioSourceController();
		}
		
		public override void KillAllSounds () {
		}
		
		public override void MuteAllSounds (bool mute) {
		}
		
		public override void SetLogDelegates (LogDelegate logMessage, LogDelegate logError) {
		}
	}
}
