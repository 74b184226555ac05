// Stand-in for DOTween (DG.Tweening): tweens of transforms, cameras, texts, canvas groups and sliders that really
// move, rotate, scale, punch, shake, jump and fade their target over the frames the loop runs, then call their
// OnComplete. Easing is linear (an AnimationCurve given to SetEase is followed; Ease values are ignored). Start values
// are taken when a tween starts, after its delay; a tween whose target is destroyed is dropped, as DOTween's safe
// mode does. Paths are followed point to point.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public enum Ease { Linear, InSine, OutSine, InOutSine, InQuad, OutQuad, InCubic, InQuart, OutQuart, InCirc, OutCirc, InBack }
    public enum PathType { CatmullRom }
    public enum PathMode { Full3D }
    public enum RotateMode { Fast, FastBeyond360, LocalAxisAdd }
    [Flags] public enum AxisConstraint { None = 0, X = 1, Y = 2 }

    public delegate void TweenCallback();

    public class Tween
    {
        internal object target;
        internal float duration, delay, elapsed;
        internal Func<Action<float>> begin;
        internal bool done;
        Action<float> apply;
        AnimationCurve curve;
        TweenCallback onComplete;

        public Tween SetEase(Ease ease) => this;
        public Tween SetEase(Ease ease, float amplitude, float period) => this;
        public Tween SetEase(AnimationCurve curve) { this.curve = curve; return this; }
        public Tween SetDelay(float delay) { this.delay = delay; return this; }
        public Tween OnComplete(TweenCallback action) { onComplete = action; return this; }

        // One frame of dt seconds; true once the tween is over (completed, killed or its target destroyed).
        internal bool Step(float dt)
        {
            if (done || target is UnityEngine.Object o && o == null) return true;
            elapsed += dt;
            if (elapsed < delay) return false;
            float t = duration > 0f ? Mathf.Clamp01((elapsed - delay) / duration) : 1f;
            Apply(t);
            if (t < 1f) return false;
            Complete(false);
            return true;
        }

        void Apply(float t) { apply ??= begin(); apply(curve != null ? curve.Evaluate(t) : t); }

        internal void Complete(bool jumpToEnd)
        {
            if (done) return;
            if (jumpToEnd) Apply(1f);
            done = true;
            onComplete?.Invoke();
        }
    }

    public static class DOTween
    {
        static readonly List<Tween> running = new List<Tween>();

        static DOTween()
        {
            Engine.Ticked += () =>
            {
                foreach (var t in running.ToList())
                {
                    // An error in a callback is logged and ends that tween only, as DOTween's safe mode does.
                    try { if (!t.Step(Time.deltaTime)) continue; }
                    catch (Exception e) { Debug.LogException(e); }
                    running.Remove(t);
                }
            };
            Engine.Resetting += running.Clear;
        }

        // A tween of `target` lasting `duration`; `begin` runs when it starts and gives the setter of its progress 0..1.
        internal static Tween Run(object target, float duration, Func<Action<float>> begin)
        {
            var t = new Tween { target = target, duration = duration, begin = begin };
            running.Add(t);
            return t;
        }

        internal static int Kill(object target, bool complete)
        {
            var mine = running.Where(t => t.target == target && !t.done).ToList();
            foreach (var t in mine) { if (complete) t.Complete(true); t.done = true; running.Remove(t); }
            return mine.Count;
        }
    }

    public static class ShortcutExtensions
    {
        public static Tween DOMove(this Transform t, Vector3 endValue, float duration, bool snapping = false)
            => DOTween.Run(t, duration, () => { var a = t.position; return k => t.position = Vector3.LerpUnclamped(a, endValue, k); });

        public static Tween DOMoveY(this Transform t, float endValue, float duration, bool snapping = false)
            => DOTween.Run(t, duration, () => { var a = t.position; return k => t.position = new Vector3(t.position.x, Mathf.LerpUnclamped(a.y, endValue, k), t.position.z); });

        public static Tween DOLocalMoveX(this Transform t, float endValue, float duration, bool snapping = false)
            => DOTween.Run(t, duration, () => { var a = t.localPosition; return k => t.localPosition = new Vector3(Mathf.LerpUnclamped(a.x, endValue, k), t.localPosition.y, t.localPosition.z); });

        public static Tween DOLocalMoveY(this Transform t, float endValue, float duration, bool snapping = false)
            => DOTween.Run(t, duration, () => { var a = t.localPosition; return k => t.localPosition = new Vector3(t.localPosition.x, Mathf.LerpUnclamped(a.y, endValue, k), t.localPosition.z); });

        // Fast turns the short way to the end rotation, FastBeyond360 runs the Euler angles themselves, LocalAxisAdd
        // turns by the angles from where it stands.
        public static Tween DORotate(this Transform t, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
            => DOTween.Run(t, duration, () =>
            {
                var a = t.rotation;
                var e = t.eulerAngles;
                var local = t.localRotation;
                if (mode == RotateMode.FastBeyond360) return k => t.eulerAngles = Vector3.LerpUnclamped(e, endValue, k);
                if (mode == RotateMode.LocalAxisAdd) return k => t.localRotation = local * Quaternion.Euler(endValue * k);
                return k => t.rotation = Quaternion.Slerp(a, Quaternion.Euler(endValue), k);
            });

        public static Tween DOScale(this Transform t, Vector3 endValue, float duration)
            => DOTween.Run(t, duration, () => { var a = t.localScale; return k => t.localScale = Vector3.LerpUnclamped(a, endValue, k); });

        public static Tween DOScale(this Transform t, float endValue, float duration) => t.DOScale(Vector3.one * endValue, duration);

        public static Tween DOPunchPosition(this Transform t, Vector3 punch, float duration, int vibrato = 10, float elasticity = 1f)
            => DOTween.Run(t, duration, () => { var a = t.localPosition; return k => t.localPosition = a + punch * Punch(k, vibrato, elasticity); });

        public static Tween DOPunchRotation(this Transform t, Vector3 punch, float duration, int vibrato = 10, float elasticity = 1f)
            => DOTween.Run(t, duration, () => { var a = t.localRotation; return k => t.localRotation = a * Quaternion.Euler(punch * Punch(k, vibrato, elasticity)); });

        public static Tween DOPunchScale(this Transform t, Vector3 punch, float duration, int vibrato = 10, float elasticity = 1f)
            => DOTween.Run(t, duration, () => { var a = t.localScale; return k => t.localScale = a + punch * Punch(k, vibrato, elasticity); });

        public static Tween DOShakePosition(this Transform t, float duration, float strength, int vibrato, float randomness, bool snapping)
            => Shake(t, t, duration, Vector3.one * strength);

        public static Tween DOShakePosition(this Camera camera, float duration, Vector3 strength, int vibrato, float randomness, bool fadeOut)
            => Shake(camera, camera.transform, duration, strength);

        // Jumps `numJumps` times, `jumpPower` high, on the way to the end position.
        public static Tween DOLocalJump(this Transform t, Vector3 endValue, float jumpPower, int numJumps, float duration)
            => DOTween.Run(t, duration, () =>
            {
                var a = t.localPosition;
                return k =>
                {
                    float f = k * numJumps - Mathf.Floor(k * numJumps);
                    t.localPosition = Vector3.LerpUnclamped(a, endValue, k) + Vector3.up * (4f * jumpPower * f * (1f - f));
                };
            });

        // Follows the waypoints from where it stands, at an even speed along the whole way.
        public static Tween DOPath(this Transform t, Vector3[] path, float duration, PathType pathType, PathMode pathMode, int resolution = 10, Color gizmoColor = default)
            => DOTween.Run(t, duration, () => { var points = new[] { t.position }.Concat(path).ToArray(); return k => t.position = PointOnPath(points, k); });

        public static int DOKill(this Component target, bool complete = false) => DOTween.Kill(target, complete);

        internal static Vector3 PointOnPath(Vector3[] points, float k)
        {
            float total = 0f;
            for (int i = 1; i < points.Length; i++) total += Vector3.Distance(points[i - 1], points[i]);
            float left = Mathf.Clamp01(k) * total;
            for (int i = 1; i < points.Length; i++)
            {
                float d = Vector3.Distance(points[i - 1], points[i]);
                if (left <= d && d > 0f) return Vector3.Lerp(points[i - 1], points[i], left / d);
                left -= d;
            }
            return points[points.Length - 1];
        }

        // A swing toward the punch and back (its backswing scaled by elasticity) dying out at the end.
        static float Punch(float k, int vibrato, float elasticity)
        {
            float s = Mathf.Sin(k * Mathf.Max(1, vibrato) * Mathf.PI);
            return (s < 0f ? s * elasticity : s) * (1f - k);
        }

        // Random offsets within the strength, fading out and ending where it started.
        static Tween Shake(object target, Transform t, float duration, Vector3 strength)
            => DOTween.Run(target, duration, () =>
            {
                var a = t.localPosition;
                return k => t.localPosition = k >= 1f ? a : a + Vector3.Scale(UnityEngine.Random.insideUnitSphere, strength) * (1f - k);
            });
    }

    public static class DOTweenModuleUI
    {
        public static Tween DOFade(this Text target, float endValue, float duration)
            => DOTween.Run(target, duration, () => { var a = target.color.a; return k => target.color = new Color(target.color.r, target.color.g, target.color.b, Mathf.LerpUnclamped(a, endValue, k)); });

        public static Tween DOFade(this CanvasGroup target, float endValue, float duration)
            => DOTween.Run(target, duration, () => { var a = target.alpha; return k => target.alpha = Mathf.LerpUnclamped(a, endValue, k); });

        public static Tween DOValue(this Slider target, float endValue, float duration, bool snapping = false)
            => DOTween.Run(target, duration, () => { var a = target.value; return k => target.value = Mathf.LerpUnclamped(a, endValue, k); });
    }
}
