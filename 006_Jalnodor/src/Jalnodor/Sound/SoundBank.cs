/*
 * Holds the sound table as a ScriptableObject: each SoundObject pairs a string id with a Resources
 * path to an AudioClip and a 0 to 1 volume, and the bank adds a master volume. One bank asset is
 * loaded on first use of instance, and lookups go through a dictionary built lazily from the
 * serialized list.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace Jalnodor.Sound
{
	[System.Serializable]
	public class SoundObject
	{
        [SerializeField]
        string _audioId = string.Empty;

        [AssetPath(typeof(AudioClip), true)]
        [SerializeField]
        string _audioFilePath = string.Empty;

        [Range(0.0f, 1.0f)]
        [SerializeField]
		float _volume = 1.0f;

		public string GetAudioId()
		{
			return _audioId;
		}

        public string GetAudioFilePath()
        {
            return _audioFilePath;
        }

        public float GetVolume()
		{
			return _volume;
		}
    }

	public class SoundBank : ScriptableObject
	{
        [SerializeField]
		List<SoundObject> _sounds;

		IDictionary<int, SoundObject> _bank;

		static SoundBank _instance = null;
		public static SoundBank instance
		{
			get
			{
				if (_instance == null)
				{
					// Loaded once from a Resources asset named SoundBank; if the asset is missing,
					// this stays null and the load is tried again on the next access.
					_instance = Resources.Load<SoundBank>("SoundBank");
				}
				return _instance;
			}
		}

		public SoundObject GetSoundObject(int id)
		{
			if (_bank == null)
			{
				_bank = new Dictionary<int, SoundObject>();
				for (int i = 0; i < _sounds.Count; i++)
				{
					// Keys are hash codes of the id strings, so callers pass id.GetHashCode(). Two
					// entries with the same id make Add throw while the table is built.
					_bank.Add(_sounds[i].GetAudioId().GetHashCode(), _sounds[i]);
				}
			}

			if (_bank.ContainsKey(id))
			{
				return _bank[id];
			}

			return null;
		}

        [Range(0.0f, 1.0f)]
        [SerializeField]
        float _masterVolume = 1.0f;

        public float GetMasterVolume()
        {
            return _masterVolume;
        }
    }
}
