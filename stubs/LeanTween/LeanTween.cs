// Stand-in for the LeanTween package: a small working tween engine with the members the scripts
// call. Tweens are advanced by the Update of LeanTween's own hidden object, in scaled or unscaled
// time, ease with real curves, repeat, call back, and stop when cancelled (also from inside their
// own callback).
using System;
using System.Collections.Generic;
using UnityEngine;

public enum LeanTweenType
{
    notUsed, linear,
    easeInSine, easeOutSine, easeInOutSine,
    easeInQuad, easeOutQuad, easeInOutQuad,
    easeInCubic, easeOutCubic, easeInOutCubic,
    easeInQuart, easeOutQuart, easeInOutQuart,
    easeInQuint, easeOutQuint, easeInOutQuint,
    easeInExpo, easeOutExpo, easeInOutExpo,
    easeInCirc, easeOutCirc, easeInOutCirc,
    easeInBounce, easeOutBounce, easeInOutBounce,
    easeInBack, easeOutBack, easeInOutBack,
    easeInElastic, easeOutElastic, easeInOutElastic
}

public enum LeanProp
{
    position, localPosition, x, y, z, localX, localY, localZ
}

public class LTDescr
{
    static int lastId;
    /// <summary>
    /// Ids here are a running count from 1 that never repeats, unlike LeanTween, which packs the
    /// tween's pool slot and a reuse counter into its id.
    /// </summary>
    public readonly int id = ++lastId;
    internal float time, delay, passed, from, to;
    internal int loops = 1;
    internal bool ignoreTimeScale, started, cancelled;
    internal LeanTweenType ease = LeanTweenType.linear;
    internal Action onStart, onComplete, onBegin;
    internal Action<float> onUpdate;
    /// <summary>A follow tween: one frame's step, run every frame until cancelled.</summary>
    internal Action<float> follow;

    public LTDescr setTime(float time) { this.time = time; return this; }
    public LTDescr setDelay(float delay) { this.delay = delay; return this; }
    public LTDescr setRepeat(int repeat) { loops = repeat; return this; }
    public LTDescr setOnStart(Action onStart) { this.onStart = onStart; return this; }
    public LTDescr setOnUpdate(Action<float> onUpdate) { this.onUpdate = onUpdate; return this; }
    public LTDescr setOnComplete(Action onComplete) { this.onComplete = onComplete; return this; }
    public LTDescr setIgnoreTimeScale(bool useUnScaledTime) { ignoreTimeScale = useUnScaledTime; return this; }
    public LTDescr setFrom(float from) { this.from = from; return this; }
    public LTDescr setEaseInSine() { ease = LeanTweenType.easeInSine; return this; }
    public LTDescr setEaseOutSine() { ease = LeanTweenType.easeOutSine; return this; }
    public LTDescr setEaseInOutSine() { ease = LeanTweenType.easeInOutSine; return this; }
    public LTDescr setEaseOutExpo() { ease = LeanTweenType.easeOutExpo; return this; }

    internal float Eased(float t)
    {
        // Only the four eases that have setters here get a curve, and any other value moves
        // linearly, while LeanTween gives every ease type its own curve.
        switch (ease)
        {
            case LeanTweenType.easeInSine: return 1f - Mathf.Cos(t * Mathf.PI / 2f);
            case LeanTweenType.easeOutSine: return Mathf.Sin(t * Mathf.PI / 2f);
            case LeanTweenType.easeInOutSine: return -(Mathf.Cos(Mathf.PI * t) - 1f) / 2f;
            case LeanTweenType.easeOutExpo: return t >= 1f ? 1f : 1f - Mathf.Pow(2f, -10f * t);
            default: return t;
        }
    }

    /// <summary>Advances by one frame; false once the tween is over.</summary>
    internal bool Advance()
    {
        var dt = ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
        if (follow != null)
        {
            follow(dt);
            return !cancelled;
        }
        passed += dt;
        if (passed < delay - 1e-5f) return true;
        if (!started)
        {
            started = true;
            onBegin?.Invoke();
            onStart?.Invoke();
            if (cancelled) return false;
        }
        while (true)
        {
            var ratio = time <= 0f ? 1f : Mathf.Clamp01((passed - delay) / time);
            onUpdate?.Invoke(from + (to - from) * Eased(ratio));
            if (cancelled) return false;
            if (ratio < 1f - 1e-5f) return true;
            onComplete?.Invoke();
            if (cancelled || --loops == 0) return false;
            passed -= time;
            if (time <= 0f) return true;
        }
    }
}

public static class LeanTween
{
    /// <summary>LeanTween's own hidden object, whose Update runs every tween.</summary>
    class Runner : MonoBehaviour
    {
        /// <summary>
        /// This list grows without limit, unlike LeanTween, which keeps a fixed pool of tweens (400
        /// unless init sets another size).
        /// </summary>
        internal readonly List<LTDescr> tweens = new List<LTDescr>();

        void Update()
        {
            foreach (var tween in tweens.ToArray())
                if (!tween.cancelled && !tween.Advance()) tweens.Remove(tween);
            tweens.RemoveAll(t => t.cancelled);
        }
    }

    static Runner runner;

    static LTDescr Add(LTDescr tween)
    {
        if (runner == null)
        {
            var go = new GameObject("~LeanTween");
            UnityEngine.Object.DontDestroyOnLoad(go);
            runner = go.AddComponent<Runner>();
        }
        runner.tweens.Add(tween);
        return tween;
    }

    static LTDescr Find(int id) => runner == null ? null : runner.tweens.Find(t => t.id == id && !t.cancelled);

    public static void cancel(int id)
    {
        var tween = Find(id);
        if (tween != null) tween.cancelled = true;
    }

    public static bool isTweening(int id) => Find(id) != null;

    /// <summary>Calls the action after time, and again at the end of every repeat.</summary>
    public static LTDescr delayedCall(float delayTime, Action callback) =>
        Add(new LTDescr { time = delayTime, onComplete = callback });

    /// <summary>
    /// The gameObject argument is ignored here, so the tween belongs to no object, unlike
    /// LeanTween, which ties the tween to that object so that cancelling by object finds it.
    /// </summary>
    public static LTDescr value(GameObject gameObject, float from, float to, float time) =>
        Add(new LTDescr { from = from, to = to, time = time });

    /// <summary>Scales from the size the object has when the tween begins.</summary>
    public static LTDescr scale(GameObject gameObject, Vector3 to, float time)
    {
        var transform = gameObject.transform;
        var start = Vector3.zero;
        var tween = new LTDescr { to = 1f, time = time };
        tween.onBegin = () => start = transform.localScale;
        tween.onUpdate = t => transform.localScale = start + (to - start) * t;
        return Add(tween);
    }

    public static LTDescr followDamp(Transform transform, Transform target, LeanProp prop, float smoothTime, float maxSpeed = -1f)
    {
        var velocity = Vector3.zero;
        return Follow(transform, target, prop, (current, goal, dt) => new Vector3(
            LeanSmooth.damp(current.x, goal.x, ref velocity.x, smoothTime, maxSpeed, dt),
            LeanSmooth.damp(current.y, goal.y, ref velocity.y, smoothTime, maxSpeed, dt),
            LeanSmooth.damp(current.z, goal.z, ref velocity.z, smoothTime, maxSpeed, dt)));
    }

    public static LTDescr followLinear(Transform transform, Transform target, LeanProp prop, float moveSpeed)
    {
        return Follow(transform, target, prop, (current, goal, dt) =>
        {
            var offset = goal - current;
            var step = moveSpeed * dt;
            return offset.magnitude <= step ? goal : current + offset.normalized * step;
        });
    }

    public static LTDescr followSpring(Transform transform, Transform target, LeanProp prop, float smoothTime, float maxSpeed = -1f,
        float friction = 2f, float accelRate = 0.5f)
    {
        var velocity = Vector3.zero;
        return Follow(transform, target, prop, (current, goal, dt) => new Vector3(
            LeanSmooth.spring(current.x, goal.x, ref velocity.x, smoothTime, maxSpeed, dt, friction, accelRate),
            LeanSmooth.spring(current.y, goal.y, ref velocity.y, smoothTime, maxSpeed, dt, friction, accelRate),
            LeanSmooth.spring(current.z, goal.z, ref velocity.z, smoothTime, maxSpeed, dt, friction, accelRate)));
    }

    public static LTDescr followBounceOut(Transform transform, Transform target, LeanProp prop, float smoothTime, float maxSpeed = -1f,
        float friction = 2f, float accelRate = 0.5f, float hitDamping = 0.9f)
    {
        var velocity = Vector3.zero;
        return Follow(transform, target, prop, (current, goal, dt) => new Vector3(
            LeanSmooth.bounceOut(current.x, goal.x, ref velocity.x, smoothTime, maxSpeed, dt, friction, accelRate, hitDamping),
            LeanSmooth.bounceOut(current.y, goal.y, ref velocity.y, smoothTime, maxSpeed, dt, friction, accelRate, hitDamping),
            LeanSmooth.bounceOut(current.z, goal.z, ref velocity.z, smoothTime, maxSpeed, dt, friction, accelRate, hitDamping)));
    }

    /// <summary>Each frame moves the followed property one step toward the target's; a single-axis
    /// property leaves the other axes where they are.</summary>
    static LTDescr Follow(Transform transform, Transform target, LeanProp prop, Func<Vector3, Vector3, float, Vector3> step)
    {
        bool local = prop == LeanProp.localPosition || prop == LeanProp.localX || prop == LeanProp.localY || prop == LeanProp.localZ;
        return Add(new LTDescr
        {
            follow = dt =>
            {
                var current = local ? transform.localPosition : transform.position;
                var goal = local ? target.localPosition : target.position;
                var next = step(current, goal, dt);
                if (prop == LeanProp.x || prop == LeanProp.localX) next = new Vector3(next.x, current.y, current.z);
                else if (prop == LeanProp.y || prop == LeanProp.localY) next = new Vector3(current.x, next.y, current.z);
                else if (prop == LeanProp.z || prop == LeanProp.localZ) next = new Vector3(current.x, current.y, next.z);
                if (local) transform.localPosition = next;
                else transform.position = next;
            }
        });
    }
}

/// <summary>One frame's step of a value toward a target.</summary>
public static class LeanSmooth
{
    public static float linear(float current, float target, float moveSpeed, float deltaTime) =>
        Mathf.MoveTowards(current, target, moveSpeed * deltaTime);

    public static float damp(float current, float target, ref float currentVelocity, float smoothTime, float maxSpeed, float deltaTime) =>
        Mathf.SmoothDamp(current, target, ref currentVelocity, smoothTime, maxSpeed < 0f ? Mathf.Infinity : maxSpeed, deltaTime);

    /// <summary>Accelerates toward the target by accelRate, is slowed by friction, never faster
    /// than maxSpeed (when positive).</summary>
    public static float spring(float current, float target, ref float currentVelocity, float smoothTime, float maxSpeed, float deltaTime,
        float friction = 2f, float accelRate = 0.5f)
    {
        currentVelocity += (target - current) * accelRate / (smoothTime * smoothTime) * deltaTime;
        currentVelocity -= currentVelocity * Mathf.Min(1f, friction * deltaTime);
        if (maxSpeed > 0f) currentVelocity = Mathf.Clamp(currentVelocity, -maxSpeed, maxSpeed);
        return current + currentVelocity * deltaTime;
    }

    /// <summary>A spring that bounces back off the target, keeping hitDamping of its speed.</summary>
    public static float bounceOut(float current, float target, ref float currentVelocity, float smoothTime, float maxSpeed, float deltaTime,
        float friction = 2f, float accelRate = 0.5f, float hitDamping = 0.9f)
    {
        var next = spring(current, target, ref currentVelocity, smoothTime, maxSpeed, deltaTime, friction, accelRate);
        if ((target - current) * (target - next) >= 0f) return next;
        currentVelocity = -currentVelocity * hitDamping;
        return target;
    }
}
