// Stand-in for DOTween's shortcut extensions on engine objects (Transform, RectTransform, Image):
// each makes a tween whose target is the object, reading its start value when the tween starts.
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    /// <summary>
    /// Shortcuts that tween a transform, rect transform or image toward an end value, read the
    /// start value only when the tween starts after its delay, and kill tweens by target.
    /// </summary>
    public static class ShortcutExtensions
    {
        public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return Make(target, duration, () =>
            {
                float from = target.localPosition.x;
                return t => { Vector3 p = target.localPosition; p.x = Snap(Tweener.Lerp(from, endValue, t), snapping); target.localPosition = p; };
            });
        }

        public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return Make(target, duration, () =>
            {
                float from = target.localPosition.y;
                return t => { Vector3 p = target.localPosition; p.y = Snap(Tweener.Lerp(from, endValue, t), snapping); target.localPosition = p; };
            });
        }

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return Make(target, duration, () =>
            {
                Vector3 from = target.localScale;
                return t => target.localScale = Lerp(from, endValue, t);
            });
        }

        public static Tweener DORotate(this Transform target, Vector3 endValue, float duration)
        {
            return Make(target, duration, () =>
            {
                Vector3 from = target.eulerAngles;
                // Each Euler angle is interpolated on its own, so a turn from 350 to 10 sweeps
                // back through 180, 340 degrees the long way, whereas DOTween's default rotate
                // mode takes the shortest way.
                return t => target.eulerAngles = Lerp(from, endValue, t);
            });
        }

        public static Tweener DOAnchorPos(this RectTransform target, Vector2 endValue, float duration, bool snapping = false)
        {
            return Make(target, duration, () =>
            {
                Vector2 from = target.anchoredPosition;
                return t => target.anchoredPosition = new Vector2(Snap(Tweener.Lerp(from.x, endValue.x, t), snapping), Snap(Tweener.Lerp(from.y, endValue.y, t), snapping));
            });
        }

        public static Tweener DOSizeDelta(this RectTransform target, Vector2 endValue, float duration)
        {
            return Make(target, duration, () =>
            {
                Vector2 from = target.sizeDelta;
                return t => target.sizeDelta = new Vector2(Tweener.Lerp(from.x, endValue.x, t), Tweener.Lerp(from.y, endValue.y, t));
            });
        }

        public static Tweener DOColor(this Image target, Color endValue, float duration)
        {
            return Make(target, duration, () =>
            {
                Color from = target.color;
                return t => target.color = new Color(Tweener.Lerp(from.r, endValue.r, t), Tweener.Lerp(from.g, endValue.g, t), Tweener.Lerp(from.b, endValue.b, t), Tweener.Lerp(from.a, endValue.a, t));
            });
        }

        public static Tweener DOFillAmount(this Image target, float endValue, float duration)
        {
            return Make(target, duration, () =>
            {
                float from = target.fillAmount;
                return t => target.fillAmount = Tweener.Lerp(from, endValue, t);
            });
        }

        /// <summary>Kills the live tweens whose target is this object and returns how many.</summary>
        public static int DOKill(this Component target)
        {
            return DOTween.KillByTarget(target);
        }

        private static Tweener Make(object target, float duration, System.Func<System.Action<float>> startup)
        {
            return DOTween.Add(new Tweener(target, duration, startup));
        }

        private static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            return new Vector3(Tweener.Lerp(a.x, b.x, t), Tweener.Lerp(a.y, b.y, t), Tweener.Lerp(a.z, b.z, t));
        }

        private static float Snap(float value, bool snapping)
        {
            return snapping ? Mathf.Round(value) : value;
        }
    }
}
