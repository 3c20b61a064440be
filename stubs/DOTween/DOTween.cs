/*
 * Stand-in for DOTween (DG.Tweening), written from the game's calls (not DOTween's code). Tweens
 * run on UnityStub.World's frames: after its delay a tween goes from the value its target has then
 * to the end value over its duration, lands on the end value and calls OnComplete once. A tween
 * whose target was destroyed ends quietly.
 */
using System;
using DG.Tweening.Core;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    /// <summary>
    /// This stub has only three eases, and every value but Linear eases as OutQuad; DOTween has
    /// many more eases, each with its own curve.
    /// </summary>
    public enum Ease { Unset, Linear, OutQuad }

    public abstract class Tween
    {
        internal UnityEngine.Object target;
        internal float duration, delay, elapsed;
        internal Ease ease = Ease.OutQuad;
        internal bool playing = true, started, finished;
        internal Action onComplete;

        internal abstract void Begin();
        internal abstract void Apply(float t);

        internal void Update(float dt)
        {
            if (target == null)
            {
                finished = true;
                return;
            }
            if (!playing) return;
            elapsed += dt;
            if (elapsed < delay - 1e-6f) return;
            if (!started)
            {
                started = true;
                Begin();
            }
            float t = duration <= 0 ? 1 : Mathf.Clamp01((elapsed - delay) / duration);
            Apply(t >= 1 - 1e-6f ? 1 : ease == Ease.Linear ? t : t * (2 - t));
            if (t < 1 - 1e-6f) return;
            finished = true;
            if (onComplete != null) UnityStub.World.Run(onComplete);
        }
    }

    /// <summary>A tween from the start value that Begin reads to an end value, set through a setter.</summary>
    public class Tweener : Tween
    {
        readonly Func<Action<float>> begin;
        Action<float> apply;

        internal Tweener(UnityEngine.Object target, float duration, Func<Action<float>> begin)
        {
            this.target = target;
            this.duration = duration;
            this.begin = begin;
            TweenManager.Add(this);
        }

        internal override void Begin() => apply = begin();
        internal override void Apply(float t) => apply(t);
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
            t.onComplete = action == null ? null : new Action(action);
            return t;
        }
    }

    public delegate void TweenCallback();

    public static class TweenExtensions
    {
        /// <summary>
        /// Pause and Play return nothing here, while DOTween's versions return the tween for
        /// chaining.
        /// </summary>
        public static void Pause<T>(this T t) where T : Tween => t.playing = false;
        public static void Play<T>(this T t) where T : Tween => t.playing = true;
        public static bool IsPlaying(this Tween t) => t.playing && !t.finished;
    }

    public static class ShortcutExtensions
    {
        static Tweener Move(Transform tr, float duration, Func<Vector3, Vector3, float, Vector3> at, bool local) =>
            new Tweener(tr, duration, () =>
            {
                Vector3 from = local ? tr.localPosition : tr.position;
                return t =>
                {
                    Vector3 now = local ? tr.localPosition : tr.position;
                    Vector3 v = at(from, now, t);
                    if (local) tr.localPosition = v;
                    else tr.position = v;
                };
            });

        /// <summary>
        /// Every move shortcut here ignores snapping, while DOTween rounds the values to whole
        /// numbers when snapping is true.
        /// </summary>
        public static Tweener DOMove(this Transform tr, Vector3 end, float duration, bool snapping = false) =>
            Move(tr, duration, (from, now, t) => Vector3.LerpUnclamped(from, end, t), false);

        public static Tweener DOMoveX(this Transform tr, float end, float duration, bool snapping = false) =>
            Move(tr, duration, (from, now, t) => new Vector3(from.x + (end - from.x) * t, now.y, now.z), false);

        public static Tweener DOMoveY(this Transform tr, float end, float duration, bool snapping = false) =>
            Move(tr, duration, (from, now, t) => new Vector3(now.x, from.y + (end - from.y) * t, now.z), false);

        public static Tweener DOLocalMove(this Transform tr, Vector3 end, float duration, bool snapping = false) =>
            Move(tr, duration, (from, now, t) => Vector3.LerpUnclamped(from, end, t), true);

        public static Tweener DOLocalMoveX(this Transform tr, float end, float duration, bool snapping = false) =>
            Move(tr, duration, (from, now, t) => new Vector3(from.x + (end - from.x) * t, now.y, now.z), true);

        public static Tweener DOLocalMoveY(this Transform tr, float end, float duration, bool snapping = false) =>
            Move(tr, duration, (from, now, t) => new Vector3(now.x, from.y + (end - from.y) * t, now.z), true);

        /// <summary>Arcs up by jumpPower numJumps times and lands on the end point.</summary>
        public static Tweener DOJump(this Transform tr, Vector3 end, float jumpPower, int numJumps, float duration, bool snapping = false) =>
            Move(tr, duration, (from, now, t) =>
                Vector3.LerpUnclamped(from, end, t) + new Vector3(0, jumpPower * Math.Abs(Mathf.Sin(Mathf.PI * numJumps * t)), 0), false);

        /// <summary>Shakes around the start position with a strength that fades, and ends where it began.</summary>
        public static Tweener DOShakePosition(this Transform tr, float duration, Vector3 strength, int vibrato = 10, float randomness = 90, bool snapping = false, bool fadeOut = true) =>
            Move(tr, duration, (from, now, t) =>
                from + new Vector3(strength.x, strength.y, strength.z) * ((1 - t) * Mathf.Sin(Mathf.PI * 2 * vibrato * t)), false);

        /// <summary>
        /// Both overloads ignore randomness and fadeOut. Here the shake is a fixed sine along the
        /// strength vector that always fades, whereas DOTween picks random directions and keeps
        /// full strength when fadeOut is false.
        /// </summary>
        public static Tweener DOShakePosition(this Transform tr, float duration, float strength = 1, int vibrato = 10, float randomness = 90, bool snapping = false, bool fadeOut = true) =>
            tr.DOShakePosition(duration, new Vector3(strength, strength, strength), vibrato, randomness, snapping, fadeOut);

        public static Tweener DOScale(this Transform tr, Vector3 end, float duration) =>
            new Tweener(tr, duration, () =>
            {
                Vector3 from = tr.localScale;
                return t => tr.localScale = Vector3.LerpUnclamped(from, end, t);
            });

        public static Tweener DOScale(this Transform tr, float end, float duration) => tr.DOScale(new Vector3(end, end, end), duration);

        public static Tweener DORotate(this Transform tr, Vector3 end, float duration) =>
            new Tweener(tr, duration, () =>
            {
                Vector3 from = tr.eulerAngles;
                Vector3 to = new Vector3(Near(from.x, end.x), Near(from.y, end.y), Near(from.z, end.z));
                return t => tr.eulerAngles = Vector3.LerpUnclamped(from, to, t);
            });

        static float Near(float from, float end) => from + Mathf.Repeat(end - from + 180, 360) - 180;

        /// <summary>Changes only the alpha.</summary>
        public static Tweener DOFade(this Graphic graphic, float end, float duration) =>
            new Tweener(graphic, duration, () =>
            {
                float from = graphic.color.a;
                return t =>
                {
                    Color c = graphic.color;
                    graphic.color = new Color(c.r, c.g, c.b, from + (end - from) * t);
                };
            });
    }
}

namespace DG.Tweening.Core
{
    /// <summary>Runs every live tween once a frame, side by side.</summary>
    internal static class TweenManager
    {
        static readonly System.Collections.Generic.List<Tween> tweens = new System.Collections.Generic.List<Tween>();

        static TweenManager()
        {
            UnityStub.World.Tick += () =>
            {
                foreach (Tween t in tweens.ToArray()) t.Update(Time.deltaTime);
                tweens.RemoveAll(t => t.finished);
            };
            UnityStub.World.Cleared += tweens.Clear;
        }

        internal static void Add(Tween t) => tweens.Add(t);
    }
}
