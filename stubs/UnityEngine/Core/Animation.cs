// Stand-in for Unity's animation components (Animator, the legacy Animation, AnimationClip): there
// are no clips or controllers, so nothing moves; what the game asks for is recorded for tests. The
// animation events that the art's clips would hold are written on the Animator in the asset form.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AnimationClip : Object
    {
        public float length { get; set; }
    }

    /// <summary>A state's clip length (the Animator's clipLength, 0 when none is written) and the time since it was entered, in lengths.</summary>
    public struct AnimatorStateInfo
    {
        internal float m_Length, m_NormalizedTime;
        public float length { get { return m_Length; } }
        public float normalizedTime { get { return m_NormalizedTime; } }
    }

    /// <summary>
    /// An animation event of a clip: when the Animator enters <see cref="state"/> (its entry state "" when
    /// it is enabled, or a trigger set, a state played or a bool set true), <see cref="function"/> is sent
    /// with <see cref="argument"/> to the scripts on its object <see cref="time"/> seconds later.
    /// </summary>
    [Serializable]
    public class AnimatorEvent
    {
        public string state = "";
        public float time;
        public string function;
        public string argument;
    }

    public class Animator : Behaviour
    {
        private readonly Dictionary<string, bool> m_Bools = new Dictionary<string, bool>();
        public List<AnimatorEvent> events = new List<AnimatorEvent>();
        /// <summary>The length of the clips its states would play.</summary>
        public float clipLength;
        private float m_EnteredAt;

        /// <summary>Triggers set and not reset (no transition consumes them), in the order set.</summary>
        public readonly List<string> Triggers = new List<string>();
        /// <summary>The state last asked for with Play.</summary>
        public string PlayedState { get; private set; }

        public void SetTrigger(string name) { if (!Triggers.Contains(name)) Triggers.Add(name); Enter(name); }
        public void ResetTrigger(string name) { Triggers.Remove(name); }
        public void SetBool(string name, bool value) { m_Bools[name] = value; if (value) Enter(name); }
        public bool GetBool(string name) { return m_Bools.TryGetValue(name, out bool v) && v; }
        public void Play(string stateName) { PlayedState = stateName; Enter(stateName); }

        /// <summary>Schedules the events of the state entered.</summary>
        internal void Enter(string state)
        {
            m_EnteredAt = Time.time;
            foreach (AnimatorEvent e in events)
                if (e.state == state)
                    EngineLoop.After(e.time, () => { if (IsAlive(this) && isActiveAndEnabled) gameObject.SendMessage(e.function, e.argument); });
        }
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            return new AnimatorStateInfo { m_Length = clipLength, m_NormalizedTime = clipLength > 0f ? (Time.time - m_EnteredAt) / clipLength : 0f };
        }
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
