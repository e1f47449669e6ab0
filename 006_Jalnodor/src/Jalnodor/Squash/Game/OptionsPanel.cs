/*
 * Shows and flips the music and sound-effect switches of an options menu, storing each switch in
 * PlayerPrefs, where 1 means muted and 0 or a missing key means playing. Awake sets both animators
 * from storage, and each click handler flips the stored value, mutes or unmutes the matching
 * audio, saves it and reports the new state to analytics.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Jalnodor.Squash.Game{
	public class OptionsPanel : MonoBehaviour
	{
		[SerializeField] private Animator _musicToggleAnimator;			// Animator controller for music toggle
		[SerializeField] private Animator _soundToggleAnimator;			// Animator controller for sound toggle

		/// <summary>
		/// Method with the AWake Initialization logic.
		/// </summary>
		private void Awake()
		{
			// A stored 1 gives IsOn false, while 0 or an absent key gives IsOn true, so on a fresh
			// install both switches show as on.
			bool muted = (PlayerPrefs.GetInt(Sounds.PLAYER_PREF_SOUNDEFFECT_MUTE,0) == 1 ) ? false : true;
			_soundToggleAnimator.SetBool("IsOn", muted);

			muted = (PlayerPrefs.GetInt(Sounds.PLAYER_PREF_MUSIC_MUTE,0) == 1 ) ? false : true;
			_musicToggleAnimator.SetBool("IsOn",muted);
		}

  		/// <summary>
		/// Handler for toggling music
  		/// </summary>
		public void GUI_OnMusicToggleClicked()
		{
			string state = "enable";
			int musicMute = PlayerPrefs.GetInt(Sounds.PLAYER_PREF_MUSIC_MUTE,0);
			// The saved value decides the toggle, not the animator: 1 turns music back on and
			// writes 0, and any other value mutes it and writes 1.
			if(musicMute== 1)
			{
				Sounds.musicController.SetMute(false);
				_musicToggleAnimator.SetBool("IsOn", true);
				musicMute = 0;
			}
			else
			{
				Sounds.musicController.SetMute(true);
				_musicToggleAnimator.SetBool("IsOn", false);
				musicMute = 1;
				state = "disable";
			}
			PlayerPrefs.SetInt(Sounds.PLAYER_PREF_MUSIC_MUTE,musicMute);
			PlayerPrefs.Save();
			AppHub.analyticsManager.MenuOptionInteraction("music", state);
		}

  		/// <summary>
		/// Handler for toggling sound effects
  		/// </summary>
	   	public void GUI_OnSoundToggleClicked()
		{
			string state = "enable";
			int soundMute = PlayerPrefs.GetInt(Sounds.PLAYER_PREF_SOUNDEFFECT_MUTE,0);
			if(soundMute== 1)
			{
				AppHub.soundManager.MuteAllSounds(false);
				_soundToggleAnimator.SetBool("IsOn", true);
				soundMute = 0;
			}
			else
			{
				AppHub.soundManager.MuteAllSounds(true);
				_soundToggleAnimator.SetBool("IsOn", false);
				soundMute = 1;
				state = "disable";
			}
			PlayerPrefs.SetInt(Sounds.PLAYER_PREF_SOUNDEFFECT_MUTE,soundMute);
			int musicMute = PlayerPrefs.GetInt(Sounds.PLAYER_PREF_MUSIC_MUTE,0);
			// Music is set again from its own stored flag after the effects change, so the music
			// controller ends in the state that the music switch shows.
			Sounds.musicController.SetMute((musicMute == 1)?true:false);
			PlayerPrefs.Save();
			AppHub.analyticsManager.MenuOptionInteraction("sfx", state);
		}
	}

}
