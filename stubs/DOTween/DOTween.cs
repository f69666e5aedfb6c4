// Replacement for DOTween (DG.Tweening), which no registry here serves: the tweens the scripts make
// (moves, a rotation, a Y scale, DOTween.To on a Vector3, sequences), eased out, relative or not,
// looped by restart or yoyo, advanced each frame on scaled time by a kept "[DOTween]" object.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public delegate T DOGetter<out T>();

    public delegate void DOSetter<in T>(T pNewValue);

    public enum LoopType { Restart, Yoyo }

    public enum LogBehaviour { Default, Verbose, ErrorsOnly }

    public abstract class Tween
    {
        internal float duration, elapsed;
        internal int loops = 1;
        internal LoopType loopType;
        internal bool relative;
        internal TweenCallback onComplete;

        /// <summary>Sets the target as it stands at time t of one loop.</summary>
        internal abstract void Goto(float t);

        public float Duration(bool includeLoops = true)
        {
            return includeLoops && loops > 1 ? duration * loops : duration;
        }

        /// <summary>Moves the tween on by dt; false once its last loop has ended.</summary>
        internal bool Advance(float dt)
        {
            elapsed += dt;
            if (duration <= 0 || (loops >= 0 && elapsed >= duration * loops))
            {
                Goto(loopType == LoopType.Yoyo && loops % 2 == 0 ? 0 : duration);
                if (onComplete != null) onComplete();
                return false;
            }
            int loop = (int)(elapsed / duration);
            float t = elapsed - loop * duration;
            Goto(loopType == LoopType.Yoyo && loop % 2 == 1 ? duration - t : t);
            return true;
        }
    }

    public sealed class Tweener : Tween
    {
        readonly DOGetter<Vector3> getter;
        readonly DOSetter<Vector3> setter;
        readonly Vector3 value;
        readonly int axes;
        bool started;
        Vector3 start, end;

        internal Tweener(DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 value, float duration, int axes)
        {
            this.getter = getter;
            this.setter = setter;
            this.value = value;
            this.duration = duration;
            this.axes = axes;
        }

        internal override void Goto(float t)
        {
            if (!started)
            {
                start = getter();
                end = relative ? start + value : value;
                started = true;
            }
            float e = Math.Clamp(t / duration, 0f, 1f);
            e = e * (2f - e);
            Vector3 v = getter();
            for (int k = 0; k < 3; k++)
                if ((axes & (1 << k)) != 0) v[k] = start[k] + (end[k] - start[k]) * e;
            setter(v);
        }
    }

    public sealed class Sequence : Tween
    {
        readonly List<(float at, Tween tween)> items = new List<(float, Tween)>();
        readonly HashSet<Tween> reached = new HashSet<Tween>();
        float lastAt;

        public Sequence Append(Tween t) { return Insert(duration, t); }

        public Sequence Join(Tween t) { return Insert(lastAt, t); }

        public Sequence Insert(float atPosition, Tween t)
        {
            DOTween.Remove(t);
            items.Add((atPosition, t));
            lastAt = atPosition;
            duration = Math.Max(duration, atPosition + t.Duration());
            return this;
        }

        // A tween inside starts when the sequence reaches its place, and is wound back with it.
        internal override void Goto(float t)
        {
            foreach (var item in items)
                if (t >= item.at || reached.Contains(item.tween))
                {
                    reached.Add(item.tween);
                    item.tween.Goto(Math.Clamp(t - item.at, 0f, item.tween.duration));
                }
        }
    }

    public static class DOTween
    {
        static readonly List<Tween> active = new List<Tween>();
        static Runner runner;

        /// <summary>
        /// All three arguments are ignored here, whereas DOTween's Init applies them to recycling,
        /// safe mode and logging. Here it only makes sure the runner object exists.
        /// </summary>
        public static void Init(bool? recycleAllByDefault = null, bool? useSafeMode = null, LogBehaviour? logBehaviour = null)
        {
            EnsureRunner();
        }

        public static Sequence Sequence() { return Play(new Sequence()); }

        public static Tweener To(DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 endValue, float duration)
        {
            return Play(new Tweener(getter, setter, endValue, duration, 7));
        }

        internal static T Play<T>(T tween) where T : Tween
        {
            EnsureRunner();
            active.Add(tween);
            return tween;
        }

        internal static void Remove(Tween tween) { active.Remove(tween); }

        static void EnsureRunner()
        {
            if (runner) return;
            active.Clear();
            var go = new GameObject("[DOTween]");
            UnityEngine.Object.DontDestroyOnLoad(go);
            runner = go.AddComponent<Runner>();
        }

        sealed class Runner : MonoBehaviour
        {
            void Update()
            {
                foreach (Tween t in active.ToArray())
                    if (active.Contains(t) && !t.Advance(Time.deltaTime)) active.Remove(t);
            }
        }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration) { return Move(target, endValue, duration, 7); }

        public static Tweener DOMoveX(this Transform target, float endValue, float duration) { return Move(target, new Vector3(endValue, 0, 0), duration, 1); }

        public static Tweener DOMoveY(this Transform target, float endValue, float duration) { return Move(target, new Vector3(0, endValue, 0), duration, 2); }

        public static Tweener DOMoveZ(this Transform target, float endValue, float duration) { return Move(target, new Vector3(0, 0, endValue), duration, 4); }

        public static Tweener DORotate(this Transform target, Vector3 endValue, float duration)
        {
            // The Euler angles are eased per axis from the values read at start. DOTween's default
            // rotate mode instead takes the shortest way round.
            return DOTween.Play(new Tweener(() => target.eulerAngles, v => target.eulerAngles = v, endValue, duration, 7));
        }

        public static Tweener DOScaleY(this Transform target, float endValue, float duration)
        {
            return DOTween.Play(new Tweener(() => target.localScale, v => target.localScale = v, new Vector3(0, endValue, 0), duration, 2));
        }

        static Tweener Move(Transform target, Vector3 endValue, float duration, int axes)
        {
            return DOTween.Play(new Tweener(() => target.position, v => target.position = v, endValue, duration, axes));
        }
    }

    public static class TweenSettingsExtensions
    {
        public static T SetRelative<T>(this T t) where T : Tween { t.relative = true; return t; }

        /// <summary>-1 loops for ever.</summary>
        public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween
        {
            t.loops = loops;
            t.loopType = loopType;
            return t;
        }

        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.onComplete = action; return t; }
    }
}
