/*
 * Lets a component play any sound by name through the sound manager.
 */
using UnityEngine;

namespace Jalnodor.Squash.Game
{
	public class SoundPlayer : MonoBehaviour {

		public void ANIM_PlaySound(string soundName) {
			AppHub.soundManager.CreateSound(soundName).Play();
		}
	}
}
