// Stand-in for DOTween's Tween, Tweener and Sequence and their settings (SetEase, SetDelay,
// OnComplete, Kill): a tween waits its delay, applies its eased value each frame, ends exactly at
// its end value and then calls OnComplete; a sequence plays its parts along one timeline, in order.
using System;
using System.Collections.Generic;

namespace DG.Tweening
{
    public abstract class Tween
    {
        internal object target;
        internal Ease ease;
        internal float delay;
        internal TweenCallback onComplete;
        internal Sequence parent;
        internal bool active = true;
        /// <summary>Time since the tween was started, its delay included.</summary>
        internal float position;

        /// <summary>Length without the delay.</summary>
        internal abstract float Duration { get; }

        internal float FullDuration { get { return delay + Duration; } }

        /// <summary>Stops the tween where it is; OnComplete is not called.</summary>
        public void Kill()
        {
            active = false;
            if (this is Sequence s)
                foreach (Sequence.Item item in s.items) item.tween?.Kill();
        }

        /// <summary>Shows the tween at the given time; on reaching its end it stops and calls OnComplete.</summary>
        internal void MoveTo(float time)
        {
            position = time;
            bool end = time >= FullDuration;
            if (time >= delay) Render(end ? Duration : Math.Min(time - delay, Duration));
            if (active && end)
            {
                active = false;
                onComplete?.Invoke();
            }
        }

        protected abstract void Render(float time);
    }

    /// <summary>A tween of one value; its start value is read when it starts, after its delay.</summary>
    public class Tweener : Tween
    {
        private readonly float m_Duration;
        private readonly Func<Action<float>> m_Startup;
        private Action<float> m_Apply;

        internal Tweener(object target, float duration, Func<Action<float>> startup)
        {
            this.target = target;
            ease = Ease.OutQuad;
            m_Duration = duration;
            m_Startup = startup;
        }

        internal override float Duration { get { return m_Duration; } }

        protected override void Render(float time)
        {
            // A target destroyed while the tween runs ends the tween, as nothing is left to move.
            if (target is UnityEngine.Object o && o == null)
            {
                Kill();
                return;
            }
            if (m_Apply == null) m_Apply = m_Startup();
            m_Apply(DOTween.Evaluate(ease, m_Duration > 0f ? time / m_Duration : 1f));
        }

        /// <summary>The value at the eased fraction t; exactly b at the end.</summary>
        internal static float Lerp(float a, float b, float t)
        {
            return t >= 1f ? b : a + (b - a) * t;
        }
    }

    /// <summary>Parts placed on one timeline; its ease (Linear unless set) bends the whole timeline.</summary>
    public sealed class Sequence : Tween
    {
        internal sealed class Item
        {
            public float start;
            public float end;
            public Tween tween;
            public TweenCallback callback;
        }

        internal readonly List<Item> items = new List<Item>();
        private float m_Length;
        private float m_LastStart;

        internal Sequence()
        {
            ease = Ease.Linear;
        }

        internal override float Duration { get { return m_Length; } }

        public Sequence Append(Tween t)
        {
            return Insert(m_Length, t);
        }

        /// <summary>Plays the tween at the same time as the part appended or joined last.</summary>
        public Sequence Join(Tween t)
        {
            return Insert(m_LastStart, t);
        }

        public Sequence AppendCallback(TweenCallback callback)
        {
            items.Add(new Item { start = m_Length, end = m_Length, callback = callback });
            m_LastStart = m_Length;
            return this;
        }

        public Sequence AppendInterval(float interval)
        {
            m_LastStart = m_Length;
            m_Length += interval;
            return this;
        }

        private Sequence Insert(float start, Tween t)
        {
            t.parent = this;
            var item = new Item { start = start, end = start + t.FullDuration, tween = t };
            items.Add(item);
            m_LastStart = start;
            m_Length = Math.Max(m_Length, item.end);
            return this;
        }

        protected override void Render(float time)
        {
            float at = time >= m_Length ? m_Length : m_Length * DOTween.Evaluate(ease, time / m_Length);
            // Parts are added in time order except joined ones, which start with the part before.
            foreach (Item item in items.ToArray())
            {
                if (!active) return;
                if (at < item.start) continue;
                if (item.callback != null)
                {
                    TweenCallback callback = item.callback;
                    item.callback = null;
                    callback();
                }
                else if (item.tween != null && item.tween.active)
                {
                    // A part whose end is reached is put exactly at its end.
                    item.tween.MoveTo(at >= item.end ? item.tween.FullDuration : at - item.start);
                }
            }
        }
    }

    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween
        {
            t.ease = ease;
            return t;
        }

        public static T SetDelay<T>(this T t, float delay) where T : Tween
        {
            t.delay = delay;
            return t;
        }

        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onComplete = action;
            return t;
        }
    }
}
