// Replacement for DOTween (DG.Tweening) and DOTween Pro's DOTweenVisualManager: the shortcut methods that
// the scripts call move the value from where it is to the target over the duration, linearly, in game
// time. A runner component that this file creates drives them each frame.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening.Core;

namespace DG.Tweening
{
    public class Tween
    {
        internal Component target;
        internal float duration, elapsed;
        internal Action<float> apply;
        internal Action start;
        internal bool started;
    }

    public class Tweener : Tween { }

    public static class ShortcutExtensions
    {
        /// <summary>
        /// snapping is ignored in this stub; DOTween rounds the tweened values to whole numbers
        /// when it is true.
        /// </summary>
        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            Vector3 from = default(Vector3);
            return DOTweenComponent.Add(target, duration, () => from = target.position,
                t => target.position = Vector3.Lerp(from, endValue, t));
        }

        public static Tweener DOMoveX(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return MoveAxis(target, endValue, duration, 0);
        }

        public static Tweener DOMoveY(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return MoveAxis(target, endValue, duration, 1);
        }

        static Tweener MoveAxis(Transform target, float endValue, float duration, int axis)
        {
            Vector3 from = default(Vector3);
            return DOTweenComponent.Add(target, duration, () => from = target.position, t =>
            {
                var p = target.position;
                if (axis == 0) p.x = from.x + (endValue - from.x) * t;
                else p.y = from.y + (endValue - from.y) * t;
                target.position = p;
            });
        }

        public static Tweener DOScale(this Transform target, float endValue, float duration)
        {
            Vector3 from = default(Vector3);
            return DOTweenComponent.Add(target, duration, () => from = target.localScale,
                t => target.localScale = Vector3.Lerp(from, new Vector3(endValue, endValue, endValue), t));
        }
    }

    public static class ShortcutExtensions43
    {
        public static Tweener DOFade(this SpriteRenderer target, float endValue, float duration)
        {
            Color from = default(Color);
            return DOTweenComponent.Add(target, duration, () => from = target.color,
                t => target.color = new Color(from.r, from.g, from.b, from.a + (endValue - from.a) * t));
        }
    }

    public static class ShortcutExtensions46
    {
        public static Tweener DOColor(this Image target, Color endValue, float duration)
        {
            Color from = default(Color);
            return DOTweenComponent.Add(target, duration, () => from = target.color,
                t => target.color = Color.Lerp(from, endValue, t));
        }

        public static Tweener DOFade(this Graphic target, float endValue, float duration)
        {
            Color from = default(Color);
            return DOTweenComponent.Add(target, duration, () => from = target.color,
                t => target.color = new Color(from.r, from.g, from.b, from.a + (endValue - from.a) * t));
        }
    }

    /// <summary>DOTween Pro's manager of a path animation: re-enabling it restarts the path from its start.</summary>
    public class DOTweenVisualManager : MonoBehaviour
    {
        Vector3 pathStart;

        void Awake() { pathStart = transform.position; }

        void OnEnable() { transform.position = pathStart; }
    }
}

namespace DG.Tweening.Core
{
    /// <summary>Drives every running tween once a frame, after the coroutines.</summary>
    public class DOTweenComponent : MonoBehaviour
    {
        static DOTweenComponent instance;
        readonly List<Tween> tweens = new List<Tween>();

        internal static Tweener Add(Component target, float duration, Action start, Action<float> apply)
        {
            if (instance == null || instance.destroyed)
                instance = new GameObject("[DOTween]").AddComponent<DOTweenComponent>();
            var tween = new Tweener { target = target, duration = duration, start = start, apply = apply };
            instance.tweens.Add(tween);
            return tween;
        }

        /// <summary>
        /// Tweens advance here in LateUpdate. DOTween advances tweens of its default update type in
        /// Update.
        /// </summary>
        void LateUpdate()
        {
            foreach (var tween in tweens.ToArray())
            {
                if (tween.target.destroyed) { tweens.Remove(tween); continue; }
                if (!tween.started) { tween.started = true; tween.start(); }
                else tween.elapsed += Time.deltaTime;
                float t = tween.duration <= 0 ? 1 : Math.Min(1f, tween.elapsed / tween.duration);
                tween.apply(t);
                if (t >= 1) tweens.Remove(tween);
            }
        }
    }
}
