// Stand-in for DOTween's entry points (DOTween.Sequence/To/TweensByTarget, Ease, TweenCallback):
// every tween is stepped by a hidden MonoBehaviour on the engine stand-in's player loop, with
// Time.deltaTime, from the frame after it is made.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public delegate void TweenCallback<in T>(T value);

    /// <summary>
    /// The eases the project names. A serialized Ease left unset is the first member, Linear.
    /// </summary>
    public enum Ease { Linear, InQuad, OutQuad, OutSine, OutExpo, OutBack, InQuint, InOutQuint }

    public static class DOTween
    {
        private static TweenRunner s_Runner;

        /// <summary>An empty sequence; it plays once something is added to it.</summary>
        public static Sequence Sequence()
        {
            return Add(new Sequence());
        }

        /// <summary>Calls the setter each frame with a value going from <paramref name="from"/> to <paramref name="to"/>.</summary>
        public static Tweener To(TweenCallback<float> setter, float from, float to, float duration)
        {
            return Add(new Tweener(setter, duration, () => t => setter(Tweener.Lerp(from, to, t))));
        }

        /// <summary>The live tweens whose target is the given object (an empty list when there are none).</summary>
        public static List<Tween> TweensByTarget(object target)
        {
            return Runner.tweens.FindAll(t => t.active && Equals(t.target, target));
        }

        internal static int KillByTarget(object target)
        {
            List<Tween> found = TweensByTarget(target);
            foreach (Tween t in found) t.Kill();
            return found.Count;
        }

        internal static T Add<T>(T tween) where T : Tween
        {
            Runner.tweens.Add(tween);
            return tween;
        }

        private static TweenRunner Runner
        {
            get
            {
                // Made again after the engine loop's Reset destroyed it; the old tweens go with it.
                if (s_Runner == null) s_Runner = new GameObject("[DOTween]").AddComponent<TweenRunner>();
                return s_Runner;
            }
        }

        internal static float Evaluate(Ease ease, float t)
        {
            if (t >= 1f) return 1f;
            switch (ease)
            {
                case Ease.InQuad: return t * t;
                case Ease.OutQuad: return t * (2f - t);
                case Ease.OutSine: return (float)Math.Sin(t * Math.PI / 2);
                case Ease.OutExpo: return 1f - (float)Math.Pow(2, -10 * t);
                case Ease.OutBack: { float u = t - 1f; return u * u * (2.70158f * u + 1.70158f) + 1f; }
                case Ease.InQuint: return t * t * t * t * t;
                case Ease.InOutQuint: return t < 0.5f ? 16f * t * t * t * t * t : 1f - (float)Math.Pow(2 - 2 * t, 5) / 2f;
                default: return t;
            }
        }
    }

    /// <summary>Hidden behaviour that advances the top-level tweens each frame.</summary>
    internal class TweenRunner : MonoBehaviour
    {
        internal readonly List<Tween> tweens = new List<Tween>();

        private void Update()
        {
            foreach (Tween t in tweens.ToArray())
                if (t.active && t.parent == null) t.MoveTo(t.position + Time.deltaTime);
            tweens.RemoveAll(t => !t.active);
        }
    }
}
