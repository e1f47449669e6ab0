// Stand-in for Unity's animation components (Animator, the legacy Animation, AnimationClip): there
// are no clips or controllers, so nothing moves; what the game asks for is recorded for tests.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AnimationClip : Object
    {
        public float length { get; set; }
    }

    /// <summary>There are no clips: every state has length 0 and stands at time 0.</summary>
    public struct AnimatorStateInfo
    {
        public float length { get { return 0f; } }
        public float normalizedTime { get { return 0f; } }
    }

    public class Animator : Behaviour
    {
        private readonly Dictionary<string, bool> m_Bools = new Dictionary<string, bool>();

        /// <summary>Triggers set and not reset (no transition consumes them), in the order set.</summary>
        public readonly List<string> Triggers = new List<string>();
        /// <summary>The state last asked for with Play.</summary>
        public string PlayedState { get; private set; }

        public void SetTrigger(string name) { if (!Triggers.Contains(name)) Triggers.Add(name); }
        public void ResetTrigger(string name) { Triggers.Remove(name); }
        public void SetBool(string name, bool value) { m_Bools[name] = value; }
        public bool GetBool(string name) { return m_Bools.TryGetValue(name, out bool v) && v; }
        public void Play(string stateName) { PlayedState = stateName; }
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo(); }
    }

    public class Animation : Behaviour
    {
        private readonly Dictionary<string, AnimationClip> m_Clips = new Dictionary<string, AnimationClip>();

        /// <summary>The clip last asked for with Play.</summary>
        public string LastPlayed { get; private set; }

        /// <summary>The named clip: the art is not here, so it is a blank clip of length 0.</summary>
        public AnimationClip GetClip(string name)
        {
            if (!m_Clips.TryGetValue(name, out AnimationClip clip)) m_Clips[name] = clip = new AnimationClip { name = name };
            return clip;
        }
        public bool Play(string animation) { LastPlayed = animation; return true; }
        public void Stop() { }
    }
}
