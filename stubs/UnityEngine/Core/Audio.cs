// Stand-in for Unity's audio components: nothing is heard. An AudioSource records what it was told
// and counts as playing from Play until its clip's length has passed in unscaled game time (or
// until Stop/Pause; a looping source plays on).
namespace UnityEngine
{
    public class AudioListener : Behaviour { }

    public class AudioSource : Behaviour
    {
        private float m_StartedAt, m_PausedAt = -1f;
        private bool m_Playing;

        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public bool loop { get; set; }
        public bool mute { get; set; }

        public bool isPlaying
        {
            get
            {
                if (!m_Playing || m_PausedAt >= 0f) return false;
                return loop || clip != null && Time.unscaledTime - m_StartedAt < clip.length;
            }
        }

        public void Play() { m_Playing = clip != null; m_StartedAt = Time.unscaledTime; m_PausedAt = -1f; }
        public void Stop() { m_Playing = false; m_PausedAt = -1f; }
        public void Pause() { if (isPlaying) m_PausedAt = Time.unscaledTime; }
        public void UnPause()
        {
            if (m_PausedAt < 0f) return;
            m_StartedAt += Time.unscaledTime - m_PausedAt;
            m_PausedAt = -1f;
        }
    }
}
